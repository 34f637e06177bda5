/*
 * Wraps a Java enum so managed code can read its constants, parse a name and list all its values.
 * Each static property caches the JNI field ID of its constant in a static IntPtr on its first
 * read. On every read it then fetches the Java enum object and gets a managed wrapper for it. All
 * Java access goes through the shared _members descriptor, which holds the class reference.
 * ValueOf and Values call the enum's static Java methods through it.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Galraria.Nao
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galraria.naosdk.api.external']/enum[@name='TNAOWAKEUP_REGISTER_STATUS']"
	[Register("com/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS", DoNotGenerateAcw=true)]
	public sealed class NAOWakeupRegisterStatus : Java.Lang.Enum {


		/// <summary>
		/// Zero means the field ID has not been looked up yet. Once set, it is reused for every
		/// later read.
		/// </summary>
		static IntPtr REGISTERED_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galraria.naosdk.api.external']/enum[@name='TNAOWAKEUP_REGISTER_STATUS']/field[@name='REGISTERED']"
		[Register ("REGISTERED")]
		public static Galraria.Nao.NAOWakeupRegisterStatus Registered {
			get {
				// The lookup uses the field name and its JNI type signature, and both must match
				// the Java enum exactly.
				if (REGISTERED_jfieldId == IntPtr.Zero)
					REGISTERED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REGISTERED", "Lcom/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS;");
				// GetStaticObjectField returns a new local reference. TransferLocalRef hands it to
				// GetObject, which takes over releasing it, so no DeleteLocalRef is needed here.
				return Java.Lang.Object.GetObject<Galraria.Nao.NAOWakeupRegisterStatus>(JNIEnv.GetStaticObjectField (class_ref, REGISTERED_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr REGISTERED_GEOFENCES_EVENTS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galraria.naosdk.api.external']/enum[@name='TNAOWAKEUP_REGISTER_STATUS']/field[@name='REGISTERED_GEOFENCES_EVENTS']"
		[Register ("REGISTERED_GEOFENCES_EVENTS")]
		public static Galraria.Nao.NAOWakeupRegisterStatus RegisteredGeofencesEvents {
			get {
				if (REGISTERED_GEOFENCES_EVENTS_jfieldId == IntPtr.Zero)
					REGISTERED_GEOFENCES_EVENTS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REGISTERED_GEOFENCES_EVENTS", "Lcom/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS;");
				// Only the field ID is cached. The enum object is fetched and wrapped again on
				// every read.
				return Java.Lang.Object.GetObject<Galraria.Nao.NAOWakeupRegisterStatus>(JNIEnv.GetStaticObjectField (class_ref, REGISTERED_GEOFENCES_EVENTS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr REGISTERED_SITES_EVENTS_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galraria.naosdk.api.external']/enum[@name='TNAOWAKEUP_REGISTER_STATUS']/field[@name='REGISTERED_SITES_EVENTS']"
		[Register ("REGISTERED_SITES_EVENTS")]
		public static Galraria.Nao.NAOWakeupRegisterStatus RegisteredSitesEvents {
			get {
				// Same lazy lookup as Registered, with this constant's own name and cache slot.
				if (REGISTERED_SITES_EVENTS_jfieldId == IntPtr.Zero)
					REGISTERED_SITES_EVENTS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REGISTERED_SITES_EVENTS", "Lcom/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS;");
				return Java.Lang.Object.GetObject<Galraria.Nao.NAOWakeupRegisterStatus>(JNIEnv.GetStaticObjectField (class_ref, REGISTERED_SITES_EVENTS_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr REGISTER_ERROR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galraria.naosdk.api.external']/enum[@name='TNAOWAKEUP_REGISTER_STATUS']/field[@name='REGISTER_ERROR']"
		[Register ("REGISTER_ERROR")]
		public static Galraria.Nao.NAOWakeupRegisterStatus RegisterError {
			get {
				// The signature string is the same for every constant, because each field has the
				// enum's own type.
				if (REGISTER_ERROR_jfieldId == IntPtr.Zero)
					REGISTER_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REGISTER_ERROR", "Lcom/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS;");
				return Java.Lang.Object.GetObject<Galraria.Nao.NAOWakeupRegisterStatus>(JNIEnv.GetStaticObjectField (class_ref, REGISTER_ERROR_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr UNKNOWN_ERROR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galraria.naosdk.api.external']/enum[@name='TNAOWAKEUP_REGISTER_STATUS']/field[@name='UNKNOWN_ERROR']"
		[Register ("UNKNOWN_ERROR")]
		public static Galraria.Nao.NAOWakeupRegisterStatus UnknownError {
			get {
				if (UNKNOWN_ERROR_jfieldId == IntPtr.Zero)
					UNKNOWN_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNKNOWN_ERROR", "Lcom/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS;");
				// Every constant, error values included, is a real Java enum object, never null or
				// a numeric code.
				return Java.Lang.Object.GetObject<Galraria.Nao.NAOWakeupRegisterStatus>(JNIEnv.GetStaticObjectField (class_ref, UNKNOWN_ERROR_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr UNREGISTERED_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galraria.naosdk.api.external']/enum[@name='TNAOWAKEUP_REGISTER_STATUS']/field[@name='UNREGISTERED']"
		[Register ("UNREGISTERED")]
		public static Galraria.Nao.NAOWakeupRegisterStatus Unregistered {
			get {
				if (UNREGISTERED_jfieldId == IntPtr.Zero)
					UNREGISTERED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNREGISTERED", "Lcom/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS;");
				return Java.Lang.Object.GetObject<Galraria.Nao.NAOWakeupRegisterStatus>(JNIEnv.GetStaticObjectField (class_ref, UNREGISTERED_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr UNREGISTER_ERROR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galraria.naosdk.api.external']/enum[@name='TNAOWAKEUP_REGISTER_STATUS']/field[@name='UNREGISTER_ERROR']"
		[Register ("UNREGISTER_ERROR")]
		public static Galraria.Nao.NAOWakeupRegisterStatus UnregisterError {
			get {
				if (UNREGISTER_ERROR_jfieldId == IntPtr.Zero)
					UNREGISTER_ERROR_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNREGISTER_ERROR", "Lcom/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS;");
				return Java.Lang.Object.GetObject<Galraria.Nao.NAOWakeupRegisterStatus>(JNIEnv.GetStaticObjectField (class_ref, UNREGISTER_ERROR_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This is the handle of the Java class, taken from _members. Every field lookup above uses
		/// it. The new modifier hides the base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			// Returning this type's descriptor makes base-class JNI calls resolve against this
			// enum's Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Both thresholds report this type's own Java class and managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this when wrapping an existing Java reference, and transfer says who
		/// owns that reference. This is the only constructor and it is internal, so instances only
		/// come from the Java side.
		/// </summary>
		internal NAOWakeupRegisterStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once when the type is initialised. Its Java class name must match the Register
		/// attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS", typeof (NAOWakeupRegisterStatus));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/enum[@name='TNAOWAKEUP_REGISTER_STATUS']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS;", "")]
		public static unsafe Galraria.Nao.NAOWakeupRegisterStatus ValueOf (string p0)
		{
			// Creates a Java string for the name as a local reference, which the finally block
			// releases.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A single argument slot on the stack holds the string reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The key joins the method name and its JNI signature, and names the static
				// valueOf of this enum's Java class.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS;", __args);
				// The wrapper takes ownership of the returned local reference.
				return Java.Lang.Object.GetObject<Galraria.Nao.NAOWakeupRegisterStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// This runs even when the Java call throws, so the string's local reference is
				// always released.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/enum[@name='TNAOWAKEUP_REGISTER_STATUS']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS;", "")]
		public static unsafe Galraria.Nao.NAOWakeupRegisterStatus[] Values ()
		{
			// Calls the Java values() with a null argument pointer, because it takes no
			// parameters. GetArray then takes the returned array reference and builds a managed
			// array of wrappers, one per constant.
			return (Galraria.Nao.NAOWakeupRegisterStatus[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Galraria.Nao.NAOWakeupRegisterStatus));
		}
	}
}
