/*
 * Wraps an existing Java ViewPager subclass for managed code. The managed side adds only the two
 * constructors, which create the Java object through JNI; all other behavior comes from ViewPager.
 */
using System;
using Android.Runtime;
using AndroidX.ViewPager.Widget;
using Java.Interop;

namespace Selnora.Meridian.Maps.Directions;

[Register("com/sysanex/meridian/maps/directions/DirectionsStepPager", DoNotGenerateAcw = true)]

public class DirectionsStepPager : ViewPager
{
        /// <summary>
        /// Hides ViewPager's class_ref so JNI lookups use this Java class.
        /// </summary>
        internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        static readonly global::Java.Interop.JniPeerMembers _members =
            new XAPeerMembers ("com/sysanex/meridian/maps/directions/DirectionsStepPager", typeof (DirectionsStepPager));

        /// <summary>
        /// Routes method lookups and virtual dispatch through this class's member table rather than
        /// ViewPager's.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;
        protected override Type ThresholdType => _members.ManagedPeerType;

        protected DirectionsStepPager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

        /// <summary>
        /// Constructs the viewpager.
        /// </summary>
        [Register (".ctor", "(Landroid/content/Context;)V", "")]
        public unsafe DirectionsStepPager (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Already set when a Java object is attached to this peer, so creation is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // The same argument array goes to both calls. Start allocates the Java object for
            // GetType(), and Finish runs the (Context) constructor on it with these arguments.
            var __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
            // Keeps the context wrapper alive until both JNI calls have used its handle.
            global::System.GC.KeepAlive (context);
        }

        /// <summary>
        /// Constructs the viewpager.
        /// </summary>
        [Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
        public unsafe DirectionsStepPager (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Length 2 matches the (Context, AttributeSet) signature. A null attrs is passed to
            // Java as null.
            var __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
            global::System.GC.KeepAlive (context);
            global::System.GC.KeepAlive (attrs);
        }

}
