/*
 * Exposes a Java transaction object to C# by forwarding each property and method over JNI, along
 * with a chained Builder that sets animation, duration, listener and kind before build() returns
 * the Transaction. Outbound calls go through static JniPeerMembers tables, looked up by
 * "name.signature" strings. Inbound calls from Java arrive at static n_ callbacks, whose delegates
 * are created once by the handler getters named in each Register attribute. The listener contract
 * appears three ways: the IListener interface, an invoker that lets C# call a Java listener, and a
 * Java peer that raises .NET EventHandlers. The nested Type enum reads its constants, valueOf and
 * values from Java statics.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Object = Java.Lang.Object;

namespace Selnora.Meridian.Maps
{
    /// <summary>
    /// DoNotGenerateAcw means no Java callable wrapper is produced for this class, because the Java
    /// class it binds already exists.
    /// </summary>
    [Register("com/sysanex/meridian/maps/Transaction", DoNotGenerateAcw = true)]
    public class Transaction : Object
    {
        /// <summary>
        /// Handle of the Java class held by the shared _members table, so every access returns the
        /// same reference and nothing needs to free it.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        public override JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// ThresholdClass and ThresholdType let InvokeVirtual calls choose their dispatch. On a
        /// plain wrapper the Java method is called virtually. On a managed subclass it is called
        /// non-virtually, so a C# override that calls base reaches the Java code instead of looping
        /// back through its own n_ callback.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// System.Type is written out because inside Transaction the bare name Type resolves to the
        /// nested enum class declared below.
        /// </summary>
        protected override System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes over and later frees the given reference.
        /// </summary>
        protected Transaction(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        /// <summary>
        /// Cached callback delegate, filled on first use by the handler getter below and then
        /// reused for every registration of getAnimationDuration.
        /// </summary>
        static Delegate cb_getAnimationDuration;

#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute on AnimationDuration, so the runtime calls this when a
        /// managed subclass overrides the property and Java needs a native entry point. Wrapping
        /// with JNINativeWrapper makes a managed exception thrown in the callback get passed back
        /// to the Java side rather than escaping.
        /// </summary>
        static Delegate GetGetAnimationDurationHandler()
        {
            if (cb_getAnimationDuration == null)
                cb_getAnimationDuration = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetAnimationDuration);
            return cb_getAnimationDuration;
        }

        /// <summary>
        /// Entry point from Java: resolves native__this to its managed peer and reads the possibly
        /// overridden property. DoNotTransfer is used because the local reference belongs to the
        /// JNI caller.
        /// </summary>
        static long n_GetAnimationDuration(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<Transaction>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).AnimationDuration;
        }
#pragma warning restore 0169

        public virtual unsafe long AnimationDuration
        {
            [Register("getAnimationDuration", "()J", "GetGetAnimationDurationHandler")]
            get
            {
                // The id is the Java name, a dot, then the JNI signature; "()J" means no arguments
                // and a Java long return, which maps to C# long.
                const string __id = "getAnimationDuration.()J";

                // Passing null for the arguments is allowed because the signature takes none.
                return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
            }
        }

        static Delegate cb_getId;

#pragma warning disable 0169
        static Delegate GetGetIdHandler()
        {
            if (cb_getId == null)
                cb_getId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetId);
            return cb_getId;
        }

        static long n_GetId(IntPtr jnienv, IntPtr native__this)
        {
            return GetObject<Transaction>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Id;
        }
#pragma warning restore 0169

        public virtual unsafe long Id
        {
            [Register("getId", "()J", "GetGetIdHandler")]
            get
            {
                // Same pattern as AnimationDuration: "()J" selects the Int64 invoke and no
                // argument block.
                const string __id = "getId.()J";

                return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
            }
        }

        static Delegate cb_isAnimated;

#pragma warning disable 0169
        static Delegate GetIsAnimatedHandler()
        {
            if (cb_isAnimated == null)
                cb_isAnimated = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsAnimated);
            return cb_isAnimated;
        }

        static bool n_IsAnimated(IntPtr jnienv, IntPtr native__this)
        {
            // Reads the virtual IsAnimated, so a C# override answers Java's isAnimated() call.
            return GetObject<Transaction>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsAnimated;
        }
#pragma warning restore 0169

        public virtual unsafe bool IsAnimated
        {
            [Register("isAnimated", "()Z", "GetIsAnimatedHandler")]
            get
            {
                // "()Z" is a Java boolean return, which is why the Boolean invoke variant is used
                // below.
                const string __id = "isAnimated.()Z";

                return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
            }
        }

        static Delegate cb_getListener;

#pragma warning disable 0169
        static Delegate GetGetListenerHandler()
        {
            if (cb_getListener == null)
                cb_getListener = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetListener);
            return cb_getListener;
        }

        static IntPtr n_GetListener(IntPtr jnienv, IntPtr native__this)
        {
            // ToLocalJniHandle makes a new local reference for the returned listener, which Java
            // then owns; the managed wrapper keeps its own reference.
            return JNIEnv.ToLocalJniHandle(GetObject<Transaction>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Listener);
        }
#pragma warning restore 0169

        /// <summary>
        /// When the Java listener has no managed peer, GetObject builds an IListenerInvoker for it,
        /// as named in the Register attribute on IListener.
        /// </summary>
        public virtual unsafe IListener Listener
        {
            [Register("getListener", "()Lcom/sysanex/meridian/maps/Transaction$Listener;", "GetGetListenerHandler")]
            get
            {
                const string __id = "getListener.()Lcom/sysanex/meridian/maps/Transaction$Listener;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // TransferLocalRef hands the local reference from the call result to the wrapper,
                // which frees it, so the caller must not delete __rm itself.
                return GetObject<IListener>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate cb_getType;

#pragma warning disable 0169
        static Delegate GetGetTypeHandler()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetType);
            return cb_getType;
        }

        static IntPtr n_GetType(IntPtr jnienv, IntPtr native__this)
        {
            // Calls this class's GetType, which returns Transaction.Type and hides object.GetType
            // on a Transaction reference; System.Object.GetType is only reached through a cast.
            return JNIEnv.ToLocalJniHandle(GetObject<Transaction>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetType());
        }
#pragma warning restore 0169

        /// <summary>
        /// Binds Java getType(); its result is the nested Type enum, not System.Type.
        /// </summary>
        [Register("getType", "()Lcom/sysanex/meridian/maps/Transaction$Type;", "GetGetTypeHandler")]
        public virtual unsafe Type GetType()
        {
            const string __id = "getType.()Lcom/sysanex/meridian/maps/Transaction$Type;";

            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            return GetObject<Type>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// One table per class, built from the Java class name and this managed type; every
        /// outbound member lookup in Transaction goes through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/sysanex/meridian/maps/Transaction", typeof(Transaction));

        /// <summary>
        /// Fluent builder: each setter calls the Java setter and wraps the Builder that Java
        /// returns, so calls can be chained before Build.
        /// </summary>
        [Register("com/sysanex/meridian/maps/Transaction$Builder", DoNotGenerateAcw = true)]
        public class Builder : Object
        {
            /// <summary>
            /// Builder has its own table, separate from Transaction's, because its ids resolve
            /// against the nested Java Builder class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/sysanex/meridian/maps/Transaction$Builder", typeof(Builder));

            public override JniPeerMembers JniPeerMembers => _members;

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Activation constructor for wrapping an existing Java Builder, such as the one each
            /// setter returns.
            /// </summary>
            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {

            }

            /// <summary>
            /// Public constructor that creates a new Java Builder through its no-argument
            /// constructor "()V".
            /// </summary>
            [Register(".ctor", "()V", "")]
            public unsafe Builder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // A non-zero Handle at this point means a Java object is already bound, so a
                // second Java instance is not created.
                if (Handle != IntPtr.Zero)
                    return;

                // GetType() here is System.Object.GetType, because Builder's lookup does not find
                // Transaction.GetType. Passing the runtime type lets a managed subclass be created
                // as its matching Java type.
                var __r = _members.InstanceMethods.StartCreateInstance(@"()V", GetType(), null);
                // Binds the new reference to this wrapper before FinishCreateInstance, so the
                // instance already has its handle when construction completes.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(@"()V", this, null);
            }

            static Delegate cb_getSize;

#pragma warning disable 0169
            static Delegate GetGetSizeHandler()
            {
                if (cb_getSize == null)
                    cb_getSize = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetSize);
                return cb_getSize;
            }

            /// <summary>
            /// Lets Java reach a C# override of Size; same shape as the Transaction callbacks.
            /// </summary>
            static long n_GetSize(IntPtr jnienv, IntPtr native__this)
            {
                return GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Size;
            }
#pragma warning restore 0169

            /// <summary>
            /// Read-only here: the Java getter "()J" returns a long, and no setter is bound in this
            /// class.
            /// </summary>
            public virtual unsafe long Size
            {
                [Register("getSize", "()J", "GetGetSizeHandler")]
                get
                {
                    const string __id = "getSize.()J";

                    return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                }
            }

            static Delegate cb_build;

#pragma warning disable 0169
            static Delegate GetBuildHandler()
            {
                if (cb_build == null)
                    cb_build = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_Build);
                return cb_build;
            }

            /// <summary>
            /// Java receives a fresh local reference to whichever Transaction the managed Build
            /// returns, overridden or not.
            /// </summary>
            static IntPtr n_Build(IntPtr jnienv, IntPtr native__this)
            {
                return JNIEnv.ToLocalJniHandle(GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Build());
            }
#pragma warning restore 0169

            [Register("build", "()Lcom/sysanex/meridian/maps/Transaction;", "GetBuildHandler")]
            public virtual unsafe Transaction Build()
            {
                const string __id = "build.()Lcom/sysanex/meridian/maps/Transaction;";

                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // The built Transaction arrives as a local reference that its new wrapper takes
                // over.
                return GetObject<Transaction>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate cb_setAnimated_Z;

#pragma warning disable 0169
            static Delegate GetSetAnimated_ZHandler()
            {
                if (cb_setAnimated_Z == null)
                    cb_setAnimated_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetAnimated_Z);
                return cb_setAnimated_Z;
            }

            /// <summary>
            /// Java's boolean comes in already converted to a C# bool by the delegate signature
            /// Func&lt;IntPtr, IntPtr, bool, IntPtr&gt;.
            /// </summary>
            static IntPtr n_SetAnimated_Z(IntPtr jnienv, IntPtr native__this, bool animated)
            {
                return JNIEnv.ToLocalJniHandle(GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetAnimated(animated));
            }
#pragma warning restore 0169

            [Register("setAnimated", "(Z)Lcom/sysanex/meridian/maps/Transaction$Builder;", "GetSetAnimated_ZHandler")]
            public virtual unsafe Builder SetAnimated(bool animated)
            {
                const string __id = "setAnimated.(Z)Lcom/sysanex/meridian/maps/Transaction$Builder;";

                // One argument slot on the stack, valid only for this call, which is why the
                // member is unsafe; the value maps to the "(Z)" in the signature.
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(animated);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                // The setter returns a Builder for chaining; the returned wrapper refers to
                // whatever object Java returns.
                return GetObject<Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate cb_setAnimationDuration_J;

#pragma warning disable 0169
            static Delegate GetSetAnimationDuration_JHandler()
            {
                if (cb_setAnimationDuration_J == null)
                    cb_setAnimationDuration_J = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long, IntPtr>)n_SetAnimationDuration_J);
                return cb_setAnimationDuration_J;
            }

            static IntPtr n_SetAnimationDuration_J(IntPtr jnienv, IntPtr native__this, long duration)
            {
                return JNIEnv.ToLocalJniHandle(GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetAnimationDuration(duration));
            }
#pragma warning restore 0169

            [Register("setAnimationDuration", "(J)Lcom/sysanex/meridian/maps/Transaction$Builder;", "GetSetAnimationDuration_JHandler")]
            public virtual unsafe Builder SetAnimationDuration(long duration)
            {
                const string __id = "setAnimationDuration.(J)Lcom/sysanex/meridian/maps/Transaction$Builder;";

                var __args = stackalloc JniArgumentValue[1];
                // "(J)" in the id means one long argument, so duration is passed as a 64-bit
                // value.
                __args[0] = new JniArgumentValue(duration);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                return GetObject<Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }

            static Delegate cb_setListener_Lcom_sysanex_meridian_maps_Transaction_Listener_;

#pragma warning disable 0169
            static Delegate GetSetListener_Lcom_sysanex_meridian_maps_Transaction_Listener_Handler()
            {
                if (cb_setListener_Lcom_sysanex_meridian_maps_Transaction_Listener_ == null)
                    cb_setListener_Lcom_sysanex_meridian_maps_Transaction_Listener_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetListener_Lcom_sysanex_meridian_maps_Transaction_Listener_);
                return cb_setListener_Lcom_sysanex_meridian_maps_Transaction_Listener_;
            }

            /// <summary>
            /// Both incoming references are lent by the JNI caller, hence DoNotTransfer for this
            /// and for the listener argument.
            /// </summary>
            static IntPtr n_SetListener_Lcom_sysanex_meridian_maps_Transaction_Listener_(IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
            {
                var __this = GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // A listener reference that is an instance of the Java interface is resolved to
                // its managed peer, or wrapped in an IListenerInvoker if it has none.
                var listener = GetObject<Transaction.IListener>(native_listener, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetListener(listener));
            }
#pragma warning restore 0169

            [Register("setListener", "(Lcom/sysanex/meridian/maps/Transaction$Listener;)Lcom/sysanex/meridian/maps/Transaction$Builder;", "GetSetListener_Lcom_sysanex_meridian_maps_Transaction_Listener_Handler")]
            public virtual unsafe Builder SetListener(Transaction.IListener listener)
            {
                const string __id = "setListener.(Lcom/sysanex/meridian/maps/Transaction$Listener;)Lcom/sysanex/meridian/maps/Transaction$Builder;";

                var __args = stackalloc JniArgumentValue[1];
                // A null listener is sent as a zero handle, which Java sees as null. Otherwise the
                // interface is cast to Java.Lang.Object to reach its Handle, which works for any
                // IListener that is a Java.Lang.Object.
                __args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : ((Object)listener).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                var __return = GetObject<Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                // Keeps the listener wrapper reachable until the Java call returns, so a finalizer
                // cannot release its handle while Java is still using it.
                GC.KeepAlive(listener);
                return __return;
            }

            static Delegate cb_setType_Lcom_sysanex_meridian_maps_Transaction_Type_;

#pragma warning disable 0169
            static Delegate GetSetType_Lcom_sysanex_meridian_maps_Transaction_Type_Handler()
            {
                if (cb_setType_Lcom_sysanex_meridian_maps_Transaction_Type_ == null)
                    cb_setType_Lcom_sysanex_meridian_maps_Transaction_Type_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetType_Lcom_sysanex_meridian_maps_Transaction_Type_);
                return cb_setType_Lcom_sysanex_meridian_maps_Transaction_Type_;
            }

            static IntPtr n_SetType_Lcom_sysanex_meridian_maps_Transaction_Type_(IntPtr jnienv, IntPtr native__this, IntPtr native_type)
            {
                var __this = GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The incoming enum reference is looked up as its Type wrapper without taking
                // ownership.
                var type = GetObject<Transaction.Type>(native_type, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetType(type));
            }
#pragma warning restore 0169

            [Register("setType", "(Lcom/sysanex/meridian/maps/Transaction$Type;)Lcom/sysanex/meridian/maps/Transaction$Builder;", "GetSetType_Lcom_sysanex_meridian_maps_Transaction_Type_Handler")]
            public virtual unsafe Builder SetType(Transaction.Type type)
            {
                const string __id = "setType.(Lcom/sysanex/meridian/maps/Transaction$Type;)Lcom/sysanex/meridian/maps/Transaction$Builder;";

                var __args = stackalloc JniArgumentValue[1];
                // A null type is passed as Java null; non-null values pass the handle of the Java
                // enum constant.
                __args[0] = new JniArgumentValue(type == null ? IntPtr.Zero : ((Object)type).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                var __return = GetObject<Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                // Same reason as in SetListener: type must stay alive until after the Java call.
                GC.KeepAlive(type);
                return __return;
            }
        }

        /// <summary>
        /// Wraps a Java object that implements the listener interface so C# code can call its four
        /// methods; GetObject creates it when no managed peer exists.
        /// </summary>
        [Register("com/sysanex/meridian/maps/Transaction$Listener", DoNotGenerateAcw = true)]
        internal class IListenerInvoker : Object, IListener
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("com/sysanex/meridian/maps/Transaction$Listener", typeof(IListenerInvoker));

            /// <summary>
            /// Class handle of the listener interface itself, used only by Validate for the
            /// instance-of check.
            /// </summary>
            static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

            public override JniPeerMembers JniPeerMembers => _members;

            /// <summary>
            /// ThresholdClass is the object's own runtime class, not the interface, so method IDs
            /// and dispatch resolve against the concrete Java class.
            /// </summary>
            protected override IntPtr ThresholdClass => class_ref;

            protected override System.Type ThresholdType => _members.ManagedPeerType;

            /// <summary>
            /// Global reference to the runtime class, created in the constructor and released in
            /// Dispose; it must stay valid while any cached method ID is in use.
            /// </summary>
            IntPtr class_ref;

            public static IListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<IListener>(handle, transfer);
            }

            /// <summary>
            /// Runs inside the base constructor call, so a wrong-typed handle throws
            /// InvalidCastException, naming the actual Java class, before the wrapper takes the
            /// reference.
            /// </summary>
            static IntPtr Validate(IntPtr handle)
            {
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance(handle)}' to type '{"com.sysanex.meridian.maps.Transaction.Listener"}'.");
                return handle;
            }

            /// <summary>
            /// Frees the class global reference exactly once: the field is zeroed so a repeated
            /// Dispose skips DeleteGlobalRef.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Handles are validated first; after base() the class reference is promoted from local
            /// to global so it outlives this call, and the local one is deleted at once.
            /// </summary>
            public IListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// The n_ callbacks here serve managed classes that implement IListener and are called
            /// from Java; the IListener Register attributes point to these handler getters.
            /// </summary>
            static Delegate cb_onTransactionAnimationComplete;
#pragma warning disable 0169
            static Delegate GetOnTransactionAnimationCompleteHandler()
            {
                if (cb_onTransactionAnimationComplete == null)
                    cb_onTransactionAnimationComplete = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnTransactionAnimationComplete);
                return cb_onTransactionAnimationComplete;
            }

            static void n_OnTransactionAnimationComplete(IntPtr jnienv, IntPtr native__this)
            {
                GetObject<Transaction.IListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnTransactionAnimationComplete();
            }
#pragma warning restore 0169

            /// <summary>
            /// Method ID cached per instance, looked up lazily on first call against this object's
            /// own class.
            /// </summary>
            IntPtr id_onTransactionAnimationComplete;
            public void OnTransactionAnimationComplete()
            {
                // GetMethodID needs the class; using class_ref finds the method on the concrete
                // Java class with signature "()V".
                if (id_onTransactionAnimationComplete == IntPtr.Zero)
                    id_onTransactionAnimationComplete = JNIEnv.GetMethodID(class_ref, "onTransactionAnimationComplete", "()V");
                // Plain JNI call on the wrapped object; the listener methods take no arguments and
                // return nothing.
                JNIEnv.CallVoidMethod(Handle, id_onTransactionAnimationComplete);
            }

            static Delegate cb_onTransactionCanceled;
#pragma warning disable 0169
            static Delegate GetOnTransactionCanceledHandler()
            {
                if (cb_onTransactionCanceled == null)
                    cb_onTransactionCanceled = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnTransactionCanceled);
                return cb_onTransactionCanceled;
            }

            static void n_OnTransactionCanceled(IntPtr jnienv, IntPtr native__this)
            {
                GetObject<Transaction.IListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnTransactionCanceled();
            }
#pragma warning restore 0169

            IntPtr id_onTransactionCanceled;
            public void OnTransactionCanceled()
            {
                // Same lazy lookup as OnTransactionAnimationComplete, with its own cached ID
                // field.
                if (id_onTransactionCanceled == IntPtr.Zero)
                    id_onTransactionCanceled = JNIEnv.GetMethodID(class_ref, "onTransactionCanceled", "()V");
                JNIEnv.CallVoidMethod(Handle, id_onTransactionCanceled);
            }

            static Delegate cb_onTransactionComplete;
#pragma warning disable 0169
            static Delegate GetOnTransactionCompleteHandler()
            {
                if (cb_onTransactionComplete == null)
                    cb_onTransactionComplete = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnTransactionComplete);
                return cb_onTransactionComplete;
            }

            static void n_OnTransactionComplete(IntPtr jnienv, IntPtr native__this)
            {
                GetObject<Transaction.IListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnTransactionComplete();
            }
#pragma warning restore 0169

            IntPtr id_onTransactionComplete;
            public void OnTransactionComplete()
            {
                // Each of the four callbacks caches its ID separately, so the first call to each
                // does one lookup.
                if (id_onTransactionComplete == IntPtr.Zero)
                    id_onTransactionComplete = JNIEnv.GetMethodID(class_ref, "onTransactionComplete", "()V");
                JNIEnv.CallVoidMethod(Handle, id_onTransactionComplete);
            }

            static Delegate cb_onTransactionFailed;
#pragma warning disable 0169
            static Delegate GetOnTransactionFailedHandler()
            {
                if (cb_onTransactionFailed == null)
                    cb_onTransactionFailed = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_OnTransactionFailed);
                return cb_onTransactionFailed;
            }

            static void n_OnTransactionFailed(IntPtr jnienv, IntPtr native__this)
            {
                GetObject<Transaction.IListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnTransactionFailed();
            }
#pragma warning restore 0169

            IntPtr id_onTransactionFailed;
            public void OnTransactionFailed()
            {
                // Last of the four forwarders; all follow the lookup-once, then CallVoidMethod
                // pattern.
                if (id_onTransactionFailed == IntPtr.Zero)
                    id_onTransactionFailed = JNIEnv.GetMethodID(class_ref, "onTransactionFailed", "()V");
                JNIEnv.CallVoidMethod(Handle, id_onTransactionFailed);
            }
        }

        /// <summary>
        /// Java peer that implements the listener and turns each callback into a .NET EventHandler
        /// invocation; unlike the other nested types it has a generated Java side, because it
        /// carries no DoNotGenerateAcw.
        /// </summary>
        [Register("mono/com/sysanex/meridian/maps/Transaction_ListenerImplementor")]
        internal sealed class IListenerImplementor : Object, IListener
        {

            /// <summary>
            /// Object passed as the sender argument to every handler this implementor raises.
            /// </summary>
            object sender;

            /// <summary>
            /// StartCreateInstance makes the Java peer object for the named class and hands its
            /// local reference to the base constructor via TransferLocalRef.
            /// </summary>
            public IListenerImplementor(object sender) :
                base(
                    JNIEnv.StartCreateInstance("mono/com/sysanex/meridian/maps/Transaction_ListenerImplementor", "()V"),
                    JniHandleOwnership.TransferLocalRef)
            {
                // Runs the peer's Java constructor "()V" now that Handle is set, then records the
                // sender used by the handlers.
                JNIEnv.FinishCreateInstance(Handle, "()V");
                this.sender = sender;
            }

            #pragma warning disable 0649
            /// <summary>
            /// Public delegate fields, one per callback; a null field means that callback is
            /// ignored.
            /// </summary>
            public EventHandler OnTransactionAnimationCompleteHandler;
            public EventHandler OnTransactionCanceledHandler;
            public EventHandler OnTransactionCompleteHandler;
            public EventHandler OnTransactionFailedHandler;
            #pragma warning restore 0649

            public void OnTransactionAnimationComplete()
            {
                // Copying to a local before the null check means a handler removed on another
                // thread between the check and the call cannot cause a NullReferenceException.
                EventHandler h = OnTransactionAnimationCompleteHandler;
                if (h != null)
                    h (sender, new EventArgs ());
            }

            public void OnTransactionCanceled()
            {
                EventHandler h = OnTransactionCanceledHandler;
                if (h != null)
                    h (sender, new EventArgs ());
            }

            public void OnTransactionComplete()
            {
                EventHandler h = OnTransactionCompleteHandler;
                if (h != null)
                    h (sender, new EventArgs ());
            }

            public void OnTransactionFailed()
            {
                EventHandler h = OnTransactionFailedHandler;
                if (h != null)
                    h (sender, new EventArgs ());
            }

            /// <summary>
            /// True only when all four handler fields are null, for example after every subscriber
            /// has been removed.
            /// </summary>
            internal static bool __IsEmpty (IListenerImplementor value)
            {
                return value.OnTransactionAnimationCompleteHandler == null && value.OnTransactionCanceledHandler == null && value.OnTransactionCompleteHandler == null && value.OnTransactionFailedHandler == null;
            }
        }

        /// <summary>
        /// Binds a Java enum; each constant is read from its Java static field, not stored in C#.
        /// </summary>
        [Register("com/sysanex/meridian/maps/Transaction$Type", DoNotGenerateAcw = true)]
        public sealed class Type : Java.Lang.Enum
        {
            /// <summary>
            /// Every read fetches the static field again and wraps the returned local reference.
            /// </summary>
            [Register("INVALIDATE")]
            public static Type Invalidate
            {
                get
                {
                    // The id is the field name, a dot, then its type descriptor, the enum class
                    // itself.
                    const string __id = "INVALIDATE.Lcom/sysanex/meridian/maps/Transaction$Type;";

                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return GetObject<Type>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Declared after Invalidate but still set before any static member runs, because
            /// static field initializers run before first use.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/sysanex/meridian/maps/Transaction$Type", typeof(Type));

            [Register("REMOVE")]
            public static Type Remove
            {
                get
                {
                    const string __id = "REMOVE.Lcom/sysanex/meridian/maps/Transaction$Type;";

                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return GetObject<Type>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("UPDATE")]
            public static Type Update
            {
                get
                {
                    const string __id = "UPDATE.Lcom/sysanex/meridian/maps/Transaction$Type;";

                    var __v = _members.StaticFields.GetObjectValue(__id);
                    return GetObject<Type>(__v.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            public override JniPeerMembers JniPeerMembers => _members;

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            /// <summary>
            /// Internal activation constructor: Type values come only from Java, through the static
            /// fields, ValueOf or Values.
            /// </summary>
            internal Type(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {

            }

            /// <summary>
            /// Looks up a constant by its Java name, as with Java's Enum.valueOf.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lcom/sysanex/meridian/maps/Transaction$Type;", "")]
            public static unsafe Type ValueOf(string name)
            {
                // Creates a Java string from name that must be freed here, since the call does not
                // take ownership of it.
                IntPtr native_name = JNIEnv.NewString(name);
                try
                {
                    var __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_name);
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/sysanex/meridian/maps/Transaction$Type;", __args);
                    return GetObject<Type>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Runs on success and on exception, so the temporary Java string never leaks
                    // even when valueOf throws for an unknown name.
                    JNIEnv.DeleteLocalRef(native_name);
                }
            }

            /// <summary>
            /// Returns every constant in Java declaration order, as Java's values() does.
            /// </summary>
            [Register("values", "()[Lcom/sysanex/meridian/maps/Transaction$Type;", "")]
            public static unsafe Type[] Values()
            {
                const string __id = "values.()[Lcom/sysanex/meridian/maps/Transaction$Type;";
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                // GetArray copies the Java array into a managed Type[] and frees the array's local
                // reference because of TransferLocalRef.
                return (Type[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(Type));
            }
        }

        /// <summary>
        /// The third Register argument names IListenerInvoker as the type used to wrap Java
        /// listener objects that have no managed peer.
        /// </summary>
        [Register("com/sysanex/meridian/maps/Transaction$Listener", "", "Selnora.Meridian.Maps.Transaction/IListenerInvoker")]
        public interface IListener : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// Each method's Register attribute ties the Java name and "()V" signature to the
            /// handler getter on IListenerInvoker that builds its native callback.
            /// </summary>
            [Register("onTransactionAnimationComplete", "()V", "GetOnTransactionAnimationCompleteHandler:Selnora.Meridian.Maps.Transaction/IListenerInvoker, Selnora.Meridian")]
            void OnTransactionAnimationComplete();

            [Register("onTransactionCanceled", "()V", "GetOnTransactionCanceledHandler:Selnora.Meridian.Maps.Transaction/IListenerInvoker, Selnora.Meridian")]
            void OnTransactionCanceled();

            [Register("onTransactionComplete", "()V", "GetOnTransactionCompleteHandler:Selnora.Meridian.Maps.Transaction/IListenerInvoker, Selnora.Meridian")]
            void OnTransactionComplete();

            [Register("onTransactionFailed", "()V", "GetOnTransactionFailedHandler:Selnora.Meridian.Maps.Transaction/IListenerInvoker, Selnora.Meridian")]
            void OnTransactionFailed();
        }
    }
}
