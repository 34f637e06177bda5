/*
 * Wraps a Java location handle class so managed code can create it and call its methods through
 * JNI. The public constructor builds the Java object from five arguments, and the internal one
 * wraps a Java reference that already exists. Each property and method sends one Java call through
 * the shared static `_members` table, naming the target by a signature string that has to match
 * its `Register` attribute. After each call, `GC.KeepAlive` holds the managed arguments until the
 * native side no longer needs their handles.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Galraria.Nao
{
    [Register("com/soltelio/naosdkwrapper/NAOLocationHandle", DoNotGenerateAcw = true)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("android")]
    public sealed class NAOLocationHandle : global::Galraria.Nao.NAOServiceHandle
    {


        /// <summary>
        /// Returns the JNI class reference that `_members` holds for this Java type.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java reference that already exists instead of creating a new one, and `transfer`
        /// decides whether this wrapper takes over that reference.
        /// </summary>
        internal NAOLocationHandle(IntPtr javaReference, JniHandleOwnership transfer) : base(
            javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;Ljava/lang/Class;Ljava/lang/String;Lcom/galraria/naosdk/api/external/NAOLocationListener;Lcom/galraria/naosdk/api/external/NAOSensorsListener;)V", "")]
        public unsafe NAOLocationHandle(global::Android.Content.Context context, global::Java.Lang.Class cls, string key, global::Galraria.Nao.INAOLocationListener client, global::Galraria.Nao.INAOSensorsListener sensorsListener) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object is already bound to this wrapper, so a second
            // Java instance is not built.
            if (Handle != IntPtr.Zero)
                return;

            // Converts the key into a Java string local reference, which is released in the
            // `finally` block even if construction throws.
            IntPtr native_key = JNIEnv.NewString(key);
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[5];
                // A null managed argument is passed as `IntPtr.Zero`, which Java receives as null;
                // the same rule applies to the three arguments after the key.
                __args[0] = new JniArgumentValue((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object)context).Handle);
                __args[1] = new JniArgumentValue((cls == null) ? IntPtr.Zero : ((global::Java.Lang.Object)cls).Handle);
                __args[2] = new JniArgumentValue(native_key);
                __args[3] = new JniArgumentValue((client == null) ? IntPtr.Zero : ((global::Java.Lang.Object)client).Handle);
                __args[4] = new JniArgumentValue((sensorsListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object)sensorsListener).Handle);
                // The handle from `StartCreateInstance` has to be stored with `SetHandle` before
                // `FinishCreateInstance` runs, so the Java constructor runs against an object
                // already bound to this wrapper.
                var __r = _members.InstanceMethods.StartCreateInstance("(Landroid/content/Context;Ljava/lang/Class;Ljava/lang/String;Lcom/galraria/naosdk/api/external/NAOLocationListener;Lcom/galraria/naosdk/api/external/NAOSensorsListener;)V", GetType(), __args);
                // `TransferLocalRef` passes the local reference to the wrapper, which then manages
                // it.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Landroid/content/Context;Ljava/lang/Class;Ljava/lang/String;Lcom/galraria/naosdk/api/external/NAOLocationListener;Lcom/galraria/naosdk/api/external/NAOSensorsListener;)V", this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_key);
                // Keeps the managed peers reachable until the constructor call has finished using
                // their raw handles.
                GC.KeepAlive(context);
                GC.KeepAlive(cls);
                GC.KeepAlive(client);
                GC.KeepAlive(sensorsListener);
            }
        }

        
        public override unsafe string ApiKey {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.soltelio.naosdkwrapper']/class[@name='NAOLocationHandle']/method[@name='getApiKey' and count(parameter)=0]"
            [Register("getApiKey", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getApiKey.()Ljava/lang/String;";
            
                // Calls the Java getter by signature without arguments and gets back a local
                // reference to a Java string.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                // Turns the returned reference into a .NET string and, through `TransferLocalRef`,
                // releases the local reference.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        public unsafe string DatabaseVersions {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.soltelio.naosdkwrapper']/class[@name='NAOLocationHandle']/method[@name='getDatabaseVersions' and count(parameter)=0]"
            [Register("getDatabaseVersions", "()Ljava/lang/String;", "")]
            get {
                const string __id = "getDatabaseVersions.()Ljava/lang/String;";
            
                // Works like `ApiKey`, but reads the database versions string from the Java
                // object.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        public override unsafe global::Galraria.Nao.NAOPowerMode PowerMode {
            [Register("getPowerMode", "()Lcom/galraria/naosdk/api/external/TPOWERMODE;", "")]
            get {
                const string __id = "getPowerMode.()Lcom/galraria/naosdk/api/external/TPOWERMODE;";
            
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
                // Wraps the returned Java object as a `NAOPowerMode` peer and takes over its local
                // reference.
                return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOPowerMode>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [Register("setPowerMode", "(Lcom/galraria/naosdk/api/external/TPOWERMODE;)V", "")]
            set {
                const string __id = "setPowerMode.(Lcom/galraria/naosdk/api/external/TPOWERMODE;)V";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // A null power mode is passed as Java null.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    // Keeps `value` reachable until the Java setter returns, because only its raw
                    // handle was passed.
                    GC.KeepAlive (value);
                }
            }
        }
        // Metadata.xml XPath method reference: path="/api/package[@name='com.soltelio.naosdkwrapper']/class[@name='NAOLocationHandle']/method[@name='start' and count(parameter)=0]"
        [Register("start", "()Z", "")]
        public override unsafe bool Start()
        {
            const string __id = "start.()Z";
            
                // The Java boolean result is returned unchanged.
                var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
                return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.soltelio.naosdkwrapper']/class[@name='NAOLocationHandle']/method[@name='stop' and count(parameter)=0]"
        [Register("stop", "()V", "")]
        public override unsafe void Stop()
        {
            const string __id = "stop.()V";

            // No arguments are passed, so there is nothing to keep alive after the call.
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.soltelio.naosdkwrapper']/class[@name='NAOLocationHandle']/method[@name='synchronizeData' and count(parameter)=1 and parameter[1][@type='com.galraria.naosdk.api.external.NAOSyncListener']]"
        [Register("synchronizeData", "(Lcom/galraria/naosdk/api/external/NAOSyncListener;)V", "")]
        public override unsafe void SynchronizeData(global::Galraria.Nao.INAOSyncListener listener)
        {
            const string __id = "synchronizeData.(Lcom/galraria/naosdk/api/external/NAOSyncListener;)V";
            try {
                var __args = stackalloc JniArgumentValue [1];
                // A null listener is passed as Java null.
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Per-type cache that resolves the Java class and the method IDs named by the `__id`
        /// strings; the class path given here must match this class's `Register` attribute.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members =
            new XAPeerMembers("com/soltelio/naosdkwrapper/NAOLocationHandle", typeof(NAOLocationHandle));
    };
}
