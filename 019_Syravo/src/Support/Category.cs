/*
 * Managed peer for the Java class syravo/support/Category; it is serializable, adds no members and
 * is built only around a JNI handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support {

	[global::Android.Runtime.Register ("syravo/support/Category", DoNotGenerateAcw=true)]
	public class Category : global::Java.Lang.Object, global::Java.IO.ISerializable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/support/Category", typeof (Category));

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
		/// The handle constructor is protected, so instances come only from the runtime wrapping a
		/// Java reference; transfer says whether this peer takes ownership of that handle.
		/// </summary>
		protected Category (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
