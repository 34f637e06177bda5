/*
 * Managed peer for the Java class syravo/support/guide/SearchArticle; it adds no members of its
 * own, only serializability and the links that tie this wrapper to its Java type.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support.Guide {

	[global::Android.Runtime.Register ("syravo/support/guide/SearchArticle", DoNotGenerateAcw=true)]
	public class SearchArticle : global::Java.Lang.Object, global::Java.IO.ISerializable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/support/guide/SearchArticle", typeof (SearchArticle));

		/// <summary>
		/// Hides the base class's class_ref so that this type returns its own JNI class handle.
		/// </summary>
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

		protected SearchArticle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
