/*
 * Holds an existing Java object of com/sysanex/meridian/trackProto from managed code; beyond peer
 * plumbing it exposes no members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian {
	[global::Android.Runtime.Register ("com/sysanex/meridian/trackProto", DoNotGenerateAcw=true)]
	public sealed class TrackProto : global::Java.Lang.Object {
		/// <summary>
		/// Shared by all instances; the peer properties below read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/trackProto", typeof (TrackProto));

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
		/// Instances only come by wrapping a handle obtained from Java.
		/// </summary>
		internal TrackProto (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
