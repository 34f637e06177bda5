/*
 * Managed peer for a Java FrameLayout callout view that wraps an existing Java reference, and a
 * listener interface whose one method Java calls when the callout is clicked. The attributes name
 * the invoker type and handler that connect Java and managed implementations of the listener.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps {

	[global::Android.Runtime.Register ("com/sysanex/meridian/maps/MapCallout", DoNotGenerateAcw=true)]
	public class MapCallout : global::Android.Widget.FrameLayout {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/MapCallout", typeof (MapCallout));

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

		protected MapCallout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapCallout']/interface[@name='MapCallout.MapCalloutListener']"
		[Register ("com/sysanex/meridian/maps/MapCallout$MapCalloutListener", "", "Selnora.Meridian.Maps.MapCallout/IMapCalloutListenerInvoker")]
		public partial interface IMapCalloutListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

			/// <summary>
			/// The signature ()V carries no data, so a listener learns only that a click happened,
			/// not where.
			/// </summary>
			[Register ("onCalloutClicked", "()V", "GetOnCalloutClickedHandler:Selnora.Meridian.Maps.MapCallout/IMapCalloutListenerInvoker, Selnora.Meridian")]
			void OnCalloutClicked ();
		}
	}
}
