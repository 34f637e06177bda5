/*
 * Exposes a Java enum whose INSTANCE constant is the SDK entry point, and forwards each member to
 * the matching Java method over JNI. Every call goes through the static _members table, which
 * finds Java members by "name.signature" strings, so each string must match the Java class
 * exactly. Init sends the context and three strings to that object. Identity, IsInitialized,
 * ActionHandlerRegistry and CoreModule read from the same object. Each result arrives as a local
 * reference that GetObject or GetArray takes over.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Core
{
    /// <summary>
    /// Syravo singleton initialized when sdk initialized
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("syravo/core/Syravo", DoNotGenerateAcw=true)]
    public sealed class Syravo : global::Java.Lang.Enum {
        /// <summary>
        /// Syravo instance
        /// </summary>
        [global::Android.Runtime.RegisterAttribute ("INSTANCE")]
        public static global::Syravo.Core.Syravo Instance {
            // Reads the static INSTANCE field again on every access and hands the local reference
            // to GetObject, which returns the managed wrapper. Nothing is stored in a managed
            // field.
            get {
                return global::Java.Lang.Object.GetObject<global::Syravo.Core.Syravo> (_members.StaticFields.GetObjectValue ("INSTANCE.Lsyravo/core/Syravo;").Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static new IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
        /// stands for. The base compares them with the runtime type when it chooses how to dispatch
        /// calls.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference. There is no public constructor, so instances come only
        /// from Java, through Instance, ValueOf, Values or another returned reference.
        /// </summary>
        internal Syravo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Bound to the JNI class name syravo/core/Syravo; each invoke string below is resolved
        /// against that class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/core/Syravo", typeof (Syravo));

        public unsafe global::Syravo.Core.IIdentity Identity {
            /// <summary>
            ///  Returns current identity
            /// </summary>
            [global::Android.Runtime.RegisterAttribute ("getIdentity", "()Lsyravo/core/Identity;", "")]
            get {
                // Calls getIdentity() on the Java object and wraps the returned reference as
                // IIdentity; a Java null comes back as null.
                return global::Java.Lang.Object.GetObject<global::Syravo.Core.IIdentity> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getIdentity.()Lsyravo/core/Identity;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
            /// <summary>
            ///  Sets the user identity used within SDK
            /// </summary>
            [global::Android.Runtime.RegisterAttribute ("setIdentity", "(Lsyravo/core/Identity;)V", "")]
            set {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // A null value goes to Java as a null reference. Any other value must derive from
                // Java.Lang.Object, or the cast throws.
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("setIdentity.(Lsyravo/core/Identity;)V", this, __args);
                // Keeps the managed wrapper reachable until setIdentity returns, so its handle
                // stays valid for the whole call.
                global::System.GC.KeepAlive (value);
            }
        }

        public unsafe bool IsInitialized {
            /// <summary>
            ///  Returns status of sdk
            /// </summary>
            /// <returns>
            ///  Whether the SDK has been initialized with application id and URL or not
            /// </returns>
            [global::Android.Runtime.RegisterAttribute ("isInitialized", "()Z", "")]
            get {
                return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isInitialized.()Z", this, null);
            }
        }

        /// <summary>
        ///  Returns action handler registry which contains ActionHandler instances
        /// </summary>
        /// <returns>
        ///  ActionHandlerRegistry instance
        /// </returns>
        [global::Android.Runtime.RegisterAttribute ("actionHandlerRegistry", "()Lsyravo/core/ActionHandlerRegistry;", "")]
        public unsafe global::Syravo.Core.IActionHandlerRegistry ActionHandlerRegistry ()
        {
            // Each call goes to Java again and wraps the returned local reference; the result is
            // not kept in a field here.
            return global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (_members.InstanceMethods.InvokeAbstractObjectMethod ("actionHandlerRegistry.()Lsyravo/core/ActionHandlerRegistry;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        ///  Returns core module instance
        /// </summary>
        /// <returns>
        ///  CoreModule instance
        /// </returns>
        [global::Android.Runtime.RegisterAttribute ("coreModule", "()Lsyravo/core/CoreModule;", "")]
        public unsafe global::Syravo.Core.CoreModule CoreModule ()
        {
            return global::Java.Lang.Object.GetObject<global::Syravo.Core.CoreModule> (_members.InstanceMethods.InvokeAbstractObjectMethod ("coreModule.()Lsyravo/core/CoreModule;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        ///  Initialize the SDK with application id and URL
        /// </summary>
        /// <param name="context">
        ///  Context
        /// </param>
        /// <param name="syravoUrl">
        ///  Syravo URL
        /// </param>
        /// <param name="applicationId">
        ///  Application id
        /// </param>
        /// <param name="oauthClientId">
        ///  Oauth client
        /// </param>
        [global::Android.Runtime.RegisterAttribute ("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe void Init (global::Android.Content.Context context, string syravoUrl, string applicationId, string oauthClientId)
        {
            // Each string becomes a new JNI local reference. The finally block deletes all three
            // even when init throws, so repeated calls do not fill the local reference table.
            IntPtr native_syravoUrl = JNIEnv.NewString (syravoUrl);
            IntPtr native_applicationId = JNIEnv.NewString (applicationId);
            IntPtr native_oauthClientId = JNIEnv.NewString (oauthClientId);
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [4];
            // The context goes by its existing handle, so no reference is made or freed for it.
            __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
            __args [1] = new JniArgumentValue (native_syravoUrl);
            __args [2] = new JniArgumentValue (native_applicationId);
            __args [3] = new JniArgumentValue (native_oauthClientId);
            try {
                _members.InstanceMethods.InvokeAbstractVoidMethod ("init.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_syravoUrl);
                JNIEnv.DeleteLocalRef (native_applicationId);
                JNIEnv.DeleteLocalRef (native_oauthClientId);
                // Only the raw context handle was passed, so the wrapper is kept alive until init
                // has returned.
                global::System.GC.KeepAlive (context);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='Syravo']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lsyravo/core/Syravo;", "")]
        public static unsafe global::Syravo.Core.Syravo ValueOf (string name)
        {
            // Created before the try, so the finally deletes only a reference that exists. Java
            // valueOf matches constant names: "INSTANCE" yields the same Java constant as
            // Instance, and an unknown name makes Java throw, which reaches managed code after the
            // reference is freed.
            IntPtr native_name = JNIEnv.NewString (name);
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_name);
                global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsyravo/core/Syravo;", __args);
                return global::Java.Lang.Object.GetObject<global::Syravo.Core.Syravo> (__result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_name);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='Syravo']/method[@name='values' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute ("values", "()[Lsyravo/core/Syravo;", "")]
        public static unsafe global::Syravo.Core.Syravo[] Values ()
        {
            // GetArray copies the Java array into a managed Syravo[] of the element type given by
            // typeof. With TransferLocalRef, it also frees the array's local reference.
            return (global::Syravo.Core.Syravo[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lsyravo/core/Syravo;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Syravo.Core.Syravo));
        }
    }
}
