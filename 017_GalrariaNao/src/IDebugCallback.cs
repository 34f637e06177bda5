/*
 * Connects managed code with the Java type com/galraria/naosdk/api/IDebugCallback in both
 * directions. A managed subclass overrides OnDebugCallback. When Java calls onDebugCallback on it,
 * the runtime gets the native entry point through the handler getter named in the Register
 * attribute, and that entry point finds the managed peer, converts the Java string and calls the
 * override. IDebugCallbackInvoker works the other way, wrapping an existing Java object so that a
 * managed call is forwarded to its Java method.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.Versioning;

namespace Galraria.Nao {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IDebugCallback']"
	[Register ("com/galraria/naosdk/api/IDebugCallback", DoNotGenerateAcw=true)]
	public abstract class IDebugCallback : global::Java.Lang.Object {

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012: Use CSharpImplementation attribute", Justification = "Generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor must be present, but we don't want to expose it.
		// (Public subclasses will publicly expose this constructor.)
		// It must be present for .NET to be able to activate derived types.
		protected IDebugCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IDebugCallback']/constructor[@name='IDebugCallback' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe IDebugCallback ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the handle is already set, as it is when this managed object is
			// being tied to an existing Java instance.
			if (Handle != IntPtr.Zero) {
				return;
			}

			// GetType() instead of the declared type, so the Java instance is created for the
			// concrete managed subclass.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the native entry point; it is null until the handler getter first
		/// runs and is then reused.
		/// </summary>
		static Delegate? cb_onDebugCallback_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnDebugCallback_Ljava_lang_String_Handler ()
		{
			if (cb_onDebugCallback_Ljava_lang_String_ is null)
				cb_onDebugCallback_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDebugCallback_Ljava_lang_String_);
			return cb_onDebugCallback_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point Java calls: native__this is mapped to its managed peer and native_p0 to a
		/// managed string; DoNotTransfer leaves both references with the calling Java frame.
		/// </summary>
		static void n_OnDebugCallback_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IDebugCallback __this = GetObject<IDebugCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// Virtual call, so the subclass override runs.
			__this.OnDebugCallback (p0);
		}
#pragma warning restore 0169

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/IDebugCallback", typeof (IDebugCallback));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IDebugCallback']/method[@name='onDebugCallback' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onDebugCallback", "(Ljava/lang/String;)V", "GetOnDebugCallback_Ljava_lang_String_Handler")]
		public abstract void OnDebugCallback (string? p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IDebugCallback']"
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/IDebugCallback", DoNotGenerateAcw=true)]
	internal class IDebugCallbackInvoker : global::Galraria.Nao.IDebugCallback {

		/// <summary>
		/// Wraps a Java object whose onDebugCallback is implemented on the Java side, so managed
		/// callers can invoke it.
		/// </summary>
		public IDebugCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (
			handle,
			transfer)
		{
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012: Use CSharpImplementation attribute", Justification = "Generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Registered under the invoker type, so this table names the same Java class but reports
		/// IDebugCallbackInvoker as its managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/IDebugCallback", typeof (IDebugCallbackInvoker));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IDebugCallback']/method[@name='onDebugCallback' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onDebugCallback", "(Ljava/lang/String;)V", "GetOnDebugCallback_Ljava_lang_String_Handler")]
		public override unsafe void OnDebugCallback (string? p0)
		{
			const string __id = "onDebugCallback.(Ljava/lang/String;)V";
			// The managed string is turned into a local reference, passed to the Java method
			// through the object's own class, and deleted in finally so it is freed even when the
			// Java method throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
