/*
 * Wraps the Java SafeSyravoCallback, a SyravoCallback subclass that is built around another
 * SyravoCallback and adds cancel. Instances come from the constructor or from the static From
 * factory, and both pass the inner callback's handle to Java. Cancel, OnError and OnSuccess
 * forward to Java by signature, while the static n_ handlers send Java calls on managed subclasses
 * back to the overrides. Every lookup goes through this class's own _members table, which hides
 * the base class's.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Service
{
    [global::Android.Runtime.Register("com/syravo/service/SafeSyravoCallback", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParametersAttribute (new string[] { "T" })]
    public class SafeSyravoCallback
        : global::Syravo.Service.SyravoCallback
    {
        // The new modifier hides SyravoCallback.class_ref, so this class resolves its own Java
        // class rather than the base class.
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

        // Wraps an existing Java object without creating one. The transfer value decides whether
        // the reference is taken over.
        protected SafeSyravoCallback (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer) {}

        [global::Android.Runtime.Register (".ctor", "(Lcom/syravo/service/SyravoCallback;)V", "")]
        public unsafe SafeSyravoCallback (global::Syravo.Service.SyravoCallback callback)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already bound means the Java object exists, so no second instance
            // is created.
            if (Handle != IntPtr.Zero) {
                return;
            }

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
            // Passes the runtime type, so a managed subclass is created as its own Java class
            // rather than as SafeSyravoCallback. SetHandle then binds the object before
            // FinishCreateInstance runs the Java constructor.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syravo/service/SyravoCallback;)V", ((object) this).GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/syravo/service/SyravoCallback;)V", this, __args);
            GC.KeepAlive (callback);
        }

        // Delegate for cancel, created on first request and reused. The handler name is referenced
        // from the Register attribute on Cancel.
        static Delegate cb_cancel;
        static Delegate GetCancelHandler ()
        {
            if (cb_cancel == null)
                cb_cancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Cancel);
            return cb_cancel;
        }

        // Runs when Java calls cancel on a managed subclass and dispatches to the virtual Cancel,
        // so any override runs.
        static void n_Cancel (IntPtr jnienv, IntPtr native__this)
        {
            global::Syravo.Service.SafeSyravoCallback __this = global::Java.Lang.Object.GetObject<global::Syravo.Service.SafeSyravoCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Cancel ();
        }

        [global::Android.Runtime.Register ("cancel", "()V", "GetCancelHandler")]
        public virtual unsafe void Cancel ()
        {
            // Passes null arguments because cancel takes none. A managed subclass gets a
            // non-virtual call, so base.Cancel reaches Java.
            _members.InstanceMethods.InvokeVirtualVoidMethod ("cancel.()V", this, null);
        }

        [global::Android.Runtime.Register ("from", "(Lcom/syravo/service/SyravoCallback;)Lcom/syravo/service/SafeSyravoCallback;", "")]
        [global::Java.Interop.JavaTypeParametersAttribute (new string[] { "T" })]
        public static unsafe global::Syravo.Service.SafeSyravoCallback From (global::Syravo.Service.SyravoCallback callback)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
            // Calls the static Java factory. GetObject adopts the returned local reference and
            // reuses an existing wrapper if one is already bound to that Java object.
            var __rm = _members.StaticMethods.InvokeObjectMethod ("from.(Lcom/syravo/service/SyravoCallback;)Lcom/syravo/service/SafeSyravoCallback;", __args);
            var __retval = global::Java.Lang.Object.GetObject<global::Syravo.Service.SafeSyravoCallback>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            // Keeps the inner callback reachable until the static call has used its handle.
            GC.KeepAlive (callback);
            return __retval;
        }

        // Delegate for onError. It shares its field name with the base class's field, but each
        // class keeps its own copy.
        static Delegate cb_onError_Lcom_syravo_service_ErrorResponse_;
        static Delegate GetOnError_Lcom_syravo_service_ErrorResponse_Handler ()
        {
            if (cb_onError_Lcom_syravo_service_ErrorResponse_ == null)
                cb_onError_Lcom_syravo_service_ErrorResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_syravo_service_ErrorResponse_);
            return cb_onError_Lcom_syravo_service_ErrorResponse_;
        }

        // Routes a Java onError call on a managed subclass to the OnError override. The error
        // wrapper does not take ownership of the reference.
        static void n_OnError_Lcom_syravo_service_ErrorResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_error)
        {
            global::Syravo.Service.SafeSyravoCallback __this = global::Java.Lang.Object.GetObject<global::Syravo.Service.SafeSyravoCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Syravo.Service.IErrorResponse error = global::Java.Lang.Object.GetObject<global::Syravo.Service.IErrorResponse> (native_error, JniHandleOwnership.DoNotTransfer);
            __this.OnError (error);
        }

        // Although it overrides the abstract base method, this override calls into Java, so a
        // SafeSyravoCallback used from managed code runs the Java implementation.
        [global::Android.Runtime.Register ("onError", "(Lcom/syravo/service/ErrorResponse;)V", "GetOnError_Lcom_syravo_service_ErrorResponse_Handler")]
        public override unsafe void OnError (global::Syravo.Service.IErrorResponse error)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((error == null) ? IntPtr.Zero : ((global::Java.Lang.Object) error).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("onError.(Lcom/syravo/service/ErrorResponse;)V", this, __args);
            GC.KeepAlive (error);
        }

        static Delegate cb_onSuccess_Ljava_lang_Object_;
        static Delegate GetOnSuccess_Ljava_lang_Object_Handler ()
        {
            if (cb_onSuccess_Ljava_lang_Object_ == null)
                cb_onSuccess_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSuccess_Ljava_lang_Object_);
            return cb_onSuccess_Ljava_lang_Object_;
        }

        static void n_OnSuccess_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
        {
            global::Syravo.Service.SafeSyravoCallback __this = global::Java.Lang.Object.GetObject<global::Syravo.Service.SafeSyravoCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.Object result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_result, JniHandleOwnership.DoNotTransfer);
            __this.OnSuccess (result);
        }

        // The result is any Java.Lang.Object, so ToLocalJniHandle makes a fresh local reference
        // for it. The finally block frees that reference even when the Java call throws.
        [global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler")]
        public override unsafe void OnSuccess (global::Java.Lang.Object result)
        {
            IntPtr native_result = JNIEnv.ToLocalJniHandle (result);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_result);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("onSuccess.(Ljava/lang/Object;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_result);
                GC.KeepAlive (result);
            }
        }

        // Lookup table keyed on the SafeSyravoCallback Java class and used by every member above.
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravo/service/SafeSyravoCallback", typeof (SafeSyravoCallback));
    }
}
