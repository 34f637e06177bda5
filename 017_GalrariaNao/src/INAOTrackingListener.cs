/*
 * Binds a Java listener interface that adds nothing beyond onError from the error-listener
 * interface, and supplies an invoker for Java objects that implement it. The invoker checks the
 * handle against the interface when it is built, holds a global reference to the object's class
 * until Dispose, and finds the onError method ID on the first managed call. Calls that start in
 * Java come the other way, through the cached handler delegate and n_OnError, which turn borrowed
 * handles into managed peers.
 */
using System;
using Android.Runtime;

namespace Galraria.Nao {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOTrackingListener']"
	[Register ("com/galraria/naosdk/api/external/NAOTrackingListener", "", "Galraria.Nao.INAOTrackingListenerInvoker")]
	public partial interface INAOTrackingListener : global::Galraria.Nao.INAOErrorListener {
	}

	/// <summary>
	/// Wraps a Java object that implements NAOTrackingListener when it reaches managed code with no
	/// managed peer. No Java callable wrapper is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOTrackingListener", DoNotGenerateAcw=true)]
	internal class INAOTrackingListenerInvoker : global::Java.Lang.Object, INAOTrackingListener {

		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/NAOTrackingListener", typeof (INAOTrackingListenerInvoker));

		/// <summary>
		/// Interface class handle from the shared binding. Only Validate uses it, and
		/// ThresholdClass uses the per-instance class instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Per-instance class reference, which is zero after Dispose.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the concrete class, owned by this invoker from construction until
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		public static INAOTrackingListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<INAOTrackingListener> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException, naming the actual Java class, before the base constructor
		/// can accept a handle of the wrong type.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galraria.naosdk.api.external.NAOTrackingListener'.");
			return handle;
		}

		/// <summary>
		/// Releases the class reference only if one is held, and zeroes it so a repeated Dispose
		/// does nothing here.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The local class reference lasts only for the current JNI frame, so a global copy is kept
		/// and the local one is deleted.
		/// </summary>
		public INAOTrackingListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and returns the cached one after that. The
		/// runtime uses it to route Java onError calls here.
		/// </summary>
		static Delegate GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler ()
		{
			if (cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == null)
				cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_);
			return cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		}

		/// <summary>
		/// The handles are borrowed from the Java caller. A zero error-code or message handle
		/// becomes null in managed code.
		/// </summary>
		static void n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errCode, IntPtr native_message)
		{
			global::Galraria.Nao.INAOTrackingListener __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOTrackingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Galraria.Nao.NAOErrorCode errCode = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOErrorCode> (native_errCode, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			((global::Galraria.Nao.INAOErrorListener) __this).OnError (errCode, message);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance after the first lookup against class_ref.
		/// </summary>
		IntPtr id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		public unsafe void OnError (global::Galraria.Nao.NAOErrorCode errCode, string message)
		{
			if (id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == IntPtr.Zero)
				id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V");
			// The new Java string is a local reference, freed once CallVoidMethod returns.
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			// A null errCode is sent as a zero handle, which Java sees as null.
			__args [0] = new JValue ((errCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errCode).Handle);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_message);
		}
	}
}
