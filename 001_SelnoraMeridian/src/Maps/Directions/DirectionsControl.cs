/*
 * Managed peer for a Java FrameLayout subclass, together with the listener interface that Java
 * uses to report direction steps. The view itself can only wrap an existing Java reference. The
 * nested interface names an invoker type in its attribute, and its method names the handler Java
 * calls into when a managed class implements the listener.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps.Directions {

	[global::Android.Runtime.Register ("com/sysanex/meridian/maps/directions/DirectionsControl", DoNotGenerateAcw=true)]
	public class DirectionsControl : global::Android.Widget.FrameLayout {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/directions/DirectionsControl", typeof (DirectionsControl));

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

		protected DirectionsControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.maps.directions']/class[@name='DirectionsControl']/interface[@name='DirectionsControl.DirectionsControlListener']"
		[Register ("com/sysanex/meridian/maps/directions/DirectionsControl$DirectionsControlListener", "", "Selnora.Meridian.Maps.Directions.DirectionsControl/IDirectionsControlListenerInvoker")]
		public partial interface IDirectionsControlListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// Receives the new step as an int index (signature (I)V); the handler named here
			/// routes Java's call to a managed implementation.
			/// </summary>
			[Register ("onDirectionsStepChanged", "(I)V", "GetOnDirectionsStepChanged_IHandler:Selnora.Meridian.Maps.Directions.DirectionsControl/IDirectionsControlListenerInvoker, Selnora.Meridian")]
			void OnDirectionsStepChanged (int index);
		}
	}
}
