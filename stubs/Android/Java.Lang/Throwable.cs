// Stand-in for Java.Lang.Throwable, Exception and RuntimeException: a managed exception that is also a Java peer.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
	[Register ("java/lang/Throwable", DoNotGenerateAcw = true)]
	public class Throwable : System.Exception, IJavaObject, IJavaPeerable
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

		public Throwable () : this ((string) null) { }

		public Throwable (string message) : base (message)
		{
			Handle = JNIEnv.Register (this);
		}

		public Throwable (string message, Throwable cause) : base (message, cause)
		{
			Handle = JNIEnv.Register (this);
		}

		public Throwable (IntPtr handle, JniHandleOwnership transfer) : base (null)
		{
			Handle = handle;
			JNIEnv.Register (handle, this);
		}

		public IntPtr Handle { get; private set; }
		public JniObjectReference PeerReference => new JniObjectReference (Handle);
		public virtual JniPeerMembers JniPeerMembers => _members;
		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
		protected virtual Type ThresholdType => typeof (Throwable);
		public Throwable Cause => InnerException as Throwable;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			JNIEnv.Register (value, this);
		}

		public void Dispose () => Dispose (true);
		protected virtual void Dispose (bool disposing) { }

		/// <summary>
		/// A non-Java exception becomes a plain Throwable carrying only its message, where
		/// Mono.Android wraps it in a proxy throwable that keeps the managed exception.
		/// </summary>
		public static Throwable FromException (System.Exception e) => e as Throwable ?? new Throwable (e?.Message);
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw = true)]
	public class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (string message, Throwable cause) : base (message, cause) { }
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw = true)]
	public class RuntimeException : Exception
	{
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
		public RuntimeException (string message, Throwable cause) : base (message, cause) { }
		public RuntimeException (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
