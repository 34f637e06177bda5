/*
 * Managed peer for a serializable Java class with no members of its own; it wraps an existing Java
 * reference, tied to its Java class by the shared peer-members table.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps {

	[global::Android.Runtime.Register ("com/sysanex/meridian/maps/MapOptions", DoNotGenerateAcw=true)]
	public class MapOptions : global::Java.Lang.Object, global::Java.IO.ISerializable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/MapOptions", typeof (MapOptions));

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
		/// The only constructor, so managed code cannot create a new Java instance of this type.
		/// </summary>
		protected MapOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
