/*
 * Lets managed code call a Java object that implements the LocationProvider interface. Its one
 * forwarded member, the type getter, calls the Java getType method through the shared peer-members
 * table and wraps the returned reference as a managed ProviderType. Instances only wrap an
 * existing JNI handle and never create a Java object.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Location {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.location']/interface[@name='LocationProvider']"
	[global::Android.Runtime.Register ("com/sysanex/meridian/location/LocationProvider", DoNotGenerateAcw=true)]
	internal class LocationProviderInvoker : global::Selnora.Meridian.Location.LocationProvider {

		/// <summary>
		/// Shared by all instances: it resolves the Java interface and caches its method lookups,
		/// and both JniPeerMembers and ThresholdType return data from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/location/LocationProvider", typeof (LocationProviderInvoker));

		public LocationProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/interface[@name='LocationProvider']/method[@name='getType' and count(parameter)=0]"
		public override unsafe global::Selnora.Meridian.Location.LocationProvider.ProviderType Type {
			[Register ("getType", "()Lcom/sysanex/meridian/location/LocationProvider$ProviderType;", "GetGetTypeHandler")] get {
				const string __id = "getType.()Lcom/sysanex/meridian/location/LocationProvider$ProviderType;";
				// The abstract-method call dispatches to whichever Java class implements the
				// interface, and TransferLocalRef hands the returned local reference to the
				// wrapper, which then releases it.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider.ProviderType> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
