/*
 * Managed view of the abstract Java SyravoCallback, which reports one of two outcomes, onSuccess
 * or onError, and which managed code subclasses. The constructor creates the matching Java object
 * for the runtime type. When Java later calls onSuccess or onError, the static n_ handlers named
 * in each Register attribute turn the raw handles into managed objects and call the override.
 * SyravoCallbackInvoker supplies concrete forwarding for Java-implemented instances.
 */
using System;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Syravo.Service
{
    [global::Android.Runtime.Register("com/syravo/service/SyravoCallback", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParametersAttribute (new string[] { "T" })]
    public abstract class SyravoCallback
        : global::Java.Lang.Object
    {
        // Delegate for onError, created on first request and reused.
        static Delegate cb_onError_Lcom_syravo_service_ErrorResponse_;
        static Delegate GetOnError_Lcom_syravo_service_ErrorResponse_Handler ()
        {
            if (cb_onError_Lcom_syravo_service_ErrorResponse_ == null)
                cb_onError_Lcom_syravo_service_ErrorResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_syravo_service_ErrorResponse_);
            return cb_onError_Lcom_syravo_service_ErrorResponse_;
        }

        // Runs when Java calls onError on a managed subclass. It wraps the error without taking
        // ownership and calls the abstract OnError, so the subclass's override handles it.
        static void n_OnError_Lcom_syravo_service_ErrorResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Syravo.Service.SyravoCallback __this = global::Java.Lang.Object.GetObject<global::Syravo.Service.SyravoCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Syravo.Service.IErrorResponse p0 = global::Java.Lang.Object.GetObject<global::Syravo.Service.IErrorResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnError (p0);
        }

        // Subclasses must implement this. The base class has no Java forwarding to fall back on.
        [global::Android.Runtime.Register ("onError", "(Lcom/syravo/service/ErrorResponse;)V", "GetOnError_Lcom_syravo_service_ErrorResponse_Handler")]
        public abstract void OnError (global::Syravo.Service.IErrorResponse p0);

        // Delegate for onSuccess, lazily created in the same way as the onError one.
        static Delegate cb_onSuccess_Ljava_lang_Object_;
        static Delegate GetOnSuccess_Ljava_lang_Object_Handler ()
        {
            if (cb_onSuccess_Ljava_lang_Object_ == null)
                cb_onSuccess_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Ljava_lang_Object_);
            return cb_onSuccess_Ljava_lang_Object_;
        }

        // Wraps the result as a plain Java.Lang.Object, because the Java signature takes Object.
        static void n_OnSuccess_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Syravo.Service.SyravoCallback __this = global::Java.Lang.Object.GetObject<global::Syravo.Service.SyravoCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.OnSuccess (p0);
        }

        // The T type parameter is erased in the JNI signature, so p0 arrives as Java.Lang.Object
        // and overrides must cast it themselves.
        [global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler")]
        public abstract void OnSuccess (global::Java.Lang.Object p0);

        // The new modifier hides the inherited member, so each class in the hierarchy resolves its
        // own Java class.
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get {
                return _members;
            }
        }

        protected override IntPtr ThresholdClass {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        protected override global::System.Type ThresholdType {
            get {
                return _members.ManagedPeerType;
            }
        }

        // Wraps an existing Java object. Subclasses and SyravoCallbackInvoker chain to this
        // constructor.
        protected SyravoCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe SyravoCallback ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already bound means the Java object exists, so creation is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // The constructor takes no arguments, so null is passed. GetType lets a managed
            // subclass be created as its own Java class.
            var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        // Lookup table keyed on the SyravoCallback Java class name. Every member above resolves
        // through it.
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravo/service/SyravoCallback", typeof (SyravoCallback));
    }
}
