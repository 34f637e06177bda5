/*
 * Binds the Java geofencing listener interface into managed code so that calls can go both ways.
 * The invoker wraps a Java object that implements the interface. Its constructor checks the handle
 * against the interface type and keeps a global reference to the object's own class.
 * OnFireNaoAlert and OnError find their Java method IDs on first use and call through JNI. In the
 * other direction, the static handler getters give the runtime a cached delegate, and the matching
 * n_ method turns raw JNI handles back into managed peers and calls the managed implementation.
 */
using System;
using Android.Runtime;

namespace Galraria.Nao {

	/// <summary>
	/// Base of INAOGeofenceListener. The Java NaoAlert parameter maps to the managed NAOAlert.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOGeofencingListener']"
	[Register ("com/galraria/naosdk/api/external/NAOGeofencingListener", "", "Galraria.Nao.INAOGeofencingListenerInvoker")]
	public partial interface INAOGeofencingListener : global::Galraria.Nao.INAOErrorListener, global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOGeofencingListener']/method[@name='onFireNaoAlert' and count(parameter)=1 and parameter[1][@type='com.galraria.naosdk.api.external.NaoAlert']]"
		[Register ("onFireNaoAlert", "(Lcom/galraria/naosdk/api/external/NaoAlert;)V", "GetOnFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_Handler:Galraria.Nao.INAOGeofencingListenerInvoker, Galraria.Nao")]
		void OnFireNaoAlert (Galraria.Nao.NAOAlert? p0);
	}

	/// <summary>
	/// Stands in for a Java object that implements NAOGeofencingListener when that object reaches
	/// managed code with no managed peer. DoNotGenerateAcw stops a Java callable wrapper from being
	/// produced for this type.
	/// </summary>
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOGeofencingListener", DoNotGenerateAcw=true)]
	internal class INAOGeofencingListenerInvoker : global::Java.Lang.Object, INAOGeofencingListener {

		/// <summary>
		/// Shared JNI binding for the interface type. java_class_ref reads the interface class
		/// handle from it, and Validate uses that handle for its instance check.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/NAOGeofencingListener", typeof (INAOGeofencingListenerInvoker));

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
			// Reports the wrapped object's concrete class held in class_ref, not the interface
			// class. After Dispose this value is zero.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object. The constructor
		/// creates it and Dispose releases it, and the method IDs below are looked up against it.
		/// </summary>
		IntPtr class_ref;

		public static INAOGeofencingListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<INAOGeofencingListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle. A handle whose object does not
		/// implement the interface throws InvalidCastException instead of becoming a peer.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galraria.naosdk.api.external.NAOGeofencingListener'.");
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference and then zeroes it, so a second Dispose skips the
		/// delete. The base class then releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is valid only in the current JNI frame. It
		/// is promoted to a global reference that lives as long as the invoker, and the local one
		/// is freed at once.
		/// </summary>
		public INAOGeofencingListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// One delegate is shared by all instances, so the runtime gets the same marshalling stub
		/// for onFireNaoAlert every time it asks.
		/// </summary>
		static Delegate cb_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_;
#pragma warning disable 0169
		/// <summary>
		/// The interface method's Register attribute names this getter, and the runtime calls it
		/// when binding the Java method. The first call builds the wrapped delegate and later calls
		/// return the same one.
		/// </summary>
		static Delegate GetOnFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_Handler ()
		{
			if (cb_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_ == null)
				cb_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_);
			return cb_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_;
		}

		/// <summary>
		/// Entry point when Java calls onFireNaoAlert. Both handles are borrowed (DoNotTransfer),
		/// so the managed peers do not take over references the Java caller still holds, and a zero
		/// alert handle arrives as a null alert.
		/// </summary>
		static void n_OnFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alert)
		{
			global::Galraria.Nao.INAOGeofencingListener __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOGeofencingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Galraria.Nao.NAOAlert alert = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOAlert> (native_alert, JniHandleOwnership.DoNotTransfer);
			__this.OnFireNaoAlert (alert);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance and zero until the first call. It is resolved against
		/// class_ref, so it belongs to the wrapped object's concrete class.
		/// </summary>
		IntPtr id_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_;
		public unsafe void OnFireNaoAlert (global::Galraria.Nao.NAOAlert alert)
		{
			if (id_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_ == IntPtr.Zero)
				id_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_ = JNIEnv.GetMethodID (class_ref, "onFireNaoAlert", "(Lcom/galraria/naosdk/api/external/NaoAlert;)V");
			// One JNI argument slot on the stack. A null alert is sent as a zero handle, which
			// Java receives as null.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((alert == null) ? IntPtr.Zero : alert.Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_, __args);
		}

		static Delegate cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler ()
		{
			if (cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == null)
				cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_);
			return cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		}

		/// <summary>
		/// Same marshalling as the alert path, with the message copied into a managed string. The
		/// cast calls OnError through the base error-listener interface that this listener
		/// inherits.
		/// </summary>
		static void n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errCode, IntPtr native_message)
		{
			global::Galraria.Nao.INAOGeofencingListener __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOGeofencingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Galraria.Nao.NAOErrorCode errCode = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOErrorCode> (native_errCode, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			((global::Galraria.Nao.INAOErrorListener) __this).OnError (errCode, message);
		}
#pragma warning restore 0169

		IntPtr id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		public unsafe void OnError (global::Galraria.Nao.NAOErrorCode errCode, string message)
		{
			if (id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == IntPtr.Zero)
				id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V");
			// NewString makes a Java string local reference, which is deleted after the call
			// returns.
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			// A null error code goes over as a zero handle.
			__args [0] = new JValue ((errCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errCode).Handle);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_message);
		}
	}
}
