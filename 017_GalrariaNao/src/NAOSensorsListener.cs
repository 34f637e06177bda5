/*
 * Connects a Java sensors-listener interface to managed code; its four callbacks are void and take
 * no arguments. Java calls arrive through static delegates created on first request. Their native
 * entries only recover the managed listener from the borrowed receiver handle and call the
 * matching method. Managed calls go through the invoker, which validates the wrapped object, keeps
 * a global reference to its class and caches one method ID per callback.
 */
using System;
using Android.Runtime;


namespace Galraria.Nao
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOSensorsListener']"
	[Register ("com/galraria/naosdk/api/external/NAOSensorsListener", DoNotGenerateAcw=true)]
	public partial interface INAOSensorsListener : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOSensorsListener']/method[@name='requiresBLEOn' and count(parameter)=0]"
		[Register ("requiresBLEOn", "()V", "GetRequiresBLEOnHandler")]
		void RequiresBLEOn ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOSensorsListener']/method[@name='requiresCompassCalibration' and count(parameter)=0]"
		[Register ("requiresCompassCalibration", "()V", "GetRequiresCompassCalibrationHandler")]
		void RequiresCompassCalibration ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOSensorsListener']/method[@name='requiresLocationOn' and count(parameter)=0]"
		[Register ("requiresLocationOn", "()V", "GetRequiresLocationOnHandler")]
		void RequiresLocationOn ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOSensorsListener']/method[@name='requiresWifiOn' and count(parameter)=0]"
		[Register ("requiresWifiOn", "()V", "GetRequiresWifiOnHandler")]
		void RequiresWifiOn ();

	}

	/// <summary>
	/// Invoker for Java objects implementing the sensors listener; since no callback carries
	/// arguments, its methods need neither unsafe code nor local-reference cleanup.
	/// </summary>
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOSensorsListener", DoNotGenerateAcw=true)]
	internal class INAOSensorsListenerInvoker : global::Java.Lang.Object, INAOSensorsListener {
		/// <summary>
		/// Peer metadata for the sensors-listener Java type, shared by every invoker of this class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/NAOSensorsListener", typeof (INAOSensorsListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// deleted in Dispose; all four method IDs are resolved on it.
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

		public static INAOSensorsListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<INAOSensorsListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Rejects handles whose object is not an instance of the interface, reporting the
			// object's actual Java class name in the exception.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.galraria.naosdk.api.external.NAOSensorsListener"));
			return handle;
		}

		/// <summary>
		/// Zeroing after the delete makes a repeated Dispose skip DeleteGlobalRef.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public INAOSensorsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class is fetched as a local reference, promoted to a global one so it outlives
			// this native frame, and the local one is then freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for requiresBLEOn, handed out by the connector named in the Register
		/// attribute and reused thereafter.
		/// </summary>
		static Delegate cb_requiresBLEOn;
#pragma warning disable 0169
		static Delegate GetRequiresBLEOnHandler ()
		{
			if (cb_requiresBLEOn == null)
				cb_requiresBLEOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequiresBLEOn);
			return cb_requiresBLEOn;
		}

		/// <summary>
		/// The native entry receives only the environment and receiver handles; the receiver is
		/// borrowed and resolved to the managed listener before the call.
		/// </summary>
		static void n_RequiresBLEOn (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Galraria.Nao.INAOSensorsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequiresBLEOn ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Stays zero until the first managed call looks up requiresBLEOn on the object's class.
		/// </summary>
		IntPtr id_requiresBLEOn;
		public void RequiresBLEOn ()
		{
			if (id_requiresBLEOn == IntPtr.Zero)
				id_requiresBLEOn = JNIEnv.GetMethodID (class_ref, "requiresBLEOn", "()V");
			// With no arguments, CallVoidMethod is invoked without a JValue array.
			JNIEnv.CallVoidMethod  (Handle, id_requiresBLEOn);
		}

		/// <summary>
		/// Same structure as requiresBLEOn: a static delegate for calls from Java and a
		/// per-instance method ID for calls to Java.
		/// </summary>
		static Delegate cb_requiresCompassCalibration;
#pragma warning disable 0169
		static Delegate GetRequiresCompassCalibrationHandler ()
		{
			if (cb_requiresCompassCalibration == null)
				cb_requiresCompassCalibration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequiresCompassCalibration);
			return cb_requiresCompassCalibration;
		}

		static void n_RequiresCompassCalibration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Galraria.Nao.INAOSensorsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequiresCompassCalibration ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the requiresCompassCalibration method ID, filled on first use.
		/// </summary>
		IntPtr id_requiresCompassCalibration;
		public void RequiresCompassCalibration ()
		{
			if (id_requiresCompassCalibration == IntPtr.Zero)
				id_requiresCompassCalibration = JNIEnv.GetMethodID (class_ref, "requiresCompassCalibration", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_requiresCompassCalibration);
		}

		/// <summary>
		/// requiresLocationOn is bound the same way as the other parameterless callbacks.
		/// </summary>
		static Delegate cb_requiresLocationOn;
#pragma warning disable 0169
		static Delegate GetRequiresLocationOnHandler ()
		{
			if (cb_requiresLocationOn == null)
				cb_requiresLocationOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequiresLocationOn);
			return cb_requiresLocationOn;
		}

		static void n_RequiresLocationOn (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Galraria.Nao.INAOSensorsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequiresLocationOn ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the requiresLocationOn method ID, filled on first use.
		/// </summary>
		IntPtr id_requiresLocationOn;
		public void RequiresLocationOn ()
		{
			if (id_requiresLocationOn == IntPtr.Zero)
				id_requiresLocationOn = JNIEnv.GetMethodID (class_ref, "requiresLocationOn", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_requiresLocationOn);
		}

		/// <summary>
		/// requiresWifiOn is the last parameterless callback and is bound the same way.
		/// </summary>
		static Delegate cb_requiresWifiOn;
#pragma warning disable 0169
		static Delegate GetRequiresWifiOnHandler ()
		{
			if (cb_requiresWifiOn == null)
				cb_requiresWifiOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RequiresWifiOn);
			return cb_requiresWifiOn;
		}

		static void n_RequiresWifiOn (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Galraria.Nao.INAOSensorsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequiresWifiOn ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the requiresWifiOn method ID, filled on first use.
		/// </summary>
		IntPtr id_requiresWifiOn;
		public void RequiresWifiOn ()
		{
			if (id_requiresWifiOn == IntPtr.Zero)
				id_requiresWifiOn = JNIEnv.GetMethodID (class_ref, "requiresWifiOn", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_requiresWifiOn);
		}

	}

}
