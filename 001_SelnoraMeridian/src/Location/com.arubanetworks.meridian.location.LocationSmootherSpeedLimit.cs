/*
 * Wraps a Java speed-limit smoother class for C#: an instance either adopts an existing Java
 * reference through the protected constructor or creates a new Java object from a
 * ClientLocationData wrapper. Creation passes the data's JNI handle to the Java constructor
 * through the shared member table.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Location {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='LocationSmootherSpeedLimit']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/location/LocationSmootherSpeedLimit", DoNotGenerateAcw=true)]
	public partial class LocationSmootherSpeedLimit : global::Java.Lang.Object {


		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/location/LocationSmootherSpeedLimit", typeof (global::Selnora.Meridian.Location.LocationSmootherSpeedLimit));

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
		/// Wraps an existing Java reference, taking ownership or not as transfer says.
		/// </summary>
		protected LocationSmootherSpeedLimit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='LocationSmootherSpeedLimit']/constructor[@name='LocationSmootherSpeedLimit' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.location.ClientLocationData']]"
		[Register (".ctor", "(Lcom/arubanetworks/meridian/location/ClientLocationData;)V", "")]
		public unsafe LocationSmootherSpeedLimit (global::Selnora.Meridian.Location.ClientLocationData data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java object exists for this wrapper, so a second one is
			// not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null data argument becomes a Java null.
				__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				// Passes this object's runtime type, so the create call can pick the Java class
				// for a managed subclass.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/arubanetworks/meridian/location/ClientLocationData;)V", ((object) this).GetType (), __args);
				// The wrapper takes over the new local reference before the Java constructor runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/arubanetworks/meridian/location/ClientLocationData;)V", this, __args);
			} finally {
				// Keeps data reachable until the Java constructor has used its handle.
				GC.KeepAlive (data);
			}
		}
	}
}
