/*
 * Exposes a Java enum of transport types to managed code through the ACCESSIBLE and WALKING
 * constants and the Java static methods valueOf and values. The class is sealed and has no
 * callback handlers, so every call flows from managed code into Java through the shared _members
 * table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps.Directions
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='TransportType']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/directions/TransportType", DoNotGenerateAcw=true)]
	public sealed partial class TransportType : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='TransportType']/field[@name='ACCESSIBLE']"
		[Register ("ACCESSIBLE")]
		public static global::Selnora.Meridian.Maps.Directions.TransportType Accessible {
			get {
				// Each access reads the Java static field again; GetObject maps the returned
				// reference to a managed wrapper and takes over the local reference.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.TransportType> (_members.StaticFields.GetObjectValue ("ACCESSIBLE.Lcom/arubanetworks/meridian/maps/directions/TransportType;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='TransportType']/field[@name='WALKING']"
		[Register ("WALKING")]
		public static global::Selnora.Meridian.Maps.Directions.TransportType Walking {
			get {
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.TransportType> (_members.StaticFields.GetObjectValue ("WALKING.Lcom/arubanetworks/meridian/maps/directions/TransportType;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, so code outside this assembly cannot create enum values; instances come only
		/// from wrapping Java references.
		/// </summary>
		internal TransportType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='TransportType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/arubanetworks/meridian/maps/directions/TransportType;", "")]
		public static unsafe global::Selnora.Meridian.Maps.Directions.TransportType? ValueOf (string? name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/arubanetworks/meridian/maps/directions/TransportType;";
			// The name is copied into a Java string local reference, and the finally block deletes
			// it even when valueOf throws, which Java does for a name that matches no constant.
			var native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.TransportType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='TransportType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/arubanetworks/meridian/maps/directions/TransportType;", "")]
		public static unsafe global::Selnora.Meridian.Maps.Directions.TransportType [] Values ()
		{
			const string __id = "values.()[Lcom/arubanetworks/meridian/maps/directions/TransportType;";
			
			// Java's values() returns a fresh array each call. GetArray wraps each element as a
			// TransportType and frees the array's local reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Selnora.Meridian.Maps.Directions.TransportType[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Selnora.Meridian.Maps.Directions.TransportType));
		}

		/// <summary>
		/// Per-class table of the Java class reference and cached field and method IDs, keyed by
		/// the strings used above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/directions/TransportType", typeof (TransportType));
	}
}
