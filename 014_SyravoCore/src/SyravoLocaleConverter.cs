/*
 * Wraps a Java class that turns a java.util.Locale into a locale string, with calls running in
 * both directions. Managed code calls into Java through ToHelpCenterLocaleString, and a managed
 * subclass may override that method so Java calls reach it. For the Java-to-managed path, the
 * Register attribute names the handler getter, which supplies a cached delegate to the n_ method.
 * That method rebuilds managed wrappers from the raw handles and calls the virtual method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Core
{
    /// <summary>
    ///  Locale converter from Java Locales to Syravo HelpCenter.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("syravo/core/SyravoLocaleConverter", DoNotGenerateAcw=true)]
    public class SyravoLocaleConverter : global::Java.Lang.Object {
        static Delegate cb_toHelpCenterLocaleString_Ljava_util_Locale_;
        #pragma warning disable 0169
        static Delegate GetToHelpCenterLocaleString_Ljava_util_Locale_Handler ()
        {
            // The delegate is built on the first request and reused for every later one.
            if (cb_toHelpCenterLocaleString_Ljava_util_Locale_ == null)
                cb_toHelpCenterLocaleString_Ljava_util_Locale_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ToHelpCenterLocaleString_Ljava_util_Locale_);
            return cb_toHelpCenterLocaleString_Ljava_util_Locale_;
        }

        static IntPtr n_ToHelpCenterLocaleString_Ljava_util_Locale_ (IntPtr jnienv, IntPtr native__this, IntPtr native_locale)
        {
            // DoNotTransfer: both references belong to the Java caller for this call, so the
            // wrappers must neither take nor free them.
            global::Syravo.Core.SyravoLocaleConverter __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.SyravoLocaleConverter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Locale locale = global::Java.Lang.Object.GetObject<global::Java.Util.Locale> (native_locale, JniHandleOwnership.DoNotTransfer);
            // The managed result is sent back as a new Java string local reference, which Java
            // receives as the return value.
            return JNIEnv.NewString (__this.ToHelpCenterLocaleString (locale));
        }
        #pragma warning restore 0169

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

        protected SyravoLocaleConverter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/core/SyravoLocaleConverter", typeof (SyravoLocaleConverter));

        [global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
        public unsafe SyravoLocaleConverter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means the Java object exists, so a second one is not
            // made.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() rather than this class lets a managed subclass get its own Java
            // peer class.
            var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            // Finish completes Java construction after SetHandle has bound the object, so the
            // wrapper is attached before the Java constructor runs.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        /// <summary>
        /// <para>Converts Java locales to Syravo HelpCenter locale valid strings</para>
        /// </summary>
        /// <returns>
        ///  HelpCenter locale string
        /// </returns>
        /// <param name="locale">
        /// <para>Java locale</para>
        /// </param>
        /// <java-name>
        /// toHelpCenterLocaleString
        /// </java-name>
        [global::Android.Runtime.RegisterAttribute ("toHelpCenterLocaleString", "(Ljava/util/Locale;)Ljava/lang/String;", "GetToHelpCenterLocaleString_Ljava_util_Locale_Handler")]
        public virtual unsafe string ToHelpCenterLocaleString (global::Java.Util.Locale locale)
        {
            const string __id = "toHelpCenterLocaleString.(Ljava/util/Locale;)Ljava/lang/String;";
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((locale == null) ? IntPtr.Zero : ((global::Java.Lang.Object) locale).Handle);
            // Virtual dispatch reaches any Java override. When this object is a managed subclass,
            // the call goes to the Java base method instead, so calling base from an override does
            // not loop back into managed code.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
            // GetString copies the returned string and frees its local reference; a Java null
            // gives null.
            string __rsval = JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            global::System.GC.KeepAlive (locale);
            return __rsval;
        }
    }
}
