/*
 * Managed wrapper for the Java class syravo/core/PageView with no API of its own. Every property
 * returns either the shared _members entry or a value taken from it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Core
{
    [global::Android.Runtime.Register ("syravo/core/PageView", DoNotGenerateAcw=true)]
    public class PageView : global::Java.Lang.Object {
        static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/core/PageView", typeof (PageView));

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

        /// <summary>
        /// The only constructor is protected and takes an existing Java reference, so this type
        /// only wraps references that already exist.
        /// </summary>
        protected PageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
    }
}
