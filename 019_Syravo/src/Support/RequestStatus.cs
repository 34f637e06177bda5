/*
 * Exposes a Java enum with six constants to managed code over JNI. Every constant property,
 * ValueOf and Values resolve their Java field or method through the shared _members table by JNI
 * name and signature. Each result comes back as a Java local reference, and the TransferLocalRef
 * flag hands that reference to the managed wrapper, which then releases it.
 */
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support
{
    [Register("syravo/support/RequestStatus", DoNotGenerateAcw = true)]
    public sealed class RequestStatus : Java.Lang.Enum
    {
        [Register("Closed")]
        public static RequestStatus Closed => GetObject<RequestStatus>(_members.StaticFields.GetObjectValue("Closed.Lsyravo/support/RequestStatus;").Handle, JniHandleOwnership.TransferLocalRef);

        [Register("Hold")]
        public static RequestStatus Hold => GetObject<RequestStatus>(_members.StaticFields.GetObjectValue("Hold.Lsyravo/support/RequestStatus;").Handle, JniHandleOwnership.TransferLocalRef);

        [Register("New")]
        public static RequestStatus New => GetObject<RequestStatus>(_members.StaticFields.GetObjectValue("New.Lsyravo/support/RequestStatus;").Handle, JniHandleOwnership.TransferLocalRef);

        [Register("Open")]
        public static RequestStatus Open => GetObject<RequestStatus>(_members.StaticFields.GetObjectValue("Open.Lsyravo/support/RequestStatus;").Handle, JniHandleOwnership.TransferLocalRef);

        [Register("Pending")]
        public static RequestStatus Pending => GetObject<RequestStatus>(_members.StaticFields.GetObjectValue("Pending.Lsyravo/support/RequestStatus;").Handle, JniHandleOwnership.TransferLocalRef);

        [Register("Solved")]
        public static RequestStatus Solved => GetObject<RequestStatus>(_members.StaticFields.GetObjectValue("Solved.Lsyravo/support/RequestStatus;").Handle, JniHandleOwnership.TransferLocalRef);

        /// <summary>
        /// Raw JNI handle of the Java class that _members resolved from its JNI name.
        /// </summary>
        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// With ThresholdType, tells the base Java.Lang.Object which Java class and managed type
        /// this binding declares.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java enum constant when a JNI handle has to become a managed
        /// RequestStatus. The transfer value says who owns the handle.
        /// </summary>
        internal RequestStatus(nint handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        [Register("valueOf", "(Ljava/lang/String;)Lsyravo/support/RequestStatus;", "")]
        public static unsafe RequestStatus ValueOf(string name)
        {
            // The managed name becomes a new Java string. This method owns that local reference
            // and deletes it in the finally block, even when valueOf throws.
            var native_name = JNIEnv.NewString(name);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_name);
                // Java's enum valueOf needs an exact, case-sensitive name, so "Open" resolves to a
                // constant but "open" does not.
                var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lsyravo/support/RequestStatus;", __args);
                return global::Java.Lang.Object.GetObject<RequestStatus>(__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_name);
            }
        }

        [Register("values", "()[Lsyravo/support/RequestStatus;", "")]
        public static unsafe RequestStatus[] Values()
        {
            // Each call invokes Java values() and converts the Java array it returns into a
            // managed RequestStatus array, releasing the array's local reference.
            return (RequestStatus[])Android.Runtime.JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lsyravo/support/RequestStatus;", null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof(RequestStatus));
        }

        /// <summary>
        /// Binds this type to its Java class by JNI name. Every constant, ValueOf and Values look
        /// up their Java members through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("syravo/support/RequestStatus", typeof(RequestStatus));
    }
}
