/*
 * Wraps Java objects that implement two listener interfaces so managed code can hold them as
 * INAOBeaconReportingListener or INAOGeofenceListener and call into them. Each wrapper first
 * checks that the handle really implements the interface, then keeps a global reference to the
 * object's runtime class. It looks up each Java method ID from that class on first use, caches it
 * per instance, and calls through JNI with stack-built arguments. Calls coming the other way enter
 * through the static n_ methods, which the runtime reaches via the cached delegates returned by
 * the handler getters. The global class reference lives from construction until Dispose.
 */
using Android.Runtime;
using Galraria.Nao;
using Galraria.Nao;
using Java.Interop;
using Java.Lang;
using System;
using Object = Java.Lang.Object;
namespace Galraria.Nao
{

	[global::Android.Runtime.RegisterAttribute("com/galraria/naosdk/api/external/NAOBeaconReportingListener", DoNotGenerateAcw = true)]
	internal class INAOBeaconReportingListenerInvoker : global::Java.Lang.Object, global::Galraria.Nao.INAOBeaconReportingListener, global::Galraria.Nao.INAOErrorListener
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/NAOBeaconReportingListener", typeof (INAOBeaconReportingListenerInvoker));

		/// <summary>
		/// Global reference to the concrete class of the wrapped object, not the interface; used
		/// for method-ID lookups and as ThresholdClass.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface class itself, used only by Validate to test instances.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Returns the managed peer for the handle, reusing or creating it; transfer decides who
		/// owns the reference.
		/// </summary>
		public static global::Galraria.Nao.INAOBeaconReportingListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOBeaconReportingListener> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base-constructor argument, so a handle of the wrong Java type throws
		/// InvalidCastException before any wrapper state is set up.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new InvalidCastException (string.Concat ("Unable to convert instance of type '", JNIEnv.GetClassNameFromInstance (handle), "' to type '", "com.galraria.naosdk.api.external.NAOBeaconReportingListener", "'."));
			}
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a second Dispose from freeing the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}


		public INAOBeaconReportingListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that lasts only for the current JNI frame, so
			// it is promoted to a global one held by this instance and the local one is dropped.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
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
		/// Called from Java: resolves the managed listener for the Java this, wraps the error code,
		/// converts the message and then calls the managed OnError.
		/// </summary>
		static void n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errCode, IntPtr native_message)
		{
			global::Galraria.Nao.INAOBeaconReportingListener __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOBeaconReportingListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Galraria.Nao.NAOErrorCode? errCode = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOErrorCode> (native_errCode, JniHandleOwnership.DoNotTransfer);
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.OnError (errCode, message);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the ID has not been looked up yet; it is filled on the first OnError call and
		/// reused after that.
		/// </summary>
		IntPtr id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		public unsafe void OnError (global::Galraria.Nao.NAOErrorCode? errCode, string? message)
		{
			if (id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == IntPtr.Zero)
				id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V");
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			// A null error code becomes IntPtr.Zero, which Java sees as null; a non-null one
			// passes its existing handle without a new reference.
			__args [0] = new JValue (errCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errCode).Handle);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_, __args);
			// Frees the local reference that NewString made for the message once the call has
			// returned.
			JNIEnv.DeleteLocalRef (native_message);
		}

	}

	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOGeofenceListener", DoNotGenerateAcw=true)]
	internal class INAOGeofenceListenerInvoker : Java.Lang.Object, INAOGeofenceListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/NAOGeofenceListener", typeof (INAOGeofenceListenerInvoker));

		/// <summary>
		/// Per-instance global reference to the wrapped object's class, set in the constructor and
		/// freed in Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		public static global::Galraria.Nao.INAOGeofenceListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOGeofenceListener> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException naming the object's actual Java class when the handle does
		/// not implement the geofence interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref)) {
				throw new InvalidCastException (string.Concat ("Unable to convert instance of type '", JNIEnv.GetClassNameFromInstance (handle), "' to type '", "com.galraria.naosdk.api.external.NAOGeofenceListener", "'."));
			}
			return handle;
		}

		/// <summary>
		/// As in the beacon wrapper, zeroing class_ref after the delete makes a repeated Dispose
		/// skip the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}


		/// <summary>
		/// Validate runs before the base constructor stores the handle; the class reference is then
		/// taken from the stored handle.
		/// </summary>
		public INAOGeofenceListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Built on first request and kept for every later one.
		/// </summary>
		static Delegate cb_onEnterGeofence_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnEnterGeofence_ILjava_lang_String_Handler ()
		{
			if (cb_onEnterGeofence_ILjava_lang_String_ == null)
				cb_onEnterGeofence_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnEnterGeofence_ILjava_lang_String_);
			return cb_onEnterGeofence_ILjava_lang_String_;
		}

		/// <summary>
		/// The region id arrives as a plain int; only the region name needs converting from a Java
		/// string.
		/// </summary>
		static void n_OnEnterGeofence_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int regionId, IntPtr native_regionName)
		{
			global::Galraria.Nao.INAOGeofenceListener? __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOGeofenceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? regionName = JNIEnv.GetString (native_regionName, JniHandleOwnership.DoNotTransfer);
			__this.OnEnterGeofence (regionId, regionName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the Java method ID; it stays zero until the first OnEnterGeofence
		/// call.
		/// </summary>
		IntPtr id_onEnterGeofence_ILjava_lang_String_;
		public unsafe void OnEnterGeofence (int regionId, string? regionName)
		{
			if (id_onEnterGeofence_ILjava_lang_String_ == IntPtr.Zero)
				id_onEnterGeofence_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onEnterGeofence", "(ILjava/lang/String;)V");
			IntPtr native_regionName = JNIEnv.NewString (regionName);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (regionId);
			__args [1] = new JValue (native_regionName);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onEnterGeofence_ILjava_lang_String_, __args);
			// Releases the local reference made for the region name.
			JNIEnv.DeleteLocalRef (native_regionName);
		}

		static Delegate cb_onExitGeofence_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnExitGeofence_ILjava_lang_String_Handler ()
		{
			if (cb_onExitGeofence_ILjava_lang_String_ == null)
				cb_onExitGeofence_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnExitGeofence_ILjava_lang_String_);
			return cb_onExitGeofence_ILjava_lang_String_;
		}

		static void n_OnExitGeofence_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int regionId, IntPtr native_regionName)
		{
			global::Galraria.Nao.INAOGeofenceListener? __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOGeofenceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? regionName = JNIEnv.GetString (native_regionName, JniHandleOwnership.DoNotTransfer);
			__this.OnExitGeofence (regionId, regionName);
		}
#pragma warning restore 0169

		IntPtr id_onExitGeofence_ILjava_lang_String_;
		/// <summary>
		/// Mirrors OnEnterGeofence with its own cached method ID; for example, regionId 3 and name
		/// "Hall" go out as an int and a new local string reference, and that string reference is
		/// deleted after the call.
		/// </summary>
		public unsafe void OnExitGeofence (int regionId, string? regionName)
		{
			if (id_onExitGeofence_ILjava_lang_String_ == IntPtr.Zero)
				id_onExitGeofence_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onExitGeofence", "(ILjava/lang/String;)V");
			IntPtr native_regionName = JNIEnv.NewString (regionName);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (regionId);
			__args [1] = new JValue (native_regionName);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onExitGeofence_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_regionName);
		}

		static Delegate cb_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_;
#pragma warning disable 0169
		static Delegate GetOnFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_Handler ()
		{
			if (cb_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_ == null)
				cb_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_);
			return cb_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_;
		}

		/// <summary>
		/// Wraps the Java alert as NAOAlert, reusing or creating the managed peer, before calling
		/// the managed handler.
		/// </summary>
		static void n_OnFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_ (IntPtr jnienv, IntPtr native__this, IntPtr native_alert)
		{
			global::Galraria.Nao.INAOGeofenceListener __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOGeofenceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Galraria.Nao.NAOAlert? alert = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOAlert> (native_alert, JniHandleOwnership.DoNotTransfer);
			__this.OnFireNaoAlert (alert);
		}
#pragma warning restore 0169

		IntPtr id_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_;
		public unsafe void OnFireNaoAlert (global::Galraria.Nao.NAOAlert? alert)
		{
			if (id_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_ == IntPtr.Zero)
				id_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_ = JNIEnv.GetMethodID (class_ref, "onFireNaoAlert", "(Lcom/galraria/naosdk/api/external/NaoAlert;)V");
			JValue* __args = stackalloc JValue [1];
			// The alert's existing handle is passed as it is, so no local reference is created and
			// none needs freeing; null is sent as IntPtr.Zero.
			__args [0] = new JValue (alert == null ? IntPtr.Zero : ((global::Java.Lang.Object) alert).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onFireNaoAlert_Lcom_galraria_naosdk_api_external_NaoAlert_, __args);
		}

		/// <summary>
		/// Separate from the beacon wrapper's field of the same name, since each class holds its
		/// own static delegate.
		/// </summary>
		static Delegate cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler ()
		{
			if (cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == null)
				cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_);
			return cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		}

		static void n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errCode, IntPtr native_message)
		{
			global::Galraria.Nao.INAOGeofenceListener? __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOGeofenceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Galraria.Nao.NAOErrorCode? errCode = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOErrorCode> (native_errCode, JniHandleOwnership.DoNotTransfer);
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.OnError (errCode, message);
		}
#pragma warning restore 0169

		IntPtr id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		/// <summary>
		/// Same marshalling as the beacon wrapper's OnError, with its own per-instance method ID
		/// looked up on this wrapper's class_ref.
		/// </summary>
		public unsafe void OnError (global::Galraria.Nao.NAOErrorCode? errCode, string? message)
		{
			if (id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == IntPtr.Zero)
				id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V");
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (errCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errCode).Handle);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_message);
		}

	}
}
