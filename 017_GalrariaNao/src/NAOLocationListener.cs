/*
 * Bridges a Java location-listener interface, which extends the error listener, between Java and
 * managed code for five callbacks. Two take a site string, one takes an Android Location, one
 * takes a TNAOFIXSTATUS status object, and one reports errors. Each callback has two paths.
 * Java-to-managed calls go through a static delegate created on first use, whose native entry
 * recovers the managed listener and its arguments from borrowed handles. Managed-to-Java calls go
 * through the invoker, which checks the wrapped object's type at construction, holds a global
 * reference to its class, caches each method ID on first call and frees any Java strings it
 * creates.
 */
using System;
using System.Text;
using Android.Runtime;


namespace Galraria.Nao
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOLocationListener']"
	[Register ("com/galraria/naosdk/api/external/NAOLocationListener", DoNotGenerateAcw=true)]
	public partial interface INAOLocationListener : IJavaObject, global::Galraria.Nao.INAOErrorListener
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOLocationListener']/method[@name='onEnterSite' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onEnterSite", "(Ljava/lang/String;)V", "GetOnEnterSite_Ljava_lang_String_Handler")]
		void OnEnterSite (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOLocationListener']/method[@name='onExitSite' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onExitSite", "(Ljava/lang/String;)V", "GetOnExitSite_Ljava_lang_String_Handler")]
		void OnExitSite (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOLocationListener']/method[@name='onLocationChanged' and count(parameter)=1 and parameter[1][@type='android.location.Location']]"
		[Register ("onLocationChanged", "(Landroid/location/Location;)V", "GetOnLocationChanged_Landroid_location_Location_Handler")]
		void OnLocationChanged (global::Android.Locations.Location p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOLocationListener']/method[@name='onLocationStatusChanged' and count(parameter)=1 and parameter[1][@type='com.galraria.naosdk.api.external.TNAOFIXSTATUS']]"
		[Register ("onLocationStatusChanged", "(Lcom/galraria/naosdk/api/external/TNAOFIXSTATUS;)V", "GetOnLocationStatusChanged_Lcom_galraria_naosdk_api_external_TNAOFIXSTATUS_Handler")]
		void OnLocationStatusChanged (global::Galraria.Nao.NAOFixStatus p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOLocationListener']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='com.galraria.naosdk.api.external.NAOERRORCODE'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V", "GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler")]
		void OnError (global::Galraria.Nao.NAOErrorCode p0, string p1);

	}

	/// <summary>
	/// Invoker wrapping a Java object that implements the location listener; it carries its own
	/// onError path next to the location callbacks, with separate caches from the error-listener
	/// invoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOLocationListener", DoNotGenerateAcw=true)]
	internal class INAOLocationListenerInvoker : global::Java.Lang.Object, INAOLocationListener {
		/// <summary>
		/// Shared peer metadata for the location-listener Java type; Validate uses the class handle
		/// derived from it to check each wrapped instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/NAOLocationListener", typeof (INAOLocationListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Runtime class of the wrapped object, held as a global reference from construction until
		/// Dispose; every method ID below is looked up against it.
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

		public static INAOLocationListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<INAOLocationListener> (handle, transfer);
		}

		/// <summary>
		/// Evaluated inside the base-constructor argument, so the type check happens before the
		/// base class takes the handle under the given ownership.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galraria.naosdk.api.external.NAOLocationListener"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference before base disposal handles the object itself; zeroing the
		/// field keeps repeated Dispose calls from deleting it twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INAOLocationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class lookup yields a local reference tied to the current native frame; the
			// global copy outlives it, and the local one is released immediately.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for onEnterSite, built on first request through the handler name in the
		/// Register attribute and reused afterwards.
		/// </summary>
		static Delegate cb_onEnterSite_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnEnterSite_Ljava_lang_String_Handler ()
		{
			if (cb_onEnterSite_Ljava_lang_String_ == null)
				cb_onEnterSite_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnEnterSite_Ljava_lang_String_);
			return cb_onEnterSite_Ljava_lang_String_;
		}

		/// <summary>
		/// Native entry for onEnterSite: the site string handle is borrowed from Java and copied
		/// into a managed string, so nothing here has to be released.
		/// </summary>
		static void n_OnEnterSite_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Galraria.Nao.INAOLocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnEnterSite (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs are cached per invoker instance, so each wrapped object costs one GetMethodID
		/// lookup per callback.
		/// </summary>
		IntPtr id_onEnterSite_Ljava_lang_String_;
		public unsafe void OnEnterSite (string p0)
		{
			if (id_onEnterSite_Ljava_lang_String_ == IntPtr.Zero)
				id_onEnterSite_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onEnterSite", "(Ljava/lang/String;)V");
			// Java string created as a local reference and deleted right after the call, so the
			// local-reference table does not grow across repeated calls.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_onEnterSite_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// onExitSite follows the onEnterSite pattern: one string argument, a static cached
		/// delegate for calls from Java and a per-instance method ID for calls to Java.
		/// </summary>
		static Delegate cb_onExitSite_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnExitSite_Ljava_lang_String_Handler ()
		{
			if (cb_onExitSite_Ljava_lang_String_ == null)
				cb_onExitSite_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnExitSite_Ljava_lang_String_);
			return cb_onExitSite_Ljava_lang_String_;
		}

		static void n_OnExitSite_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Galraria.Nao.INAOLocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnExitSite (p0);
		}
#pragma warning restore 0169

		IntPtr id_onExitSite_Ljava_lang_String_;
		public unsafe void OnExitSite (string p0)
		{
			if (id_onExitSite_Ljava_lang_String_ == IntPtr.Zero)
				id_onExitSite_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onExitSite", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod  (Handle, id_onExitSite_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for onLocationChanged; the Location arrives as one object handle, so the same
		/// one-reference marshaller type as the string callbacks fits.
		/// </summary>
		static Delegate cb_onLocationChanged_Landroid_location_Location_;
#pragma warning disable 0169
		static Delegate GetOnLocationChanged_Landroid_location_Location_Handler ()
		{
			if (cb_onLocationChanged_Landroid_location_Location_ == null)
				cb_onLocationChanged_Landroid_location_Location_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLocationChanged_Landroid_location_Location_);
			return cb_onLocationChanged_Landroid_location_Location_;
		}

		static void n_OnLocationChanged_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Galraria.Nao.INAOLocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed Location handle as a managed Android Location without taking
			// ownership of the Java reference.
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationChanged (p0);
		}
#pragma warning restore 0169

		IntPtr id_onLocationChanged_Landroid_location_Location_;
		/// <summary>
		/// Unlike the string callbacks, no new local reference is made here: the Location's
		/// existing handle is passed directly, so nothing is deleted after the call.
		/// </summary>
		public unsafe void OnLocationChanged (global::Android.Locations.Location p0)
		{
			if (id_onLocationChanged_Landroid_location_Location_ == IntPtr.Zero)
				id_onLocationChanged_Landroid_location_Location_ = JNIEnv.GetMethodID (class_ref, "onLocationChanged", "(Landroid/location/Location;)V");
			JValue* __args = stackalloc JValue [1];
			// A null Location becomes a zero handle, delivered to Java as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onLocationChanged_Landroid_location_Location_, __args);
		}

		/// <summary>
		/// Delegate for onLocationStatusChanged, whose Java parameter type TNAOFIXSTATUS is mapped
		/// to the managed NAOFixStatus.
		/// </summary>
		static Delegate cb_onLocationStatusChanged_Lcom_galraria_naosdk_api_external_TNAOFIXSTATUS_;
#pragma warning disable 0169
		static Delegate GetOnLocationStatusChanged_Lcom_galraria_naosdk_api_external_TNAOFIXSTATUS_Handler ()
		{
			if (cb_onLocationStatusChanged_Lcom_galraria_naosdk_api_external_TNAOFIXSTATUS_ == null)
				cb_onLocationStatusChanged_Lcom_galraria_naosdk_api_external_TNAOFIXSTATUS_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLocationStatusChanged_Lcom_galraria_naosdk_api_external_TNAOFIXSTATUS_);
			return cb_onLocationStatusChanged_Lcom_galraria_naosdk_api_external_TNAOFIXSTATUS_;
		}

		static void n_OnLocationStatusChanged_Lcom_galraria_naosdk_api_external_TNAOFIXSTATUS_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Galraria.Nao.INAOLocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The status arrives as a Java object handle and is wrapped as NAOFixStatus through
			// GetObject, borrowing rather than owning the reference.
			var p0 = global::Java.Lang.Object.GetObject<Galraria.Nao.NAOFixStatus> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationStatusChanged (p0);
		}
#pragma warning restore 0169

		IntPtr id_onLocationStatusChanged_Lcom_galraria_naosdk_api_external_TNAOFIXSTATUS_;
		public unsafe void OnLocationStatusChanged (global::Galraria.Nao.NAOFixStatus p0)
		{
			if (id_onLocationStatusChanged_Lcom_galraria_naosdk_api_external_TNAOFIXSTATUS_ == IntPtr.Zero)
				id_onLocationStatusChanged_Lcom_galraria_naosdk_api_external_TNAOFIXSTATUS_ = JNIEnv.GetMethodID (class_ref, "onLocationStatusChanged", "(Lcom/galraria/naosdk/api/external/TNAOFIXSTATUS;)V");
			JValue* __args = stackalloc JValue [1];
			// A null status is sent as a zero handle; otherwise the wrapper's own handle is
			// passed, so no reference is created or freed.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_onLocationStatusChanged_Lcom_galraria_naosdk_api_external_TNAOFIXSTATUS_, __args);
		}

		/// <summary>
		/// onError repeats the error-listener binding with the same JNI signature; this invoker
		/// keeps its own delegate and method-ID caches for it.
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
		/// Native entry for onError on a location listener: the receiver is resolved as
		/// INAOLocationListener, the error code is wrapped from its handle and the message is
		/// copied to a managed string.
		/// </summary>
		static void n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Galraria.Nao.INAOLocationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Galraria.Nao.NAOErrorCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		/// <summary>
		/// Two arguments go to Java: the error code's existing handle (zero for null) and a new
		/// local string for the message, which is the only reference deleted afterwards.
		/// </summary>
		public unsafe void OnError (global::Galraria.Nao.NAOErrorCode p0, string p1)
		{
			if (id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == IntPtr.Zero)
				id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

	}

}
