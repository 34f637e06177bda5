/*
 * Wraps a serializable Java object that holds an article, a section and a category. Managed code
 * can create one from the three parts and read each part back. The constructor creates the Java
 * peer through _members and attaches its handle to this wrapper. Each getter calls the Java method
 * of the same name virtually. The paired n_ callback and cached delegate let a Java call reach a
 * managed subclass that overrides the property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support
{
    [Register("syravo/support/SearchArticle", DoNotGenerateAcw = true)]
    public class SearchArticle : Java.Lang.Object, Java.IO.ISerializable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("syravo/support/SearchArticle", typeof(SearchArticle));

        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java object when the runtime has to turn a JNI handle into a managed
        /// SearchArticle. The transfer value says who owns the handle.
        /// </summary>
        protected SearchArticle(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lsyravo/support/Article;Lsyravo/support/Section;Lsyravo/support/Category;)V", "")]
        public unsafe SearchArticle(Article article, Section section, Category category) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means a Java peer exists, for example when Java created
            // the object first, so no second Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                var __args = stackalloc JniArgumentValue[3];
                // A null argument is passed as a zero handle, which reaches the Java constructor
                // as null. The same holds for section and category.
                __args[0] = new JniArgumentValue((article == null) ? IntPtr.Zero : ((global::Java.Lang.Object)article).Handle);
                __args[1] = new JniArgumentValue((section == null) ? IntPtr.Zero : ((global::Java.Lang.Object)section).Handle);
                __args[2] = new JniArgumentValue((category == null) ? IntPtr.Zero : ((global::Java.Lang.Object)category).Handle);
                // Passing the runtime type lets a managed subclass get its own Java class created
                // instead of this one. SetHandle binds the new Java object to the wrapper before
                // FinishCreateInstance completes construction.
                var __r = _members.InstanceMethods.StartCreateInstance("(Lsyravo/support/Article;Lsyravo/support/Section;Lsyravo/support/Category;)V", ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Lsyravo/support/Article;Lsyravo/support/Section;Lsyravo/support/Category;)V", this, __args);
            }
            finally
            {
                // Keeps the three argument wrappers reachable until the JNI calls have returned,
                // so their handles are not released while Java still reads them.
                global::System.GC.KeepAlive((global::Java.Lang.Object)article);
                global::System.GC.KeepAlive((global::Java.Lang.Object)section);
                global::System.GC.KeepAlive((global::Java.Lang.Object)category);
            }
        }

        /// <summary>
        /// Holds the delegate for n_GetArticle, created on first request and reused on every later
        /// request.
        /// </summary>
        static Delegate? cb_getArticle;

        /// <summary>
        /// The getter's Register attribute names this method. The runtime calls it to get the
        /// native callback when a managed subclass overrides Article.
        /// </summary>
        static Delegate GetGetArticleHandler()
        {
            if (cb_getArticle is null)
                cb_getArticle = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetArticle);
            return cb_getArticle;
        }

        static IntPtr n_GetArticle(IntPtr jnienv, IntPtr native__this)
        {
            // The handle belongs to the Java caller, so DoNotTransfer leaves releasing it to Java.
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.SearchArticle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reading the virtual property runs a managed override if one exists. The resulting
            // object goes back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle(__this!.Article);
        }

        public virtual unsafe Article? Article
        {
            [Register("getArticle", "()Lsyravo/support/Article;", "GetGetArticleHandler")]
            get
            {
                // Calls the Java getter through virtual dispatch, so an override in a Java
                // subclass also takes effect.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getArticle.()Lsyravo/support/Article;", this, null);
                // TransferLocalRef hands the returned local reference to the wrapper, which
                // releases it.
                return global::Java.Lang.Object.GetObject<Article>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for n_GetCategory. It follows the same lazy creation as cb_getArticle.
        /// </summary>
        static Delegate? cb_getCategory;

        /// <summary>
        /// Named by the Category getter's Register attribute and used when a managed override of
        /// Category is wired to Java.
        /// </summary>
        static Delegate GetGetCategoryHandler()
        {
            if (cb_getCategory is null)
                cb_getCategory = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetCategory);
            return cb_getCategory;
        }

        static IntPtr n_GetCategory(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.SearchArticle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Runs the managed Category property, including any override, and returns the result
            // to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle(__this!.Category);
        }

        public virtual unsafe Category? Category
        {
            [Register("getCategory", "()Lsyravo/support/Category;", "GetGetCategoryHandler")]
            get
            {
                // Calls Java getCategory virtually. The wrapper then takes over the returned local
                // reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getCategory.()Lsyravo/support/Category;", this, null);
                return global::Java.Lang.Object.GetObject<Category>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for n_GetSection, created once in GetGetSectionHandler.
        /// </summary>
        static Delegate? cb_getSection;

        /// <summary>
        /// Named by the Section getter's Register attribute so that a managed override of Section
        /// can be reached from Java.
        /// </summary>
        static Delegate GetGetSectionHandler()
        {
            if (cb_getSection is null)
                cb_getSection = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSection);
            return cb_getSection;
        }

        static IntPtr n_GetSection(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.SearchArticle>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The section object returns to the Java caller as a new local reference. The caller's
            // own handle was not taken over.
            return JNIEnv.ToLocalJniHandle(__this!.Section);
        }

        public virtual unsafe Section? Section
        {
            [Register("getSection", "()Lsyravo/support/Section;", "GetGetSectionHandler")]
            get
            {
                // Calls Java getSection virtually and wraps the returned reference, releasing it
                // through TransferLocalRef.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getSection.()Lsyravo/support/Section;", this, null);
                return global::Java.Lang.Object.GetObject<Section>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
