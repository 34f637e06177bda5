/*
 * Wraps a Java class exposing only the static newInstance(), whose result arrives typed as
 * Java.Lang.Object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Core
{
    [global::Android.Runtime.RegisterAttribute ("syravo/core/SyravoProvidersModule_Proxy", DoNotGenerateAcw=true)]
    public sealed class SyravoProvidersModule_Proxy : global::Java.Lang.Object {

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
        /// Used by the runtime to wrap an existing reference. No public constructor exists, so
        /// managed code uses NewInstance.
        /// </summary>
        internal SyravoProvidersModule_Proxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Every invoke string is looked up against the JNI class named here.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/core/SyravoProvidersModule_Proxy", typeof (SyravoProvidersModule_Proxy));

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='SyravoProvidersModule_Proxy']/method[@name='newInstance' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute ("newInstance", "()Ljava/lang/Object;", "")]
        public static unsafe global::Java.Lang.Object NewInstance ()
        {
            // A static call with no receiver. The local reference returned is handed to GetObject,
            // which frees it, and a Java null gives null. Callers cast with JavaCast.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.StaticMethods.InvokeObjectMethod ("newInstance.()Ljava/lang/Object;", null).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
