/*
 * Exposes a Java error-callback interface to managed code and wraps Java objects that implement
 * it; its single callback takes an error code object and a message string. Calls from Java enter
 * through a static delegate created on first request. Its native entry turns the raw handles back
 * into managed objects and calls the managed OnError. Calls the other way go through the invoker,
 * which validates the Java instance in its constructor, keeps a global reference to that object's
 * class, looks up the Java method ID on first use and passes the arguments as JNI values.
 */
using System;
using System.Text;
using Android.Runtime;


namespace Galraria.Nao
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOErrorListener']"
	[Register ("com/galraria/naosdk/api/external/NAOErrorListener", DoNotGenerateAcw=true)]
	public partial interface INAOErrorListener : IJavaObject
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOErrorListener']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='com.galraria.naosdk.api.external.NAOERRORCODE'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V", "GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler")]
		void OnError (global::Galraria.Nao.NAOErrorCode p0, string p1);

	}

	/// <summary>
	/// Managed proxy for a Java object that implements the listener; the only reference it creates
	/// itself is the global class reference, which it releases in Dispose.
	/// </summary>
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOErrorListener", DoNotGenerateAcw=true)]
	internal class INAOErrorListenerInvoker : global::Java.Lang.Object, INAOErrorListener {
		/// <summary>
		/// Binds the Java interface name to this invoker type; java_class_ref and JniPeerMembers
		/// both read from this single shared instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/NAOErrorListener", typeof (INAOErrorListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped object rather than the interface,
		/// so GetMethodID resolves against the implementing class; zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static INAOErrorListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<INAOErrorListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, before the base takes the handle, so a Java
		/// object that does not implement the interface fails with InvalidCastException naming its
		/// actual class instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galraria.naosdk.api.external.NAOErrorListener"));
			return handle;
		}

		/// <summary>
		/// The field is zeroed after the delete, so a second Dispose skips DeleteGlobalRef instead
		/// of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INAOErrorListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only for the current native
			// frame; promoting it to a global one keeps it usable in later calls from any thread,
			// and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Created on first request by the connector named in the interface's Register attribute,
		/// then reused for every Java-to-managed onError call.
		/// </summary>
		static Delegate cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler ()
		{
			if (cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == null)
				cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_);
			return cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry from Java: the handles are borrowed (DoNotTransfer), so this code does not release
		/// them; the receiver is resolved as the managed listener and the Java string is copied
		/// into a managed string before dispatch.
		/// </summary>
		static void n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Galraria.Nao.INAOErrorListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Galraria.Nao.NAOErrorCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the onError method ID; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		public unsafe void OnError (global::Galraria.Nao.NAOErrorCode p0, string p1)
		{
			if (id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == IntPtr.Zero)
				id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V");
			// The message becomes a new local Java string, deleted after the call so repeated
			// calls do not pile up local references.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			// A null error code is passed as a zero handle, which Java receives as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}

}
