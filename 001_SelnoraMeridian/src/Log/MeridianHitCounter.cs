/*
 * Managed peer for a Java class with no bound members beyond the JNI plumbing; it can only wrap an
 * existing Java reference through the protected handle constructor.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Log {

	[global::Android.Runtime.Register ("com/sysanex/meridian/log/MeridianHitCounter", DoNotGenerateAcw=true)]
	public class MeridianHitCounter : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/log/MeridianHitCounter", typeof (MeridianHitCounter));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These overrides tell the base binding which Java class and managed type this peer stands
		/// for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MeridianHitCounter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
