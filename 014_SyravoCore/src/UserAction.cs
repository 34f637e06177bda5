/*
 * Managed peer for the Java class syravo/core/UserAction, with only the binding plumbing and no
 * members of its own. The static _members table is built once per type and feeds class_ref,
 * JniPeerMembers, ThresholdClass and ThresholdType. The protected handle constructor lets the
 * runtime, or a subclass, wrap a Java instance that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Core
{
    [global::Android.Runtime.Register ("syravo/core/UserAction", DoNotGenerateAcw=true)]
    public class UserAction : global::Java.Lang.Object {
        static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/core/UserAction", typeof (UserAction));

        internal static new IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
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

        protected UserAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}
