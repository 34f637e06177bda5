/*
 * Wraps a Java object that implements the analytics listener interface as a managed
 * INAOAnalyticsListener. It also supplies the entry point through which Java error reports reach a
 * managed implementation. The constructor first checks the object's type, then keeps a global
 * reference to its runtime class. OnError looks up its method ID on that class once and reuses it,
 * and Dispose releases the class reference.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Galraria.Nao {
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOAnalyticsListener", DoNotGenerateAcw=true)]
	internal class INAOAnalyticsListenerInvoker : global::Java.Lang.Object, global::Galraria.Nao.INAOAnalyticsListener {

		/// <summary>
		/// Global reference to the wrapped object's own class, not the interface. It is created in
		/// the constructor, used for method lookups and ThresholdClass, and zeroed on dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface class itself, used only by Validate for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/NAOAnalyticsListener", typeof (INAOAnalyticsListenerInvoker));
		/// <summary>
		/// Returns the managed peer for a Java handle, handling ownership according to transfer.
		/// </summary>
		public static global::Galraria.Nao.INAOAnalyticsListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOAnalyticsListener> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle whose object does not implement the
		/// interface throws InvalidCastException before any peer exists. The message names the
		/// object's actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galraria.naosdk.api.external.NAOAnalyticsListener"));
			return handle;
		}

		/// <summary>
		/// Zeroing after the delete means a second Dispose call skips DeleteGlobalRef.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INAOAnalyticsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that ends with the current JNI frame, so it
			// is promoted to a global reference and the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the native error entry point, created once and cached.
		/// </summary>
		static Delegate GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler ()
		{
			if (cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == null)
				cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_);
			return cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		}

		/// <summary>
		/// Turns the Java error code object and message into managed values without taking
		/// ownership of either reference, then calls OnError on the peer. The null-forgiving
		/// operators only silence warnings, so a null Java argument still arrives as null.
		/// </summary>
		static void n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errCode, IntPtr native_message)
		{
			global::Galraria.Nao.INAOAnalyticsListener __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOAnalyticsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Galraria.Nao.NAOErrorCode? errCode = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOErrorCode> (native_errCode, JniHandleOwnership.DoNotTransfer);
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.OnError (errCode!, message!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance, because it is resolved against that instance's class.
		/// </summary>
		IntPtr id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		public unsafe void OnError (global::Galraria.Nao.NAOErrorCode errCode, string message)
		{
			if (id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == IntPtr.Zero)
				id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V");
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			// A null error code is sent as a null Java reference. The message becomes a local
			// reference that is deleted after the call.
			__args [0] = new JValue (errCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errCode).Handle);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_message);
		}

	}
}
