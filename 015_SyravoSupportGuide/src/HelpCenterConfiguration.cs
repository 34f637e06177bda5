/*
 * Exposes a Java help-center configuration class and its nested builder to managed code over JNI.
 * Each property or method forwards to the Java method named in its Register attribute through a
 * shared per-class member table, converting Java lists, arrays and booleans into managed values
 * and back. Each Java method also has a static n_ callback and a lazily cached delegate, so a Java
 * call on a managed subclass reaches its override. The builder takes options through With methods
 * that return a Builder wrapper for chaining, then Config, Intent or Show hand them to Java.
 * Temporary Java arguments are released in finally blocks, and array elements are copied back
 * afterwards.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

// ReSharper disable once CheckNamespace
namespace Syravo.Support.Guide
{
    /// <summary>
    /// Managed peer of the Java class whose JNI name is in this attribute; DoNotGenerateAcw tells
    /// the build not to emit a Java wrapper, because the Java class already exists. Its values are
    /// read-only here and set through the nested Builder.
    /// </summary>
    [Register("syravo/support/guide/HelpCenterConfiguration", DoNotGenerateAcw = true)]
    public class HelpCenterConfiguration : Java.Lang.Object, Syravo.Configurations.IConfiguration, Java.IO.ISerializable
    {
        /// <summary>
        /// Per-class cache of the JNI class reference and method IDs; every __id string below is
        /// looked up here. It is keyed on the JNI name, so that name and the Register names must
        /// match the Java class exactly or lookups fail at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("syravo/support/guide/HelpCenterConfiguration", typeof(HelpCenterConfiguration));

        /// <summary>
        /// List of category ids, read fresh from Java on each access rather than cached; an
        /// override in a managed subclass is also what Java receives through n_GetCategoryIds.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Long> CategoryIds
        {
            [Register("getCategoryIds", "()Ljava/util/List;", "GetGetCategoryIdsHandler")]
            get
            {
                // The lookup key is the Java method name, a dot, then its JNI signature;
                // "()Ljava/util/List;" means no arguments and a java.util.List result.
                const string __id = "getCategoryIds.()Ljava/util/List;";
                try
                {
                    // TransferLocalRef hands the returned local reference to the JavaList wrapper,
                    // which then owns and releases it; the caller must not delete it. The list
                    // reads through to Java, so edits affect the Java list.
                    return global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Nested configurations held by this object, wrapped the same way as CategoryIds; elements
        /// come back as IConfiguration peers.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> Configurations
        {
            [Register("getConfigurations", "()Ljava/util/List;", "GetGetConfigurationsHandler")]
            get
            {
                const string __id = "getConfigurations.()Ljava/util/List;";
                try
                {
                    // Same ownership rule as CategoryIds: the wrapper takes over the local
                    // reference returned by the Java getter.
                    return global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Wraps the Java isCollapseCategories getter; "()Z" is the JNI signature for a no-argument
        /// method returning a boolean.
        /// </summary>
        public virtual unsafe bool IsCollapseCategories
        {
            [Register("isCollapseCategories", "()Z", "GetIsCollapseCategoriesHandler")]
            get
            {
                const string __id = "isCollapseCategories.()Z";
                try
                {
                    // A primitive result needs no reference handling, so the boolean is returned
                    // directly.
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Wraps the Java isContactUsButtonVisible getter, read on every access.
        /// </summary>
        public virtual unsafe bool IsContactUsButtonVisible
        {
            [Register("isContactUsButtonVisible", "()Z", "GetIsContactUsButtonVisibleHandler")]
            get
            {
                const string __id = "isContactUsButtonVisible.()Z";
                try
                {
                    // Boolean result, no reference to release.
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Wraps the Java isShowConversationsMenuButton getter, read on every access.
        /// </summary>
        public virtual unsafe bool IsShowConversationsMenuButton
        {
            [Register("isShowConversationsMenuButton", "()Z", "GetIsShowConversationsMenuButtonHandler")]
            get
            {
                const string __id = "isShowConversationsMenuButton.()Z";
                try
                {
                    // Boolean result, no reference to release.
                    return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// List of section ids, marshalled exactly like CategoryIds.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Long> SectionIds
        {
            [Register("getSectionIds", "()Ljava/util/List;", "GetGetSectionIdsHandler")]
            get
            {
                const string __id = "getSectionIds.()Ljava/util/List;";
                try
                {
                    // The JavaList wrapper owns the returned local reference, as in CategoryIds.
                    return global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Global handle of the Java class, taken from the member table; ThresholdClass returns it.
        /// </summary>
        internal static IntPtr class_ref
        {
            // Resolving PeerReference can load the Java class on first use, so a missing class
            // surfaces here.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Points the base Java.Lang.Object at this class's member table so inherited calls resolve
        /// against the right Java class.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, lets the base class tell whether the runtime type is this
        /// binding or a managed subclass.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// The managed type registered for this peer in the member table.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object instead of creating one; transfer says whether this
        /// wrapper takes over the given reference.
        /// </summary>
        protected HelpCenterConfiguration(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed getCategoryIds callback; null until the handler
        /// is first requested.
        /// </summary>
        static Delegate cb_getCategoryIds;
#pragma warning disable 0169
        /// <summary>
        /// Named as the third Register argument on CategoryIds; the runtime calls it when
        /// registering natives and gets the same delegate after the first call.
        /// </summary>
        static Delegate GetGetCategoryIdsHandler()
        {
            if (cb_getCategoryIds == null)
                cb_getCategoryIds = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCategoryIds);
            return cb_getCategoryIds;
        }

        /// <summary>
        /// Entry point when Java invokes getCategoryIds on an object backed by a managed subclass;
        /// it runs the managed getter and returns a Java list.
        /// </summary>
        static IntPtr n_GetCategoryIds(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the this-reference belongs to the JNI caller; the peer lookup
            // must not delete it.
            global::Syravo.Support.Guide.HelpCenterConfiguration __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed list to a new local reference, which Java then owns as the
            // method's result.
            return global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle(__this.CategoryIds);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the getConfigurations callback.
        /// </summary>
        static Delegate cb_getConfigurations;
#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate on first request and returns the cached one after that.
        /// </summary>
        static Delegate GetGetConfigurationsHandler()
        {
            if (cb_getConfigurations == null)
                cb_getConfigurations = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetConfigurations);
            return cb_getConfigurations;
        }

        /// <summary>
        /// Java-to-managed entry for getConfigurations; it has the same shape as n_GetCategoryIds.
        /// </summary>
        static IntPtr n_GetConfigurations(IntPtr jnienv, IntPtr native__this)
        {
            global::Syravo.Support.Guide.HelpCenterConfiguration __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Marshals the managed Configurations list into a local Java list reference for the
            // caller.
            return global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle(__this.Configurations);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the isCollapseCategories callback.
        /// </summary>
        static Delegate cb_isCollapseCategories;
#pragma warning disable 0169
        /// <summary>
        /// The delegate type ends in bool, matching the "Z" return in the JNI signature.
        /// </summary>
        static Delegate GetIsCollapseCategoriesHandler()
        {
            if (cb_isCollapseCategories == null)
                cb_isCollapseCategories = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsCollapseCategories);
            return cb_isCollapseCategories;
        }

        /// <summary>
        /// Java-to-managed entry for isCollapseCategories; returns the managed property value
        /// directly.
        /// </summary>
        static bool n_IsCollapseCategories(IntPtr jnienv, IntPtr native__this)
        {
            global::Syravo.Support.Guide.HelpCenterConfiguration __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsCollapseCategories;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the isContactUsButtonVisible callback.
        /// </summary>
        static Delegate cb_isContactUsButtonVisible;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates and caches the delegate.
        /// </summary>
        static Delegate GetIsContactUsButtonVisibleHandler()
        {
            if (cb_isContactUsButtonVisible == null)
                cb_isContactUsButtonVisible = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsContactUsButtonVisible);
            return cb_isContactUsButtonVisible;
        }

        /// <summary>
        /// Java-to-managed entry for isContactUsButtonVisible.
        /// </summary>
        static bool n_IsContactUsButtonVisible(IntPtr jnienv, IntPtr native__this)
        {
            global::Syravo.Support.Guide.HelpCenterConfiguration __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsContactUsButtonVisible;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the isShowConversationsMenuButton callback.
        /// </summary>
        static Delegate cb_isShowConversationsMenuButton;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates and caches the delegate.
        /// </summary>
        static Delegate GetIsShowConversationsMenuButtonHandler()
        {
            if (cb_isShowConversationsMenuButton == null)
                cb_isShowConversationsMenuButton = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsShowConversationsMenuButton);
            return cb_isShowConversationsMenuButton;
        }

        /// <summary>
        /// Java-to-managed entry for isShowConversationsMenuButton.
        /// </summary>
        static bool n_IsShowConversationsMenuButton(IntPtr jnienv, IntPtr native__this)
        {
            global::Syravo.Support.Guide.HelpCenterConfiguration __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsShowConversationsMenuButton;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the getSectionIds callback.
        /// </summary>
        static Delegate cb_getSectionIds;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates and caches the delegate.
        /// </summary>
        static Delegate GetGetSectionIdsHandler()
        {
            if (cb_getSectionIds == null)
                cb_getSectionIds = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSectionIds);
            return cb_getSectionIds;
        }

        /// <summary>
        /// Java-to-managed entry for getSectionIds; marshals the managed list like
        /// n_GetCategoryIds.
        /// </summary>
        static IntPtr n_GetSectionIds(IntPtr jnienv, IntPtr native__this)
        {
            global::Syravo.Support.Guide.HelpCenterConfiguration __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle(__this.SectionIds);
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for the getLabelNames callback, referenced by the Register attribute on
        /// GetLabelNames.
        /// </summary>
        static Delegate cb_getLabelNames;
#pragma warning disable 0169
        /// <summary>
        /// Lazily creates and caches the delegate.
        /// </summary>
        static Delegate GetGetLabelNamesHandler()
        {
            if (cb_getLabelNames == null)
                cb_getLabelNames = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLabelNames);
            return cb_getLabelNames;
        }

        /// <summary>
        /// Java-to-managed entry for getLabelNames; it calls the virtual GetLabelNames, so a
        /// subclass override decides the result.
        /// </summary>
        static IntPtr n_GetLabelNames(IntPtr jnienv, IntPtr native__this)
        {
            global::Syravo.Support.Guide.HelpCenterConfiguration __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewArray builds a Java String[] from the managed strings and returns its local
            // reference as the JNI result.
            return JNIEnv.NewArray(__this.GetLabelNames());
        }
#pragma warning restore 0169

        /// <summary>
        /// Exposed as a method rather than a property, because the Java getter returns a String[]
        /// that is copied into a managed array.
        /// </summary>
        [Register("getLabelNames", "()[Ljava/lang/String;", "GetGetLabelNamesHandler")]
        public virtual unsafe string[] GetLabelNames()
        {
            const string __id = "getLabelNames.()[Ljava/lang/String;";
            try
            {
                // GetArray copies every element into a new string[] and, with TransferLocalRef,
                // releases the Java array reference; later edits to the managed array do not reach
                // Java.
                return (string[]) JNIEnv.GetArray(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof(string));
            }
            finally
            {
            }
        }

        /// <summary>
        /// Managed peer of the Java inner class Builder, written with a dollar sign in JNI names.
        /// Options set through the With methods go to the Java builder, and the Config, Intent and
        /// Show methods read them.
        /// </summary>
        [Register("syravo/support/guide/HelpCenterConfiguration$Builder", DoNotGenerateAcw = true)]
        public class Builder : Java.Lang.Object
        {
            /// <summary>
            /// Separate member table for the inner class, so its method IDs are looked up on the
            /// Builder class rather than the outer one.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("syravo/support/guide/HelpCenterConfiguration$Builder", typeof(Builder));

            /// <summary>
            /// Creates a new Java Builder through its no-argument constructor, signature "()V".
            /// </summary>
            [Register(".ctor", "()V", "")]
            public unsafe Builder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // The handle is already set when this managed object was created for an existing
                // Java instance; in that case no second Java object is made.
                if (Handle != IntPtr.Zero)
                    return;

                const string __id = "()V";

                try
                {
                    // Passing GetType() makes a managed subclass create a Java object of its own
                    // registered class rather than plain Builder.
                    var __o = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
                    // Binds the new Java object to this wrapper before the constructor runs, so
                    // callbacks that reach managed code during Java construction find this peer.
                    SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
                    // Runs the Java constructor on the object allocated above;
                    // StartCreateInstance, SetHandle and this call must stay in this order.
                    _members.InstanceMethods.FinishCreateInstance(__id, this, null);
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached delegate for the config callback.
            /// </summary>
            static Delegate cb_config;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates and caches the delegate.
            /// </summary>
            static Delegate GetConfigHandler()
            {
                if (cb_config == null)
                    cb_config = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_Config);
                return cb_config;
            }

            /// <summary>
            /// Java-to-managed entry for config; returns the managed result as a local reference
            /// for the caller.
            /// </summary>
            static IntPtr n_Config(IntPtr jnienv, IntPtr native__this)
            {
                global::Syravo.Support.Guide.HelpCenterConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.Config());
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls the Java config method and returns its result as an IConfiguration. The JNI
            /// return type is a Configuration class in another package, seen here through the
            /// interface.
            /// </summary>
            [Register("config", "()Lsyravo/configurations/Configuration;", "GetConfigHandler")]
            public virtual unsafe global::Syravo.Configurations.IConfiguration Config()
            {
                const string __id = "config.()Lsyravo/configurations/Configuration;";
                try
                {
                    // GetObject takes over the returned local reference and gives back an existing
                    // or new managed peer for it.
                    return global::Java.Lang.Object.GetObject<global::Syravo.Configurations.IConfiguration>(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            /// <summary>
            /// Global handle of the Builder Java class, exposed through ThresholdClass.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Points inherited calls at the Builder member table.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            /// <summary>
            /// Used with ThresholdType to tell this binding apart from a managed subclass.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// The managed type registered for the Builder peer.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps an existing Java Builder; Java calls that return a Builder use it through
            /// GetObject.
            /// </summary>
            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Cached delegate for the list overload of intent.
            /// </summary>
            static Delegate cb_intent_Landroid_content_Context_Ljava_util_List_;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates and caches the delegate.
            /// </summary>
            static Delegate GetIntent_Landroid_content_Context_Ljava_util_List_Handler()
            {
                if (cb_intent_Landroid_content_Context_Ljava_util_List_ == null)
                    cb_intent_Landroid_content_Context_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Intent_Landroid_content_Context_Ljava_util_List_);
                return cb_intent_Landroid_content_Context_Ljava_util_List_;
            }

            /// <summary>
            /// Java-to-managed entry for intent(Context, List); it wraps each JNI argument without
            /// taking ownership, then calls the managed overload.
            /// </summary>
            static IntPtr n_Intent_Landroid_content_Context_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
            {
                global::Syravo.Support.Guide.HelpCenterConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
                // The wrapper reads through to the caller's Java list; DoNotTransfer leaves that
                // reference with the JNI caller.
                global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle(native_configurations, JniHandleOwnership.DoNotTransfer);
                // The Intent result becomes a local reference that Java receives as the return
                // value.
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.Intent(context, configurations));
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Asks the Java builder for an Intent for the given context and extra configurations,
            /// in list form. A null context is passed to Java as null.
            /// </summary>
            [Register("intent", "(Landroid/content/Context;Ljava/util/List;)Landroid/content/Intent;", "GetIntent_Landroid_content_Context_Ljava_util_List_Handler")]
            public virtual unsafe global::Android.Content.Intent Intent(global::Android.Content.Context context, global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> configurations)
            {
                const string __id = "intent.(Landroid/content/Context;Ljava/util/List;)Landroid/content/Intent;";
                // Builds a temporary Java list holding the managed list's items; its local
                // reference is deleted in the finally block.
                IntPtr native_configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle(configurations);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    // The Context is sent as its raw Java handle; IntPtr.Zero stands for null, and
                    // how Java reacts to a null context is up to the Java method.
                    __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                    __args[1] = new JniArgumentValue(native_configurations);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    // GetObject takes over the returned local reference and wraps it as an Intent.
                    return global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Deletes the temporary list reference even if the Java call throws, so
                    // repeated calls do not build up local references.
                    JNIEnv.DeleteLocalRef(native_configurations);
                    // Keeps both arguments reachable until the JNI call has finished, so no
                    // finalizer can release their Java objects while Java still uses the handles.
                    GC.KeepAlive(context);
                    GC.KeepAlive(configurations);
                }
            }

            /// <summary>
            /// Cached delegate for the array overload of intent.
            /// </summary>
            static Delegate cb_intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates and caches the delegate.
            /// </summary>
            static Delegate GetIntent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_Handler()
            {
                if (cb_intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ == null)
                    cb_intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>)n_Intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_);
                return cb_intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_;
            }

            /// <summary>
            /// Java-to-managed entry for intent(Context, Configuration[]). The Java array is copied
            /// into a managed array, passed to the override, and then copied back.
            /// </summary>
            static IntPtr n_Intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
            {
                global::Syravo.Support.Guide.HelpCenterConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
                // GetArray copies the elements into a new managed array, so later changes are not
                // seen by Java until the copy-back below.
                global::Syravo.Configurations.IConfiguration[] configurations = (global::Syravo.Configurations.IConfiguration[]) JNIEnv.GetArray(native_configurations, JniHandleOwnership.DoNotTransfer, typeof(global::Syravo.Configurations.IConfiguration));
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.Intent(context, configurations));
                // Writes any element changes made by the managed override back into the caller's
                // Java array; a null array is skipped.
                if (configurations != null)
                    JNIEnv.CopyArray(configurations, native_configurations);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Same as the list overload, with a params array: Intent(context) alone passes an
            /// empty array, so no configurations are added.
            /// </summary>
            [Register("intent", "(Landroid/content/Context;[Lsyravo/configurations/Configuration;)Landroid/content/Intent;", "GetIntent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_Handler")]
            public virtual unsafe global::Android.Content.Intent Intent(global::Android.Content.Context context, params global::Syravo.Configurations.IConfiguration[] configurations)
            {
                const string __id = "intent.(Landroid/content/Context;[Lsyravo/configurations/Configuration;)Landroid/content/Intent;";
                // Copies the managed array into a new Java array that the Java method receives.
                IntPtr native_configurations = JNIEnv.NewArray(configurations);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                    __args[1] = new JniArgumentValue(native_configurations);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Android.Content.Intent>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // The copy-back and reference release run only for a non-null array, and they
                    // run even when the call throws.
                    if (configurations != null)
                    {
                        // Copies the Java array back into the caller's array, so element changes
                        // made by the Java method become visible to the caller; the local
                        // reference is released just after.
                        JNIEnv.CopyArray(native_configurations, configurations);
                        JNIEnv.DeleteLocalRef(native_configurations);
                    }
                    GC.KeepAlive(context);
                    GC.KeepAlive(configurations);
                }
            }

            /// <summary>
            /// Cached delegate for the list overload of show.
            /// </summary>
            static Delegate cb_show_Landroid_content_Context_Ljava_util_List_;
#pragma warning disable 0169
            /// <summary>
            /// The delegate is an Action because show returns void, "V" in the signature.
            /// </summary>
            static Delegate GetShow_Landroid_content_Context_Ljava_util_List_Handler()
            {
                if (cb_show_Landroid_content_Context_Ljava_util_List_ == null)
                    cb_show_Landroid_content_Context_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_Show_Landroid_content_Context_Ljava_util_List_);
                return cb_show_Landroid_content_Context_Ljava_util_List_;
            }

            /// <summary>
            /// Java-to-managed entry for show(Context, List); it only wraps its arguments and calls
            /// the managed overload.
            /// </summary>
            static void n_Show_Landroid_content_Context_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
            {
                global::Syravo.Support.Guide.HelpCenterConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
                global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle(native_configurations, JniHandleOwnership.DoNotTransfer);
                __this.Show(context, configurations);
            }
#pragma warning restore 0169

            /// <summary>
            /// Calls the Java show method with a context and extra configurations in list form; the
            /// result of the call happens entirely on the Java side.
            /// </summary>
            [Register("show", "(Landroid/content/Context;Ljava/util/List;)V", "GetShow_Landroid_content_Context_Ljava_util_List_Handler")]
            public virtual unsafe void Show(global::Android.Content.Context context, global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> configurations)
            {
                const string __id = "show.(Landroid/content/Context;Ljava/util/List;)V";
                // Temporary Java list copied from the managed list, released in the finally block.
                IntPtr native_configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle(configurations);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                    __args[1] = new JniArgumentValue(native_configurations);
                    // Void call: nothing comes back to wrap or release.
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Releases the temporary list even on failure, then keeps the arguments alive
                    // until the call is over.
                    JNIEnv.DeleteLocalRef(native_configurations);
                    GC.KeepAlive(context);
                    GC.KeepAlive(configurations);
                }
            }

            /// <summary>
            /// Cached delegate for the array overload of show.
            /// </summary>
            static Delegate cb_show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates and caches the delegate.
            /// </summary>
            static Delegate GetShow_Landroid_content_Context_arrayLsyravo_configurations_Configuration_Handler()
            {
                if (cb_show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ == null)
                    cb_show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr, IntPtr>)n_Show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_);
                return cb_show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_;
            }

            /// <summary>
            /// Java-to-managed entry for show(Context, Configuration[]); works like the array
            /// overload of intent without a return value.
            /// </summary>
            static void n_Show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_(IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
            {
                global::Syravo.Support.Guide.HelpCenterConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Android.Content.Context context = global::Java.Lang.Object.GetObject<global::Android.Content.Context>(native_context, JniHandleOwnership.DoNotTransfer);
                global::Syravo.Configurations.IConfiguration[] configurations = (global::Syravo.Configurations.IConfiguration[]) JNIEnv.GetArray(native_configurations, JniHandleOwnership.DoNotTransfer, typeof(global::Syravo.Configurations.IConfiguration));
                __this.Show(context, configurations);
                // Copies element changes made by the managed override back into the Java array.
                if (configurations != null)
                    JNIEnv.CopyArray(configurations, native_configurations);
            }
#pragma warning restore 0169

            /// <summary>
            /// Array form of Show; a call with only a context sends an empty configuration array.
            /// </summary>
            [Register("show", "(Landroid/content/Context;[Lsyravo/configurations/Configuration;)V", "GetShow_Landroid_content_Context_arrayLsyravo_configurations_Configuration_Handler")]
            public virtual unsafe void Show(global::Android.Content.Context context, params global::Syravo.Configurations.IConfiguration[] configurations)
            {
                const string __id = "show.(Landroid/content/Context;[Lsyravo/configurations/Configuration;)V";
                // Temporary Java array holding the given configurations.
                IntPtr native_configurations = JNIEnv.NewArray(configurations);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                    __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                    __args[1] = new JniArgumentValue(native_configurations);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Only a non-null array is copied back and released; the copy makes Java-side
                    // element changes visible in the caller's array.
                    if (configurations != null)
                    {
                        JNIEnv.CopyArray(native_configurations, configurations);
                        JNIEnv.DeleteLocalRef(native_configurations);
                    }
                    GC.KeepAlive(context);
                    GC.KeepAlive(configurations);
                }
            }

            /// <summary>
            /// Cached delegate for the array overload of withArticlesForCategoryIds.
            /// </summary>
            static Delegate cb_withArticlesForCategoryIds_arrayLjava_lang_Long_;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates and caches the delegate.
            /// </summary>
            static Delegate GetWithArticlesForCategoryIds_arrayLjava_lang_Long_Handler()
            {
                if (cb_withArticlesForCategoryIds_arrayLjava_lang_Long_ == null)
                    cb_withArticlesForCategoryIds_arrayLjava_lang_Long_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_WithArticlesForCategoryIds_arrayLjava_lang_Long_);
                return cb_withArticlesForCategoryIds_arrayLjava_lang_Long_;
            }

            /// <summary>
            /// Java-to-managed entry; it copies the Long[] into managed code, calls the override,
            /// returns the Builder result and writes the elements back.
            /// </summary>
            static IntPtr n_WithArticlesForCategoryIds_arrayLjava_lang_Long_(IntPtr jnienv, IntPtr native__this, IntPtr native_categoryIds)
            {
                global::Syravo.Support.Guide.HelpCenterConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Elements stay boxed as Java.Lang.Long peers rather than becoming long values, to
                // match the Java signature.
                global::Java.Lang.Long[] categoryIds = (global::Java.Lang.Long[]) JNIEnv.GetArray(native_categoryIds, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Long));
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.WithArticlesForCategoryIds(categoryIds));
                // Copy-back so changes made by the managed override reach the Java caller's array.
                if (categoryIds != null)
                    JNIEnv.CopyArray(categoryIds, native_categoryIds);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Passes boxed category ids to the Java builder and returns the Builder it gives back,
            /// so calls can be chained. With params, WithArticlesForCategoryIds() with no arguments
            /// sends an empty array.
            /// </summary>
            [Register("withArticlesForCategoryIds", "([Ljava/lang/Long;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithArticlesForCategoryIds_arrayLjava_lang_Long_Handler")]
            public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder WithArticlesForCategoryIds(params global::Java.Lang.Long[] categoryIds)
            {
                const string __id = "withArticlesForCategoryIds.([Ljava/lang/Long;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
                // Temporary Java Long[] built from the managed elements.
                IntPtr native_categoryIds = JNIEnv.NewArray(categoryIds);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_categoryIds);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Copies the Java array back into the caller's array and deletes the local
                    // reference, only when the array is non-null.
                    if (categoryIds != null)
                    {
                        JNIEnv.CopyArray(native_categoryIds, categoryIds);
                        JNIEnv.DeleteLocalRef(native_categoryIds);
                    }
                    GC.KeepAlive(categoryIds);
                }
            }

            /// <summary>
            /// Cached delegate for the list overload of withArticlesForCategoryIds.
            /// </summary>
            static Delegate cb_withArticlesForCategoryIds_Ljava_util_List_;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates and caches the delegate.
            /// </summary>
            static Delegate GetWithArticlesForCategoryIds_Ljava_util_List_Handler()
            {
                if (cb_withArticlesForCategoryIds_Ljava_util_List_ == null)
                    cb_withArticlesForCategoryIds_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_WithArticlesForCategoryIds_Ljava_util_List_);
                return cb_withArticlesForCategoryIds_Ljava_util_List_;
            }

            /// <summary>
            /// Java-to-managed entry for the list form; it wraps the Java list without owning it
            /// and returns the Builder as a local reference.
            /// </summary>
            static IntPtr n_WithArticlesForCategoryIds_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_categoryIds)
            {
                global::Syravo.Support.Guide.HelpCenterConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::System.Collections.Generic.IList<global::Java.Lang.Long> categoryIds = global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle(native_categoryIds, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.WithArticlesForCategoryIds(categoryIds));
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// List form of WithArticlesForCategoryIds; the list is copied into a temporary Java
            /// list, so later changes to it do not reach the builder.
            /// </summary>
            [Register("withArticlesForCategoryIds", "(Ljava/util/List;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithArticlesForCategoryIds_Ljava_util_List_Handler")]
            public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder WithArticlesForCategoryIds(global::System.Collections.Generic.IList<global::Java.Lang.Long> categoryIds)
            {
                const string __id = "withArticlesForCategoryIds.(Ljava/util/List;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
                // Temporary Java list whose local reference is deleted in the finally block.
                IntPtr native_categoryIds = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle(categoryIds);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_categoryIds);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    // The returned Builder reference is taken over by GetObject, which may give
                    // back this same wrapper if Java returns the same object.
                    return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Releases the temporary list even if the Java call throws.
                    JNIEnv.DeleteLocalRef(native_categoryIds);
                    GC.KeepAlive(categoryIds);
                }
            }

            /// <summary>
            /// Cached delegate for the array overload of withArticlesForSectionIds.
            /// </summary>
            static Delegate cb_withArticlesForSectionIds_arrayLjava_lang_Long_;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates and caches the delegate.
            /// </summary>
            static Delegate GetWithArticlesForSectionIds_arrayLjava_lang_Long_Handler()
            {
                if (cb_withArticlesForSectionIds_arrayLjava_lang_Long_ == null)
                    cb_withArticlesForSectionIds_arrayLjava_lang_Long_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_WithArticlesForSectionIds_arrayLjava_lang_Long_);
                return cb_withArticlesForSectionIds_arrayLjava_lang_Long_;
            }

            /// <summary>
            /// Java-to-managed entry for the Long[] section-id form; same steps as the category-id
            /// array callback.
            /// </summary>
            static IntPtr n_WithArticlesForSectionIds_arrayLjava_lang_Long_(IntPtr jnienv, IntPtr native__this, IntPtr native_sectionIds)
            {
                global::Syravo.Support.Guide.HelpCenterConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::Java.Lang.Long[] sectionIds = (global::Java.Lang.Long[]) JNIEnv.GetArray(native_sectionIds, JniHandleOwnership.DoNotTransfer, typeof(global::Java.Lang.Long));
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.WithArticlesForSectionIds(sectionIds));
                if (sectionIds != null)
                    JNIEnv.CopyArray(sectionIds, native_sectionIds);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Sends boxed section ids to the Java builder and returns the chained Builder; an
            /// empty params list sends an empty array.
            /// </summary>
            [Register("withArticlesForSectionIds", "([Ljava/lang/Long;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithArticlesForSectionIds_arrayLjava_lang_Long_Handler")]
            public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder WithArticlesForSectionIds(params global::Java.Lang.Long[] sectionIds)
            {
                const string __id = "withArticlesForSectionIds.([Ljava/lang/Long;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
                // Temporary Java Long[] built from the managed section ids.
                IntPtr native_sectionIds = JNIEnv.NewArray(sectionIds);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_sectionIds);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Copy-back and release happen only for a non-null array, even on failure.
                    if (sectionIds != null)
                    {
                        JNIEnv.CopyArray(native_sectionIds, sectionIds);
                        JNIEnv.DeleteLocalRef(native_sectionIds);
                    }
                    GC.KeepAlive(sectionIds);
                }
            }

            /// <summary>
            /// Cached delegate for the list overload of withArticlesForSectionIds.
            /// </summary>
            static Delegate cb_withArticlesForSectionIds_Ljava_util_List_;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates and caches the delegate.
            /// </summary>
            static Delegate GetWithArticlesForSectionIds_Ljava_util_List_Handler()
            {
                if (cb_withArticlesForSectionIds_Ljava_util_List_ == null)
                    cb_withArticlesForSectionIds_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_WithArticlesForSectionIds_Ljava_util_List_);
                return cb_withArticlesForSectionIds_Ljava_util_List_;
            }

            /// <summary>
            /// Java-to-managed entry for the list form of withArticlesForSectionIds.
            /// </summary>
            static IntPtr n_WithArticlesForSectionIds_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_sectionIds)
            {
                global::Syravo.Support.Guide.HelpCenterConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::System.Collections.Generic.IList<global::Java.Lang.Long> sectionIds = global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle(native_sectionIds, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.WithArticlesForSectionIds(sectionIds));
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// List form of WithArticlesForSectionIds; items are copied into a temporary Java list
            /// for the call.
            /// </summary>
            [Register("withArticlesForSectionIds", "(Ljava/util/List;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithArticlesForSectionIds_Ljava_util_List_Handler")]
            public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder WithArticlesForSectionIds(global::System.Collections.Generic.IList<global::Java.Lang.Long> sectionIds)
            {
                const string __id = "withArticlesForSectionIds.(Ljava/util/List;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
                // Temporary list reference, deleted in the finally block.
                IntPtr native_sectionIds = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle(sectionIds);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_sectionIds);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Deletes the temporary list and keeps the managed list alive until the call
                    // has finished.
                    JNIEnv.DeleteLocalRef(native_sectionIds);
                    GC.KeepAlive(sectionIds);
                }
            }

            /// <summary>
            /// Cached delegate for the withCategoriesCollapsed callback; the "_Z" suffix mirrors
            /// the boolean parameter.
            /// </summary>
            static Delegate cb_withCategoriesCollapsed_Z;
#pragma warning disable 0169
            /// <summary>
            /// The delegate takes a bool and returns a handle, matching "(Z)" in and a Builder out.
            /// </summary>
            static Delegate GetWithCategoriesCollapsed_ZHandler()
            {
                if (cb_withCategoriesCollapsed_Z == null)
                    cb_withCategoriesCollapsed_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_WithCategoriesCollapsed_Z);
                return cb_withCategoriesCollapsed_Z;
            }

            /// <summary>
            /// Java-to-managed entry; the boolean arrives as a value, so only the this-reference
            /// needs a peer lookup.
            /// </summary>
            static IntPtr n_WithCategoriesCollapsed_Z(IntPtr jnienv, IntPtr native__this, bool categoriesCollapsed)
            {
                global::Syravo.Support.Guide.HelpCenterConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.WithCategoriesCollapsed(categoriesCollapsed));
            }
#pragma warning restore 0169

            /// <summary>
            /// Sets the collapse-categories option on the Java builder and returns the chained
            /// Builder.
            /// </summary>
            [Register("withCategoriesCollapsed", "(Z)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithCategoriesCollapsed_ZHandler")]
            public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder WithCategoriesCollapsed(bool categoriesCollapsed)
            {
                const string __id = "withCategoriesCollapsed.(Z)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A boolean argument needs no temporary reference, so there is nothing to
                    // release afterwards.
                    __args[0] = new JniArgumentValue(categoriesCollapsed);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached delegate for the withContactUsButtonVisible callback.
            /// </summary>
            static Delegate cb_withContactUsButtonVisible_Z;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates and caches the delegate.
            /// </summary>
            static Delegate GetWithContactUsButtonVisible_ZHandler()
            {
                if (cb_withContactUsButtonVisible_Z == null)
                    cb_withContactUsButtonVisible_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_WithContactUsButtonVisible_Z);
                return cb_withContactUsButtonVisible_Z;
            }

            /// <summary>
            /// Java-to-managed entry; it passes the boolean straight to the managed override.
            /// </summary>
            static IntPtr n_WithContactUsButtonVisible_Z(IntPtr jnienv, IntPtr native__this, bool showContactUsButton)
            {
                global::Syravo.Support.Guide.HelpCenterConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.WithContactUsButtonVisible(showContactUsButton));
            }
#pragma warning restore 0169

            /// <summary>
            /// Sets the contact-us button option on the Java builder and returns the chained
            /// Builder.
            /// </summary>
            [Register("withContactUsButtonVisible", "(Z)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithContactUsButtonVisible_ZHandler")]
            public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder WithContactUsButtonVisible(bool showContactUsButton)
            {
                const string __id = "withContactUsButtonVisible.(Z)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // Boolean passed by value as the only JNI argument.
                    __args[0] = new JniArgumentValue(showContactUsButton);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

            /// <summary>
            /// Cached delegate for the String[] overload of withLabelNames.
            /// </summary>
            static Delegate cb_withLabelNames_arrayLjava_lang_String_;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates and caches the delegate.
            /// </summary>
            static Delegate GetWithLabelNames_arrayLjava_lang_String_Handler()
            {
                if (cb_withLabelNames_arrayLjava_lang_String_ == null)
                    cb_withLabelNames_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_WithLabelNames_arrayLjava_lang_String_);
                return cb_withLabelNames_arrayLjava_lang_String_;
            }

            /// <summary>
            /// Java-to-managed entry for withLabelNames(String[]); it copies the strings into
            /// managed code, calls the override, then writes them back.
            /// </summary>
            static IntPtr n_WithLabelNames_arrayLjava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_labelNames)
            {
                global::Syravo.Support.Guide.HelpCenterConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Each Java String is copied into a managed string in a new array.
                string[] labelNames = (string[]) JNIEnv.GetArray(native_labelNames, JniHandleOwnership.DoNotTransfer, typeof(string));
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.WithLabelNames(labelNames));
                // Writes the possibly changed strings back into the caller's Java array.
                if (labelNames != null)
                    JNIEnv.CopyArray(labelNames, native_labelNames);
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Sends label names to the Java builder as a String[] and returns the chained Builder;
            /// with params, no arguments sends an empty array.
            /// </summary>
            [Register("withLabelNames", "([Ljava/lang/String;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithLabelNames_arrayLjava_lang_String_Handler")]
            public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder WithLabelNames(params string[] labelNames)
            {
                const string __id = "withLabelNames.([Ljava/lang/String;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
                // Temporary Java String[] holding copies of the managed strings.
                IntPtr native_labelNames = JNIEnv.NewArray(labelNames);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_labelNames);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Copy-back and release only for a non-null array; copying back replaces
                    // entries in the caller's array with the strings now held in the Java array.
                    if (labelNames != null)
                    {
                        JNIEnv.CopyArray(native_labelNames, labelNames);
                        JNIEnv.DeleteLocalRef(native_labelNames);
                    }
                    GC.KeepAlive(labelNames);
                }
            }

            /// <summary>
            /// Cached delegate for the list overload of withLabelNames.
            /// </summary>
            static Delegate cb_withLabelNames_Ljava_util_List_;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates and caches the delegate.
            /// </summary>
            static Delegate GetWithLabelNames_Ljava_util_List_Handler()
            {
                if (cb_withLabelNames_Ljava_util_List_ == null)
                    cb_withLabelNames_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_WithLabelNames_Ljava_util_List_);
                return cb_withLabelNames_Ljava_util_List_;
            }

            /// <summary>
            /// Java-to-managed entry for withLabelNames(List); it wraps the Java list without
            /// taking ownership.
            /// </summary>
            static IntPtr n_WithLabelNames_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_labelNames)
            {
                global::Syravo.Support.Guide.HelpCenterConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Strings are marshalled as java.lang.String elements of the wrapped list.
                global::System.Collections.Generic.IList<string> labelNames = global::Android.Runtime.JavaList<string>.FromJniHandle(native_labelNames, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.WithLabelNames(labelNames));
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// List form of WithLabelNames; the strings are copied into a temporary Java list for
            /// the call.
            /// </summary>
            [Register("withLabelNames", "(Ljava/util/List;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithLabelNames_Ljava_util_List_Handler")]
            public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder WithLabelNames(global::System.Collections.Generic.IList<string> labelNames)
            {
                const string __id = "withLabelNames.(Ljava/util/List;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
                // Temporary list reference, released in the finally block.
                IntPtr native_labelNames = global::Android.Runtime.JavaList<string>.ToLocalJniHandle(labelNames);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_labelNames);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Releases the temporary list even on failure and keeps the managed list
                    // reachable until the call is over.
                    JNIEnv.DeleteLocalRef(native_labelNames);
                    GC.KeepAlive(labelNames);
                }
            }

            /// <summary>
            /// Cached delegate for the withShowConversationsMenuButton callback.
            /// </summary>
            static Delegate cb_withShowConversationsMenuButton_Z;
#pragma warning disable 0169
            /// <summary>
            /// Lazily creates and caches the delegate.
            /// </summary>
            static Delegate GetWithShowConversationsMenuButton_ZHandler()
            {
                if (cb_withShowConversationsMenuButton_Z == null)
                    cb_withShowConversationsMenuButton_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_WithShowConversationsMenuButton_Z);
                return cb_withShowConversationsMenuButton_Z;
            }

            /// <summary>
            /// Java-to-managed entry; forwards the boolean to the managed override and returns its
            /// Builder as a local reference.
            /// </summary>
            static IntPtr n_WithShowConversationsMenuButton_Z(IntPtr jnienv, IntPtr native__this, bool showConversationsMenuButton)
            {
                global::Syravo.Support.Guide.HelpCenterConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.WithShowConversationsMenuButton(showConversationsMenuButton));
            }
#pragma warning restore 0169

            /// <summary>
            /// Sets the conversations menu-button option on the Java builder and returns the
            /// chained Builder.
            /// </summary>
            [Register("withShowConversationsMenuButton", "(Z)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithShowConversationsMenuButton_ZHandler")]
            public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder WithShowConversationsMenuButton(bool showConversationsMenuButton)
            {
                const string __id = "withShowConversationsMenuButton.(Z)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(showConversationsMenuButton);
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, __args);
                    // GetObject takes over the returned reference and maps it to a Builder peer
                    // for chaining.
                    return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }

        }
    }
}
