/*
 * Wraps a Java class that holds two injection Providers and returns an object from get(). It also
 * implements the managed IFactory and IProvider interfaces, so it can be passed wherever those are
 * expected. An instance comes from the public constructor or the static Create. Both take the push
 * provider first and the device-id storage provider second, in that fixed order.
 * ProvidePushInterceptor is a static call that takes two plain objects instead of providers. Every
 * call goes through _members by "name.signature" string and keeps its managed arguments alive
 * until Java returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Core
{
    /// <summary>
    /// Because IProvider is implemented here, a consumer calling Get through that interface reaches
    /// the Java get() below.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute ("syravo/core/SyravoNetworkModule_ProvidePushInterceptorFactory", DoNotGenerateAcw=true)]
    public sealed class SyravoNetworkModule_ProvidePushInterceptorFactory : global::Java.Lang.Object, global::Dagger.Internal.IFactory, global::JavaX.Inject.IProvider {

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
        /// Wraps an existing Java reference; GetObject relies on it when turning a returned
        /// reference into this type, as Create does.
        /// </summary>
        internal SyravoNetworkModule_ProvidePushInterceptorFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Member table for the JNI class named here. The constructor signature and every invoke
        /// string below are resolved against it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/core/SyravoNetworkModule_ProvidePushInterceptorFactory", typeof (SyravoNetworkModule_ProvidePushInterceptorFactory));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='syravo.core']/class[@name='SyravoNetworkModule_ProvidePushInterceptorFactory']/constructor[@name='SyravoNetworkModule_ProvidePushInterceptorFactory' and count(parameter)=2 and parameter[1][@type='javax.inject.Provider&lt;java.lang.Object&gt;'] and parameter[2][@type='javax.inject.Provider&lt;java.lang.Object&gt;']]"
        [global::Android.Runtime.RegisterAttribute (".ctor", "(Ljavax/inject/Provider;Ljavax/inject/Provider;)V", "")]
        public unsafe SyravoNetworkModule_ProvidePushInterceptorFactory (global::JavaX.Inject.IProvider pushProvider, global::JavaX.Inject.IProvider pushDeviceIdStorageProvider) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, the Java object exists and no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            // The cast requires each provider to derive from Java.Lang.Object; one that only
            // implements IProvider throws InvalidCastException. A null provider goes as a Java
            // null.
            __args [0] = new JniArgumentValue ((pushProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushProvider).Handle);
            __args [1] = new JniArgumentValue ((pushDeviceIdStorageProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushDeviceIdStorageProvider).Handle);
            // Start creates the Java object and SetHandle binds it to this wrapper. Finish
            // completes construction with the same arguments, so both steps receive them.
            var __o = _members.InstanceMethods.StartCreateInstance ("(Ljavax/inject/Provider;Ljavax/inject/Provider;)V", GetType (), __args);
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Ljavax/inject/Provider;Ljavax/inject/Provider;)V", this, __args);
            // Keeps both provider wrappers reachable until the Java constructor has used their raw
            // handles.
            global::System.GC.KeepAlive (pushProvider);
            global::System.GC.KeepAlive (pushDeviceIdStorageProvider);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='SyravoNetworkModule_ProvidePushInterceptorFactory']/method[@name='create' and count(parameter)=2 and parameter[1][@type='javax.inject.Provider&lt;java.lang.Object&gt;'] and parameter[2][@type='javax.inject.Provider&lt;java.lang.Object&gt;']]"
        [global::Android.Runtime.RegisterAttribute ("create", "(Ljavax/inject/Provider;Ljavax/inject/Provider;)Lsyravo/core/SyravoNetworkModule_ProvidePushInterceptorFactory;", "")]
        public static unsafe global::Syravo.Core.SyravoNetworkModule_ProvidePushInterceptorFactory Create (global::JavaX.Inject.IProvider pushProvider, global::JavaX.Inject.IProvider pushDeviceIdStorageProvider)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((pushProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushProvider).Handle);
            __args [1] = new JniArgumentValue ((pushDeviceIdStorageProvider == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pushDeviceIdStorageProvider).Handle);
            // A static call with no receiver object. The returned local reference is wrapped
            // through the internal constructor, and a Java null gives null.
            var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Ljavax/inject/Provider;Ljavax/inject/Provider;)Lsyravo/core/SyravoNetworkModule_ProvidePushInterceptorFactory;", __args);
            var __rsval = global::Java.Lang.Object.GetObject<global::Syravo.Core.SyravoNetworkModule_ProvidePushInterceptorFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            global::System.GC.KeepAlive (pushProvider);
            global::System.GC.KeepAlive (pushDeviceIdStorageProvider);
            return __rsval;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='SyravoNetworkModule_ProvidePushInterceptorFactory']/method[@name='get' and count(parameter)=0]"
        [global::Android.Runtime.RegisterAttribute ("get", "()Ljava/lang/Object;", "")]
        public unsafe global::Java.Lang.Object Get ()
        {
            // The result is typed only as Java.Lang.Object, so callers cast it with JavaCast to
            // the type they expect.
            return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeAbstractObjectMethod ("get.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='SyravoNetworkModule_ProvidePushInterceptorFactory']/method[@name='providePushInterceptor' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.Object']]"
        [global::Android.Runtime.RegisterAttribute ("providePushInterceptor", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", "")]
        public static unsafe global::Java.Lang.Object ProvidePushInterceptor (global::Java.Lang.Object pushProvider, global::Java.Lang.Object pushDeviceIdStorage)
        {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
            // These parameters are already Java.Lang.Object, so their handles are read directly
            // and need no cast; null still goes as a Java null.
            __args [0] = new JniArgumentValue ((pushProvider == null) ? IntPtr.Zero : pushProvider.Handle);
            __args [1] = new JniArgumentValue ((pushDeviceIdStorage == null) ? IntPtr.Zero : pushDeviceIdStorage.Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("providePushInterceptor.(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", __args);
            // TransferLocalRef hands the returned reference to the wrapper, which frees the local
            // reference.
            var __rsval = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            global::System.GC.KeepAlive (pushProvider);
            global::System.GC.KeepAlive (pushDeviceIdStorage);
            return __rsval;
        }
    }
}
