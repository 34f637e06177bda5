/*
 * Binds the Java class com/sysanex/meridian/TrackingGrpc, chiefly to expose its SERVICE_NAME
 * constant to managed code; the rest is peer plumbing for holding an existing Java instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='TrackingGrpc']"
	[global::Android.Runtime.Register ("com/sysanex/meridian/TrackingGrpc", DoNotGenerateAcw=true)]
	public sealed class TrackingGrpc : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian']/class[@name='TrackingGrpc']/field[@name='SERVICE_NAME']"
		[Register ("SERVICE_NAME")]
		public const string ServiceName = (string) "track.Tracking";

		/// <summary>
		/// ServiceName above is a C# const, so its value is copied into callers at build time and
		/// is not read from Java at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/TrackingGrpc", typeof (TrackingGrpc));

		internal static IntPtr class_ref {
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
		/// Wraps a handle already obtained from Java; there is no public constructor.
		/// </summary>
		internal TrackingGrpc (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
