/*
 * Binds the static methods of the Java class syravo/configurations/ConfigurationUtil, each
 * marshalling its .NET arguments into JNI values and calling the Java method of the same name
 * through _members. Lists and dictionaries become local Java collection handles that are deleted
 * in finally blocks after the call, while Java peers such as Bundle, Intent, Class and
 * configurations pass their existing handles, or zero for null. Returned lists are wrapped as
 * IList and returned configurations as Java.Lang.Object, each taking over the returned local
 * reference. GC.KeepAlive keeps the managed arguments reachable until the Java call ends, so their
 * handles stay valid throughout.
 */
namespace Syravo.Configurations
{
    using System;
    using System.Collections.Generic;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Java.Interop;
    using Java.Lang;
    using Java.Util;
    
    /// <java-name>syravo/configurations/ConfigurationUtil</java-name>
    [Android.Runtime.Register("syravo/configurations/ConfigurationUtil", DoNotGenerateAcw=true)]
    [System.Obsolete("This class is obsoleted in this android platform")]
    public class ConfigurationUtil : Java.Lang.Object
    {
        /// <summary>
        /// Hides the inherited class_ref and reads the Java class from _members, the same handle
        /// ThresholdClass returns.
        /// </summary>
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
        /// Wraps an existing Java reference; transfer states who owns that reference afterwards.
        /// </summary>
        protected ConfigurationUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        
        /// <java-name>addSelfIfNotInList</java-name>
        [Android.Runtime.Register("addSelfIfNotInList", "(Ljava/util/List;Lsyravo/configurations/Configuration;)Ljava/util/List;", "")]
        [global::System.Obsolete(@"deprecated")]
        public static unsafe global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> AddSelfIfNotInList(global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> configs, global::Syravo.Configurations.IConfiguration configuration)
        {
            // Produces a local JNI handle for configs, which this method deletes in the finally
            // block.
            IntPtr native_configs = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (configs);
            try {
                // Two argument slots on the stack, in the order of the Java signature: the list,
                // then the configuration.
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_configs);
                __args [1] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
                // The key is the Java method name and JNI signature joined by a dot, and it must
                // match the Java declaration exactly for the lookup to resolve.
                var __rm = _members.StaticMethods.InvokeObjectMethod ("addSelfIfNotInList.(Ljava/util/List;Lsyravo/configurations/Configuration;)Ljava/util/List;", __args);
                // TransferLocalRef gives the returned list's local reference to the wrapper, so it
                // is not deleted here.
                return global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // In finally so the temporary list handle is released even when the Java call
                // throws.
                JNIEnv.DeleteLocalRef (native_configs);
                global::System.GC.KeepAlive (configs);
                global::System.GC.KeepAlive (configuration);
            }
        }
        
        /// <java-name>addToBundle</java-name>
        [Android.Runtime.Register("addToBundle", "(Landroid/os/Bundle;Lsyravo/configurations/Configuration;)V", "")]
        [global::System.Obsolete(@"deprecated")]
        public static unsafe void AddToBundle(global::Android.OS.Bundle bundle, global::Syravo.Configurations.IConfiguration configuration)
        {
            // Both arguments are already Java peers, so no temporary handles are created and no
            // try/finally is needed.
            var __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((bundle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bundle).Handle);
            __args [1] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
            _members.StaticMethods.InvokeVoidMethod ("addToBundle.(Landroid/os/Bundle;Lsyravo/configurations/Configuration;)V", __args);
            // Keeps bundle and configuration alive until the void call has returned.
            global::System.GC.KeepAlive (bundle);
            global::System.GC.KeepAlive (configuration);
        }
        
        /// <java-name>addToIntent</java-name>
        [Android.Runtime.Register("addToIntent", "(Landroid/content/Intent;Lsyravo/configurations/Configuration;)V", "")]
        [global::System.Obsolete(@"deprecated")]
        public static unsafe void AddToIntent(global::Android.Content.Intent intent, global::Syravo.Configurations.IConfiguration configuration)
        {
            // Same pattern as AddToBundle, with an Intent in the first slot.
            var __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
            __args [1] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
            _members.StaticMethods.InvokeVoidMethod ("addToIntent.(Landroid/content/Intent;Lsyravo/configurations/Configuration;)V", __args);
            global::System.GC.KeepAlive (intent);
            global::System.GC.KeepAlive (configuration);
        }
        
        /// <java-name>addToMap</java-name>
        [Android.Runtime.Register("addToMap", "(Ljava/util/Map;Lsyravo/configurations/Configuration;)V", "")]
        [global::System.Obsolete(@"deprecated")]
        public static unsafe void AddToMap(global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> stringObjectMap, global::Syravo.Configurations.IConfiguration configuration)
        {
            // Converts the string-to-object dictionary into a local java.util.Map handle, released
            // in finally.
            IntPtr native_stringObjectMap = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (stringObjectMap);
            try {
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_stringObjectMap);
                __args [1] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
                // Void call; whatever the Java side does to the map is not copied back into
                // stringObjectMap here.
                _members.StaticMethods.InvokeVoidMethod ("addToMap.(Ljava/util/Map;Lsyravo/configurations/Configuration;)V", __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_stringObjectMap);
                global::System.GC.KeepAlive (stringObjectMap);
                global::System.GC.KeepAlive (configuration);
            }
        }
        
        /// <java-name>extractConfigsFromMap</java-name>
        [Android.Runtime.Register("extractConfigsFromMap", "(Ljava/util/Map;)Ljava/util/List;", "")]
        [global::System.Obsolete(@"deprecated")]
        public static unsafe global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> ExtractConfigsFromMap(global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> data)
        {
            // The single Map argument becomes a local handle; the returned List is wrapped as
            // IList of configurations.
            IntPtr native_data = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (data);
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_data);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("extractConfigsFromMap.(Ljava/util/Map;)Ljava/util/List;", __args);
                return global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_data);
                global::System.GC.KeepAlive (data);
            }
        }
        
        /// <java-name>findConfigForType</java-name>
        /// <java-type>
        ///   <typeParameters>
        ///     <typeParameter name="E extends syravo.configurations.Configuration">
        ///     </typeParameter>
        ///   </typeParameters>
        /// </java-type>
        [Android.Runtime.Register("findConfigForType", "(Ljava/util/List;Ljava/lang/Class;)Lsyravo/configurations/Configuration;", "")]
        [global::Java.Interop.JavaTypeParameters(new string [] {"E extends syravo.configurations.Configuration"})]
        [global::System.Obsolete(@"deprecated")]
        public static unsafe global::Java.Lang.Object FindConfigForType(global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> configs, global::Java.Lang.Class clazz)
        {
            // clazz picks the Java type to look for; the return type is Java.Lang.Object because
            // the Java generic E is bounded by Configuration, so callers must convert the result
            // themselves.
            IntPtr native_configs = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (configs);
            try {
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_configs);
                __args [1] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("findConfigForType.(Ljava/util/List;Ljava/lang/Class;)Lsyravo/configurations/Configuration;", __args);
                // Wraps the returned reference as a plain Java.Lang.Object, taking over the local
                // reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_configs);
                global::System.GC.KeepAlive (configs);
                global::System.GC.KeepAlive (clazz);
            }
        }
        
        /// <java-name>fromBundle</java-name>
        /// <java-type>
        ///   <typeParameters>
        ///     <typeParameter name="E extends syravo.configurations.Configuration">
        ///     </typeParameter>
        ///   </typeParameters>
        /// </java-type>
        [Android.Runtime.Register("fromBundle", "(Landroid/os/Bundle;Ljava/lang/Class;)Lsyravo/configurations/Configuration;", "")]
        [global::Java.Interop.JavaTypeParameters(new string [] {"E extends syravo.configurations.Configuration"})]
        [global::System.Obsolete(@"deprecated")]
        public static unsafe global::Java.Lang.Object FromBundle(global::Android.OS.Bundle bundle, global::Java.Lang.Class clazz)
        {
            // Bundle and Class are Java peers, so their handles go straight into the argument
            // slots.
            var __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((bundle == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bundle).Handle);
            __args [1] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
            var __rm = _members.StaticMethods.InvokeObjectMethod ("fromBundle.(Landroid/os/Bundle;Ljava/lang/Class;)Lsyravo/configurations/Configuration;", __args);
            // The result is wrapped before the KeepAlive calls, so both arguments stay reachable
            // through the conversion.
            var __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            global::System.GC.KeepAlive (bundle);
            global::System.GC.KeepAlive (clazz);
            return __ret;
        }

        /// <java-name>fromMap</java-name>
        /// <java-type>
        ///   <typeParameters>
        ///     <typeParameter name="E extends syravo.configurations.Configuration">
        ///     </typeParameter>
        ///   </typeParameters>
        /// </java-type>
        [Android.Runtime.Register("fromMap", "(Ljava/util/Map;Ljava/lang/Class;)Lsyravo/configurations/Configuration;", "")]
        [global::Java.Interop.JavaTypeParameters(new string [] {"E extends syravo.configurations.Configuration"})]
        [global::System.Obsolete(@"deprecated")]
        public static unsafe global::Java.Lang.Object FromMap(global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> stringObjectMap, global::Java.Lang.Class clazz)
        {
            // The dictionary becomes a local Map handle; clazz selects the configuration type to
            // build from it.
            IntPtr native_stringObjectMap = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (stringObjectMap);
            try {
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue (native_stringObjectMap);
                __args [1] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("fromMap.(Ljava/util/Map;Ljava/lang/Class;)Lsyravo/configurations/Configuration;", __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_stringObjectMap);
                global::System.GC.KeepAlive (stringObjectMap);
                global::System.GC.KeepAlive (clazz);
            }
        }
        /// <summary>
        /// Member cache for the Java class, used by class_ref, ThresholdClass and every
        /// StaticMethods call above.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/configurations/ConfigurationUtil", typeof (global::Syravo.Configurations.ConfigurationUtil));
    }
}
