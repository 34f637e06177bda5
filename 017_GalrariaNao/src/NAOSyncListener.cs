/*
 * Binds a Java synchronization listener to managed code; one callback takes an error code object
 * and a message, and the other takes nothing. For Java-to-managed calls, a static delegate created
 * on first request leads to a native entry that resolves the managed listener and its borrowed
 * arguments. For managed-to-Java calls, the invoker checks the wrapped object on construction and
 * holds a global reference to its class. It looks up each method ID on first use and releases the
 * Java string it creates for the message.
 */
using System;
using System.Text;
using Android.Runtime;


namespace Galraria.Nao
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOSyncListener']"
	[Register ("com/galraria/naosdk/api/external/NAOSyncListener", DoNotGenerateAcw=true)]
	public partial interface INAOSyncListener : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOSyncListener']/method[@name='onSynchronizationFailure' and count(parameter)=2 and parameter[1][@type='com.galraria.naosdk.api.external.NAOERRORCODE'] and parameter[2][@type='java.lang.String']]"
		[Register ("onSynchronizationFailure", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V", "GetOnSynchronizationFailure_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler")]
		void OnSynchronizationFailure (global::Galraria.Nao.NAOErrorCode p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOSyncListener']/method[@name='onSynchronizationSuccess' and count(parameter)=0]"
		[Register ("onSynchronizationSuccess", "()V", "GetOnSynchronizationSuccessHandler")]
		void OnSynchronizationSuccess ();

	}

	/// <summary>
	/// Proxy for a Java object implementing the sync listener; the global class reference it
	/// creates is its own and is released in Dispose.
	/// </summary>
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOSyncListener", DoNotGenerateAcw=true)]
	internal class INAOSyncListenerInvoker : global::Java.Lang.Object, INAOSyncListener {
		/// <summary>
		/// Peer metadata for the sync-listener Java type; Validate takes its class handle from
		/// here.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/NAOSyncListener", typeof (INAOSyncListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Runtime class of the wrapped object, against which both method IDs are looked up; zero
		/// only after Dispose.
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

		public static INAOSyncListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<INAOSyncListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// The type check runs before the base constructor accepts the handle, so a wrong
			// object throws InvalidCastException rather than being wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galraria.naosdk.api.external.NAOSyncListener"));
			return handle;
		}

		/// <summary>
		/// The class reference is deleted before base disposal; zeroing it stops a second Dispose
		/// from deleting it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INAOSyncListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one so later calls on any thread
			// can use it, then the local one is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate for the failure callback, which marshals two object handles; created once and
		/// reused.
		/// </summary>
		static Delegate cb_onSynchronizationFailure_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnSynchronizationFailure_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler ()
		{
			if (cb_onSynchronizationFailure_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == null)
				cb_onSynchronizationFailure_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnSynchronizationFailure_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_);
			return cb_onSynchronizationFailure_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		}

		/// <summary>
		/// Native entry for onSynchronizationFailure; every handle it receives is borrowed, so it
		/// releases none of them.
		/// </summary>
		static void n_OnSynchronizationFailure_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<Galraria.Nao.INAOSyncListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The error code is wrapped from its borrowed handle, and the message handle is copied
			// into a managed string.
			var p0 = global::Java.Lang.Object.GetObject<Galraria.Nao.NAOErrorCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnSynchronizationFailure (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onSynchronizationFailure, cached per instance after the first lookup.
		/// </summary>
		IntPtr id_onSynchronizationFailure_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		public unsafe void OnSynchronizationFailure (global::Galraria.Nao.NAOErrorCode p0, string p1)
		{
			if (id_onSynchronizationFailure_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == IntPtr.Zero)
				id_onSynchronizationFailure_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onSynchronizationFailure", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V");
			// The message becomes a new local Java string, the only reference this method creates
			// and then deletes.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			// A null error code is sent as a zero handle, which Java sees as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod  (Handle, id_onSynchronizationFailure_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate for the parameterless success callback, created on first request and reused.
		/// </summary>
		static Delegate cb_onSynchronizationSuccess;
#pragma warning disable 0169
		static Delegate GetOnSynchronizationSuccessHandler ()
		{
			if (cb_onSynchronizationSuccess == null)
				cb_onSynchronizationSuccess = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSynchronizationSuccess);
			return cb_onSynchronizationSuccess;
		}

		/// <summary>
		/// Only the receiver is marshalled, and it is borrowed, not owned.
		/// </summary>
		static void n_OnSynchronizationSuccess (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Galraria.Nao.INAOSyncListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnSynchronizationSuccess ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the onSynchronizationSuccess method ID, filled on first use.
		/// </summary>
		IntPtr id_onSynchronizationSuccess;
		public void OnSynchronizationSuccess ()
		{
			if (id_onSynchronizationSuccess == IntPtr.Zero)
				id_onSynchronizationSuccess = JNIEnv.GetMethodID (class_ref, "onSynchronizationSuccess", "()V");
			// Called without an argument array, since onSynchronizationSuccess takes no
			// parameters.
			JNIEnv.CallVoidMethod  (Handle, id_onSynchronizationSuccess);
		}

	}

}
