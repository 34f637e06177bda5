/*
 * Wraps a Java beacon proximity listener as a managed INAOBeaconProximityListener with three
 * callbacks: a range reading with an integer signal value and a label, a proximity state change
 * with a label, and an error with a code and a message. Construction checks that the Java object
 * implements the interface and keeps a global reference to its runtime class. Each outgoing call
 * resolves its method ID on that class the first time and caches it. Each callback also has a
 * static connector and entry point that convert Java arguments and forward them to the managed
 * implementation. Dispose frees the class reference.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Galraria.Nao {
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOBeaconProximityListener", DoNotGenerateAcw=true)]
	internal class INAOBeaconProximityListenerInvoker : global::Java.Lang.Object, global::Galraria.Nao.INAOBeaconProximityListener {

		/// <summary>
		/// Per-instance global reference to the object's concrete class. All three method-ID
		/// lookups depend on it, so it is set in the constructor before any call and cleared only
		/// in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Interface class handle from the shared cache, used only for the instance-of check.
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

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/NAOBeaconProximityListener", typeof (INAOBeaconProximityListenerInvoker));
		/// <summary>
		/// Maps a raw handle to its managed listener, reusing or creating a peer as transfer
		/// dictates.
		/// </summary>
		public static global::Galraria.Nao.INAOBeaconProximityListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOBeaconProximityListener> (handle, transfer);
		}

		/// <summary>
		/// Checked before the base constructor runs. On a mismatch, the exception text carries both
		/// the object's real class name and the expected interface name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galraria.naosdk.api.external.NAOBeaconProximityListener"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference before base cleanup; the zero assignment makes a repeated
		/// Dispose skip a second delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as part of the base-constructor argument, so the class lookup below only
		/// ever sees a handle that passed the check.
		/// </summary>
		public INAOBeaconProximityListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference would be invalid after this JNI frame; the global copy
			// keeps it usable for later calls.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onBeaconRange_ILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Built once on request and reused after that.
		/// </summary>
		static Delegate GetOnBeaconRange_ILjava_lang_String_Handler ()
		{
			if (cb_onBeaconRange_ILjava_lang_String_ == null)
				cb_onBeaconRange_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_OnBeaconRange_ILjava_lang_String_);
			return cb_onBeaconRange_ILjava_lang_String_;
		}

		/// <summary>
		/// The int signal value needs no conversion and passes straight through; only the label
		/// string is converted before calling the managed OnBeaconRange.
		/// </summary>
		static void n_OnBeaconRange_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int rssi, IntPtr native_label)
		{
			global::Galraria.Nao.INAOBeaconProximityListener __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOBeaconProximityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			__this.OnBeaconRange (rssi, label!);
		}
#pragma warning restore 0169

		IntPtr id_onBeaconRange_ILjava_lang_String_;
		public unsafe void OnBeaconRange (int rssi, string label)
		{
			// The lookup happens once per instance. The signature string must match the Java
			// method exactly, or GetMethodID fails.
			if (id_onBeaconRange_ILjava_lang_String_ == IntPtr.Zero)
				id_onBeaconRange_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onBeaconRange", "(ILjava/lang/String;)V");
			IntPtr native_label = JNIEnv.NewString (label);
			JValue* __args = stackalloc JValue [2];
			// Arguments follow the Java parameter order: the int first, then the label reference,
			// which is deleted once the call returns.
			__args [0] = new JValue (rssi);
			__args [1] = new JValue (native_label);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onBeaconRange_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_label);
		}

		static Delegate cb_onProximityChange_Lcom_galraria_naosdk_api_external_TBEACONSTATE_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the proximity-change entry point, cached like the others.
		/// </summary>
		static Delegate GetOnProximityChange_Lcom_galraria_naosdk_api_external_TBEACONSTATE_Ljava_lang_String_Handler ()
		{
			if (cb_onProximityChange_Lcom_galraria_naosdk_api_external_TBEACONSTATE_Ljava_lang_String_ == null)
				cb_onProximityChange_Lcom_galraria_naosdk_api_external_TBEACONSTATE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnProximityChange_Lcom_galraria_naosdk_api_external_TBEACONSTATE_Ljava_lang_String_);
			return cb_onProximityChange_Lcom_galraria_naosdk_api_external_TBEACONSTATE_Ljava_lang_String_;
		}

		static void n_OnProximityChange_Lcom_galraria_naosdk_api_external_TBEACONSTATE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_beaconState, IntPtr native_label)
		{
			// The state object is resolved to its managed wrapper without taking ownership of the
			// caller's reference.
			global::Galraria.Nao.INAOBeaconProximityListener __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOBeaconProximityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Galraria.Nao.NAOBeaconState? beaconState = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOBeaconState> (native_beaconState, JniHandleOwnership.DoNotTransfer);
			string? label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			__this.OnProximityChange (beaconState!, label!);
		}
#pragma warning restore 0169

		IntPtr id_onProximityChange_Lcom_galraria_naosdk_api_external_TBEACONSTATE_Ljava_lang_String_;
		public unsafe void OnProximityChange (global::Galraria.Nao.NAOBeaconState beaconState, string label)
		{
			// Same lazy lookup, here for the state-plus-label signature.
			if (id_onProximityChange_Lcom_galraria_naosdk_api_external_TBEACONSTATE_Ljava_lang_String_ == IntPtr.Zero)
				id_onProximityChange_Lcom_galraria_naosdk_api_external_TBEACONSTATE_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onProximityChange", "(Lcom/galraria/naosdk/api/external/TBEACONSTATE;Ljava/lang/String;)V");
			IntPtr native_label = JNIEnv.NewString (label);
			JValue* __args = stackalloc JValue [2];
			// A null state is passed as a null Java reference. Otherwise the wrapper's existing
			// handle is used, so only the label needs deleting.
			__args [0] = new JValue (beaconState == null ? IntPtr.Zero : ((global::Java.Lang.Object) beaconState).Handle);
			__args [1] = new JValue (native_label);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onProximityChange_Lcom_galraria_naosdk_api_external_TBEACONSTATE_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_label);
		}

		static Delegate cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The error connector and entry point follow the same pattern as the analytics listener's
		/// error callback.
		/// </summary>
		static Delegate GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler ()
		{
			if (cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == null)
				cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_);
			return cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		}

		static void n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errCode, IntPtr native_message)
		{
			global::Galraria.Nao.INAOBeaconProximityListener __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOBeaconProximityListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Galraria.Nao.NAOErrorCode? errCode = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOErrorCode> (native_errCode, JniHandleOwnership.DoNotTransfer);
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.OnError (errCode!, message!);
		}
#pragma warning restore 0169

		IntPtr id_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		public unsafe void OnError (global::Galraria.Nao.NAOErrorCode errCode, string message)
		{
			// The error method ID is cached in its own field, separate from the other two
			// callbacks.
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
