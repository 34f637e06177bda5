/*
 * Wraps a serializable Java object that describes a section. It carries identifiers, name and
 * description, URLs, locales, position, sorting, timestamps, an article count and an outdated
 * flag. Managed code creates one with the parameterless constructor and reads each value through a
 * property that calls the Java getter of the same name. Every property also has a cached delegate
 * and an n_ callback, so a Java call can reach an override in a managed subclass. Strings cross
 * JNI as converted Java strings and int and bool values pass directly, while Long and Date values
 * stay Java objects wrapped on the managed side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support
{
    [Register("syravo/support/Section", DoNotGenerateAcw = true)]
    public class Section : Java.Lang.Object, Java.IO.ISerializable
    {
        /// <summary>
        /// Names the Java class by its JNI path. The constructor, every getter and every callback
        /// resolve their Java method through this table.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("syravo/support/Section", typeof(Section));

        /// <summary>
        /// Raw JNI handle of the Java class that _members resolved.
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
        /// Wraps an existing Java object when the runtime has to turn a JNI handle into a managed
        /// Section. The transfer value says who owns the handle.
        /// </summary>
        protected Section(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe Section() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java peer already exists, so construction
            // stops here instead of creating a second Java object.
            if (Handle != IntPtr.Zero)
                return;

            {
                // Uses the Java no-argument constructor, so there are no argument wrappers to keep
                // alive and no finally block is needed. Passing the runtime type lets a managed
                // subclass get its own Java class.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
                // Binds the new Java object to this wrapper before FinishCreateInstance completes
                // construction.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
        }

        /// <summary>
        /// Holds the delegate for n_GetArticlesCount, created on first request and reused
        /// afterwards. Every cb_ field in this class works the same way for its own property.
        /// </summary>
        static Delegate? cb_getArticlesCount;

        /// <summary>
        /// The getter's Register attribute names this method. The runtime calls it to get the
        /// native callback when a managed subclass overrides ArticlesCount.
        /// </summary>
        static Delegate GetGetArticlesCountHandler()
        {
            if (cb_getArticlesCount is null)
                cb_getArticlesCount = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetArticlesCount);
            return cb_getArticlesCount;
        }

        static int n_GetArticlesCount(IntPtr jnienv, IntPtr native__this)
        {
            // The handle belongs to the Java caller, so DoNotTransfer leaves its release to Java.
            // Every n_ callback below resolves its instance the same way.
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Section>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // An int needs no JNI reference, so the value of the virtual property, including any
            // override, is returned as it is.
            return __this!.ArticlesCount;
        }

        public virtual unsafe int ArticlesCount
        {
            [Register("getArticlesCount", "()I", "GetGetArticlesCountHandler")]
            get
            {
                // Calls Java getArticlesCount virtually. The int result carries no reference that
                // needs releasing.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("getArticlesCount.()I", this, null);
                return __rm;
            }
        }

        static Delegate? cb_getCategoryId;

        static Delegate GetGetCategoryIdHandler()
        {
            if (cb_getCategoryId is null)
                cb_getCategoryId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCategoryId);
            return cb_getCategoryId;
        }

        static IntPtr n_GetCategoryId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Section>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A Java Long is an object, not a primitive, so it is returned to Java as a new local
            // reference like any other object.
            return JNIEnv.ToLocalJniHandle(__this!.CategoryId);
        }

        /// <summary>
        /// A Java Long object rather than a managed long, so Java can return null here. Use
        /// LongValue to read the number.
        /// </summary>
        public virtual unsafe global::Java.Lang.Long? CategoryId
        {
            [Register("getCategoryId", "()Ljava/lang/Long;", "GetGetCategoryIdHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getCategoryId.()Ljava/lang/Long;", this, null);
                // TransferLocalRef hands the returned local reference to the Long wrapper, which
                // releases it.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Long>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getCreatedAt;

        static Delegate GetGetCreatedAtHandler()
        {
            if (cb_getCreatedAt is null)
                cb_getCreatedAt = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCreatedAt);
            return cb_getCreatedAt;
        }

        static IntPtr n_GetCreatedAt(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Section>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed CreatedAt value, including any override, to Java as a new local
            // reference to the Date.
            return JNIEnv.ToLocalJniHandle(__this!.CreatedAt);
        }

        /// <summary>
        /// Stays a Java.Util.Date rather than a managed DateTime. Any conversion is left to the
        /// caller.
        /// </summary>
        public virtual unsafe global::Java.Util.Date? CreatedAt
        {
            [Register("getCreatedAt", "()Ljava/util/Date;", "GetGetCreatedAtHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getCreatedAt.()Ljava/util/Date;", this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Util.Date>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getDescription;

        static Delegate GetGetDescriptionHandler()
        {
            if (cb_getDescription is null)
                cb_getDescription = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetDescription);
            return cb_getDescription;
        }

        static IntPtr n_GetDescription(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Section>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Turns the managed string into a new Java string and returns its local reference to
            // the Java caller.
            return JNIEnv.NewString(__this!.Description);
        }

        public virtual unsafe string? Description
        {
            [Register("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getDescription.()Ljava/lang/String;", this, null);
                // GetString turns the Java string into a managed string and, because of
                // TransferLocalRef, releases the local reference. The other string properties read
                // their values the same way.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getHtmlUrl;

        static Delegate GetGetHtmlUrlHandler()
        {
            if (cb_getHtmlUrl is null)
                cb_getHtmlUrl = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetHtmlUrl);
            return cb_getHtmlUrl;
        }

        static IntPtr n_GetHtmlUrl(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Section>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same conversion as Description: the managed HtmlUrl becomes a new Java string for
            // the caller.
            return JNIEnv.NewString(__this!.HtmlUrl);
        }

        public virtual unsafe string? HtmlUrl
        {
            [Register("getHtmlUrl", "()Ljava/lang/String;", "GetGetHtmlUrlHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getHtmlUrl.()Ljava/lang/String;", this, null);
                // Reads Java getHtmlUrl and converts the result to a managed string, releasing the
                // Java reference.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getId;

        static Delegate GetGetIdHandler()
        {
            if (cb_getId is null)
                cb_getId = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetId);
            return cb_getId;
        }

        static IntPtr n_GetId(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Section>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Id is a Java Long object, so it goes back to Java as a local reference rather than
            // as a primitive.
            return JNIEnv.ToLocalJniHandle(__this!.Id);
        }

        /// <summary>
        /// Like CategoryId, a Java Long object that Java may return as null instead of a number.
        /// </summary>
        public virtual unsafe global::Java.Lang.Long? Id
        {
            [Register("getId", "()Ljava/lang/Long;", "GetGetIdHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getId.()Ljava/lang/Long;", this, null);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Long>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_isOutdated;

        static Delegate GetIsOutdatedHandler()
        {
            if (cb_isOutdated is null)
                cb_isOutdated = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool>)n_IsOutdated);
            return cb_isOutdated;
        }

        static bool n_IsOutdated(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Section>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // A JNI boolean maps straight onto a managed bool, so no conversion or reference
            // handling is needed.
            return __this!.IsOutdated;
        }

        public virtual unsafe bool IsOutdated
        {
            [Register("isOutdated", "()Z", "GetIsOutdatedHandler")]
            get
            {
                // Calls Java isOutdated virtually and returns its boolean as it is.
                var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("isOutdated.()Z", this, null);
                return __rm;
            }
        }

        static Delegate? cb_getLocale;

        static Delegate GetGetLocaleHandler()
        {
            if (cb_getLocale is null)
                cb_getLocale = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetLocale);
            return cb_getLocale;
        }

        static IntPtr n_GetLocale(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Section>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed Locale string into a new Java string for the Java caller.
            return JNIEnv.NewString(__this!.Locale);
        }

        public virtual unsafe string? Locale
        {
            [Register("getLocale", "()Ljava/lang/String;", "GetGetLocaleHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getLocale.()Ljava/lang/String;", this, null);
                // Locale crosses JNI as a Java string and comes back as a managed string. It is
                // kept separate from SourceLocale.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getName;

        static Delegate GetGetNameHandler()
        {
            if (cb_getName is null)
                cb_getName = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetName);
            return cb_getName;
        }

        static IntPtr n_GetName(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Section>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed Name becomes a new Java string returned to the caller.
            return JNIEnv.NewString(__this!.Name);
        }

        public virtual unsafe string? Name
        {
            [Register("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getName.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getPosition;

        static Delegate GetGetPositionHandler()
        {
            if (cb_getPosition is null)
                cb_getPosition = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetPosition);
            return cb_getPosition;
        }

        static int n_GetPosition(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Section>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Position is an int, so the value of the virtual property passes back without a JNI
            // reference.
            return __this!.Position;
        }

        public virtual unsafe int Position
        {
            [Register("getPosition", "()I", "GetGetPositionHandler")]
            get
            {
                // Calls Java getPosition virtually. The int result needs no release.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("getPosition.()I", this, null);
                return __rm;
            }
        }

        static Delegate? cb_getSorting;

        static Delegate GetGetSortingHandler()
        {
            if (cb_getSorting is null)
                cb_getSorting = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSorting);
            return cb_getSorting;
        }

        static IntPtr n_GetSorting(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Section>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed Sorting string into a new Java string for the caller.
            return JNIEnv.NewString(__this!.Sorting);
        }

        public virtual unsafe string? Sorting
        {
            [Register("getSorting", "()Ljava/lang/String;", "GetGetSortingHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getSorting.()Ljava/lang/String;", this, null);
                // Sorting is read as a plain string, and this wrapper does not interpret it.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getSourceLocale;

        static Delegate GetGetSourceLocaleHandler()
        {
            if (cb_getSourceLocale is null)
                cb_getSourceLocale = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSourceLocale);
            return cb_getSourceLocale;
        }

        static IntPtr n_GetSourceLocale(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Section>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed SourceLocale becomes a new Java string returned to the caller.
            return JNIEnv.NewString(__this!.SourceLocale);
        }

        public virtual unsafe string? SourceLocale
        {
            [Register("getSourceLocale", "()Ljava/lang/String;", "GetGetSourceLocaleHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getSourceLocale.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getUpdatedAt;

        static Delegate GetGetUpdatedAtHandler()
        {
            if (cb_getUpdatedAt is null)
                cb_getUpdatedAt = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetUpdatedAt);
            return cb_getUpdatedAt;
        }

        static IntPtr n_GetUpdatedAt(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Section>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the managed UpdatedAt Date to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle(__this!.UpdatedAt);
        }

        public virtual unsafe global::Java.Util.Date? UpdatedAt
        {
            [Register("getUpdatedAt", "()Ljava/util/Date;", "GetGetUpdatedAtHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getUpdatedAt.()Ljava/util/Date;", this, null);
                // TransferLocalRef hands the returned Date reference to the wrapper, which
                // releases it.
                return global::Java.Lang.Object.GetObject<global::Java.Util.Date>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate? cb_getUrl;

        static Delegate GetGetUrlHandler()
        {
            if (cb_getUrl is null)
                cb_getUrl = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetUrl);
            return cb_getUrl;
        }

        static IntPtr n_GetUrl(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Section>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same string conversion as HtmlUrl, here for the managed Url value.
            return JNIEnv.NewString(__this!.Url);
        }

        public virtual unsafe string? Url
        {
            [Register("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
            get
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getUrl.()Ljava/lang/String;", this, null);
                // Reads Java getUrl and converts the result to a managed string, releasing the
                // Java reference.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
