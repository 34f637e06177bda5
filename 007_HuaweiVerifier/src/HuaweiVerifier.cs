/*
 * Makes a Java class and one of its callback interfaces usable from .NET through Android JNI
 * bindings. The static overloads pack an Application handle, and optionally a callback handle,
 * into a JNI argument array and invoke the matching Java static method through the shared _members
 * lookup table. The nested invoker wraps Java objects that implement the callback so .NET code can
 * call them. The registered native handler does the reverse: it routes Java calls on the callback
 * into a .NET implementation.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace HuaweiVerifier
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.talsatix.huawei.verifier']/class[@name='LoadedApkHuaWei']"
	[global::Android.Runtime.Register("com/talsatix/huawei/verifier/LoadedApkHuaWei", DoNotGenerateAcw = true)]
	public sealed class HuaweiVerifier : global::Java.Lang.Object
	{
		/// <summary>
		/// Handle of the Java class this peer is bound to, resolved through the shared _members
		/// table.
		/// </summary>
		internal static new nint class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Single static lookup table for this type; the constructor and both static calls go
		/// through it, keyed by the Java class path.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/talsatix/huawei/verifier/LoadedApkHuaWei", typeof (global::HuaweiVerifier.HuaweiVerifier));

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; the transfer value decides whether
		/// this peer takes ownership of the incoming reference.
		/// </summary>
		internal HuaweiVerifier (nint handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.talsatix.huawei.verifier']/class[@name='LoadedApkHuaWei']/constructor[@name='LoadedApkHuaWei' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe HuaweiVerifier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java-side instance already exists for this peer, so
			// creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Start, SetHandle and Finish must run in this order: the new Java object's local
			// reference is handed to this peer before construction is completed against it.
			var o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.talsatix.huawei.verifier']/class[@name='LoadedApkHuaWei']/method[@name='hookHuaWeiVerifier' and count(parameter)=1 and parameter[1][@type='android.app.Application']]"
		[global::Android.Runtime.Register ("hookHuaWeiVerifier", "(Landroid/app/Application;)V", "")]
		public static unsafe void HookHuaWeiVerifier (global::Android.App.Application application)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null application is passed to Java as a zero handle, that is, Java null.
				__args [0] = new JniArgumentValue (application == null ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				// The key is the Java method name and its JNI signature joined by a dot; it must
				// match the Register attribute exactly for the lookup to resolve.
				_members.StaticMethods.InvokeVoidMethod ("hookHuaWeiVerifier.(Landroid/app/Application;)V", __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns, so its
				// underlying handle is not released mid-call.
				global::System.GC.KeepAlive (application);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.talsatix.huawei.verifier']/class[@name='LoadedApkHuaWei']/method[@name='hookHuaWeiVerifier' and count(parameter)=2 and parameter[1][@type='android.app.Application'] and parameter[2][@type='com.talsatix.huawei.verifier.LoadedApkHuaWei.TooManyBroadcastCallback']]"
		[global::Android.Runtime.Register ("hookHuaWeiVerifier", "(Landroid/app/Application;Lcom/talsatix/huawei/verifier/LoadedApkHuaWei$TooManyBroadcastCallback;)V", "")]
		public static unsafe void HookHuaWeiVerifier (global::Android.App.Application application, global::HuaweiVerifier.HuaweiVerifier.ITooManyBroadcastCallback tooManyBroadcast)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (application == null ? IntPtr.Zero : ((global::Java.Lang.Object) application).Handle);
				// A null callback is likewise sent as Java null.
				__args [1] = new JniArgumentValue (tooManyBroadcast == null ? IntPtr.Zero : ((global::Java.Lang.Object) tooManyBroadcast).Handle);
				_members.StaticMethods.InvokeVoidMethod ("hookHuaWeiVerifier.(Landroid/app/Application;Lcom/talsatix/huawei/verifier/LoadedApkHuaWei$TooManyBroadcastCallback;)V", __args);
			} finally {
				global::System.GC.KeepAlive (application);
				global::System.GC.KeepAlive (tooManyBroadcast);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.talsatix.huawei.verifier']/class[@name='LoadedApkHuaWei']/interface[@name='LoadedApkHuaWei.TooManyBroadcastCallback']"
		[global::Android.Runtime.Register ("com/talsatix/huawei/verifier/LoadedApkHuaWei$TooManyBroadcastCallback", "", "HuaweiVerifier.HuaweiVerifier/ITooManyBroadcastCallbackInvoker")]
		public interface ITooManyBroadcastCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
		{

			// Metadata.xml XPath method reference: path="/api/package[@name='com.talsatix.huawei.verifier']/class[@name='LoadedApkHuaWei']/interface[@name='LoadedApkHuaWei.TooManyBroadcastCallback']/method[@name='tooManyBroadcast' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[global::Android.Runtime.Register ("tooManyBroadcast", "(II)V", "GetTooManyBroadcast_IIHandler:HuaweiVerifier.HuaweiVerifier/ITooManyBroadcastCallbackInvoker, HuaWeiVerifier")]
			void TooManyBroadcast (int action, int index);

		}

		/// <summary>
		/// Wraps a Java object that implements the callback interface, so .NET code receiving one
		/// can call it like any ITooManyBroadcastCallback.
		/// </summary>
		[global::Android.Runtime.Register ("com/talsatix/huawei/verifier/LoadedApkHuaWei$TooManyBroadcastCallback", DoNotGenerateAcw=true)]
		internal class ITooManyBroadcastCallbackInvoker : global::Java.Lang.Object, ITooManyBroadcastCallback {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/talsatix/huawei/verifier/LoadedApkHuaWei$TooManyBroadcastCallback", typeof (ITooManyBroadcastCallbackInvoker));

			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Per-instance global reference to the wrapped object's runtime class. It can differ
			/// from the static interface class above and is used for method lookups.
			/// </summary>
			IntPtr class_ref;

			public static ITooManyBroadcastCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ITooManyBroadcastCallback> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects handles whose Java object does not implement the interface before the
				// base constructor takes them, so no invoker is built around the wrong type.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.talsatix.huawei.verifier.LoadedApkHuaWei.TooManyBroadcastCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Releases this instance's global class reference before base disposal; zeroing it
				// makes a repeated Dispose skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ITooManyBroadcastCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The local class reference is promoted to a global one so it outlives the current
				// JNI frame, then the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_tooManyBroadcast_II;
		#pragma warning disable 0169
			static Delegate GetTooManyBroadcast_IIHandler ()
			{
				// The marshalling delegate is created on first request and reused; the Register
				// attribute on the interface method names this handler.
				if (cb_tooManyBroadcast_II == null)
					cb_tooManyBroadcast_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_TooManyBroadcast_II);
				return cb_tooManyBroadcast_II;
			}

			static void n_TooManyBroadcast_II (IntPtr jnienv, IntPtr native__this, int action, int index)
			{
				// Entry point when Java calls tooManyBroadcast on a .NET-implemented callback: the
				// Java object is mapped back to its managed peer without taking ownership, then
				// the managed method runs.
				global::HuaweiVerifier.HuaweiVerifier.ITooManyBroadcastCallback __this = global::Java.Lang.Object.GetObject<global::HuaweiVerifier.HuaweiVerifier.ITooManyBroadcastCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.TooManyBroadcast (action, index);
			}
		#pragma warning restore 0169

			IntPtr id_tooManyBroadcast_II;
			public unsafe void TooManyBroadcast (int action, int index)
			{
				// The method ID is looked up once per instance on its runtime class and reused on
				// later calls.
				if (id_tooManyBroadcast_II == IntPtr.Zero)
					id_tooManyBroadcast_II = JNIEnv.GetMethodID (class_ref, "tooManyBroadcast", "(II)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (action);
				__args [1] = new JValue (index);
				JNIEnv.CallVoidMethod  (Handle, id_tooManyBroadcast_II, __args);
			}

		}

	}
}

/// <summary>
/// Delegate shape for the native handler: JNI environment, object pointer, two ints, no return
/// value.
/// </summary>
internal delegate void _JniMarshal_PPII_V (IntPtr jnienv, IntPtr klass, int p0, int p1);
