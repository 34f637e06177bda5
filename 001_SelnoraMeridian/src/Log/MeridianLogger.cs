/*
 * Wraps a Java logging class and its nested feature enum so managed code can call them through
 * JNI, and lets a managed subclass answer the same calls when Java makes them. Each overridable
 * Java method appears here as three members working together: a public virtual method that packs
 * its arguments into JNI values and calls Java; a static n_ method that Java reaches on a subclass
 * instance, which unpacks the arguments and calls the managed override; and a Get…Handler method
 * that builds the delegate for that n_ method once and keeps it in a cb_ field. Every call goes
 * through the shared _members table, which finds Java methods and fields by "name.signature"
 * strings. Local references made for arguments are released in finally blocks, and results are
 * wrapped so the wrapper owns the returned local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Log
{
    /// <summary>
    /// Binds the existing Java class named in the attribute. DoNotGenerateAcw stops the build from
    /// emitting a Java callable wrapper for this type, so at runtime the Java class itself is the
    /// one instantiated and called.
    /// </summary>
    [Register("com/sysanex/meridian/log/MeridianLogger", DoNotGenerateAcw = true)]
    public class MeridianLogger : Java.Lang.Object
    {
        /// <summary>
        /// Log level constants mirrored from the Java class's static fields by name. The values
        /// rise with severity, from Verbose at 2 to Error at 6, so a test such as level &gt;= Warn
        /// picks only Warn and Error. Because they are C# const, each value is copied into every
        /// assembly that reads it, so changing one means rebuilding those callers.
        /// </summary>
        [Register("VERBOSE")]
        public const int Verbose = 2;
        [Register("DEBUG")]
        public const int Debug = 3;
        [Register("INFO")]
        public const int Info = 4;
        [Register("WARN")]
        public const int Warn = 5;
        [Register("ERROR")]
        public const int Error = 6;
        /// <summary>
        /// Also a const, so C# code reading it gets the compiled-in value rather than one read from
        /// the Java field at runtime.
        /// </summary>
        [Register("LOG_TAG_BASE")]
        public const string LogTagBase = "MeridianSDK";

        /// <summary>
        /// Lookup table shared by every instance and static call in the class. It resolves Java
        /// methods from the "name.signature" strings passed to it, so a string that does not match
        /// the Java class exactly fails when the call runs, not when the code is built.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/sysanex/meridian/log/MeridianLogger", typeof(MeridianLogger));

        /// <summary>
        /// Cached marshaling delegates, one for each overridable Java method. Each stays null until
        /// its Get…Handler is first asked for it, and from then on holds the same delegate for the
        /// life of the process.
        /// </summary>
        private static Delegate cb_getCounter;
        private static Delegate cb_andFeature_Lcom_sysanex_meridian_log_MeridianLogger_Feature_;
        private static Delegate cb_andFeatures_arrayLcom_sysanex_meridian_log_MeridianLogger_Feature_;
        private static Delegate cb_d_Ljava_lang_String_;
        private static Delegate cb_d_Ljava_lang_String_arrayLjava_lang_Object_;
        private static Delegate cb_d_Ljava_lang_String_Ljava_lang_Throwable_;
        private static Delegate cb_e_Ljava_lang_String_;
        private static Delegate cb_e_Ljava_lang_String_arrayLjava_lang_Object_;
        private static Delegate cb_e_Ljava_lang_String_Ljava_lang_Throwable_;
        private static Delegate cb_getCounterForLabel_Ljava_lang_String_;
        private static Delegate cb_i_Ljava_lang_String_;
        private static Delegate cb_i_Ljava_lang_String_arrayLjava_lang_Object_;
        private static Delegate cb_i_Ljava_lang_String_Ljava_lang_Throwable_;
        private static Delegate cb_v_Ljava_lang_String_;
        private static Delegate cb_v_Ljava_lang_String_arrayLjava_lang_Object_;
        private static Delegate cb_v_Ljava_lang_String_Ljava_lang_Throwable_;
        private static Delegate cb_w_Ljava_lang_String_;
        private static Delegate cb_w_Ljava_lang_String_arrayLjava_lang_Object_;
        private static Delegate cb_w_Ljava_lang_String_Ljava_lang_Throwable_;
        private static Delegate cb_wtf_Ljava_lang_String_;
        private static Delegate cb_wtf_Ljava_lang_String_Ljava_lang_Throwable_;

        /// <summary>
        /// Raw JNI handle of the Java class, read from the shared lookup table. It is internal so
        /// other bindings in the same assembly can pass the class where JNI expects one.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the base object this type's lookup table, so members are resolved on this Java
        /// class and not on java.lang.Object.
        /// </summary>
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base object which Java class and managed type
        /// this binding stands for; both come from the same lookup table, so they always describe
        /// the same class.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists. The runtime uses it when it needs a managed
        /// peer for a Java reference; transfer says whether the new wrapper takes over that
        /// reference or leaves it with the caller. It is protected so subclasses can pass it up.
        /// </summary>
        protected MeridianLogger(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        #region Counter
        /// <summary>
        /// Returns the delegate the runtime registers as the native body of getCounter when a
        /// managed subclass overrides Counter. It is created on the first request and the cached
        /// one is returned after that. JNINativeWrapper.CreateDelegate wraps n_GetCounter so an
        /// exception thrown by the override is handled at the JNI boundary and does not unwind
        /// through Java frames.
        /// </summary>
        private static Delegate GetGetCounterHandler()
        {
            if (cb_getCounter == null)
            {
                cb_getCounter = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetCounter));
            }
            return cb_getCounter;
        }

        /// <summary>
        /// Entry point Java reaches when getCounter is called on an instance whose managed type
        /// overrides Counter. The Java this reference belongs to the JNI caller, so the wrapper is
        /// found with DoNotTransfer and the reference is not released here.
        /// </summary>
        private static IntPtr n_GetCounter(IntPtr jnienv, IntPtr native__this)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle gives Java a new local reference of its own to receive as the
            // return value; a null Counter becomes a null Java reference.
            return JNIEnv.ToLocalJniHandle(self.Counter);
        }

        /// <summary>
        /// The Register on the getter ties this property to Java's getCounter and names
        /// GetGetCounterHandler as the way a subclass override is hooked up.
        /// </summary>
        public virtual unsafe MeridianHitCounter Counter
        {
            [Register("getCounter", "()Lcom/sysanex/meridian/log/MeridianHitCounter;", "GetGetCounterHandler")]
            get
            {
                // getCounter takes no arguments, so null is passed in place of an argument buffer.
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCounter.()Lcom/sysanex/meridian/log/MeridianHitCounter;", this, null);
                // TransferLocalRef makes the returned wrapper own the local reference from the
                // call and release it, so reading the property many times does not pile up
                // references; a null Java result gives null.
                return GetObject<MeridianHitCounter>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        #endregion Counter

        #region Features
        /// <summary>
        /// Builds the andFeature callback delegate on first use and then keeps returning the cached
        /// one, the same pattern every handler getter below follows.
        /// </summary>
        private static Delegate GetAndFeature_Lcom_sysanex_meridian_log_MeridianLogger_Feature_Handler()
        {
            if (cb_andFeature_Lcom_sysanex_meridian_log_MeridianLogger_Feature_ == null)
            {
                cb_andFeature_Lcom_sysanex_meridian_log_MeridianLogger_Feature_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_AndFeature_Lcom_sysanex_meridian_log_MeridianLogger_Feature_));
            }
            return cb_andFeature_Lcom_sysanex_meridian_log_MeridianLogger_Feature_;
        }

        /// <summary>
        /// Java-to-managed path for andFeature on a managed subclass. Both the this reference and
        /// the feature argument are borrowed with DoNotTransfer; the override runs, and the logger
        /// it returns goes back to Java as a fresh local reference.
        /// </summary>
        private static IntPtr n_AndFeature_Lcom_sysanex_meridian_log_MeridianLogger_Feature_(IntPtr jnienv, IntPtr native__this, IntPtr native_feature)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            MeridianLogger.Feature feature = GetObject<MeridianLogger.Feature>(native_feature, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.AndFeature(feature));
        }

        /// <summary>
        /// Calls Java's andFeature with one feature and returns the logger wrapper for whatever
        /// Java hands back; whether that is this same object or another one is up to the Java side.
        /// </summary>
        [Register("andFeature", "(Lcom/sysanex/meridian/log/MeridianLogger$Feature;)Lcom/sysanex/meridian/log/MeridianLogger;", "GetAndFeature_Lcom_sysanex_meridian_log_MeridianLogger_Feature_Handler")]
        public virtual unsafe MeridianLogger AndFeature(MeridianLogger.Feature feature)
        {
            // stackalloc puts the one-slot JNI argument buffer on the stack; it lives only for
            // this call, which is why it is filled and used before the method returns.
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null feature is sent as a zero handle, which Java receives as null.
            args[0] = new JniArgumentValue(feature == null ? IntPtr.Zero : feature.Handle);
            JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("andFeature.(Lcom/sysanex/meridian/log/MeridianLogger$Feature;)Lcom/sysanex/meridian/log/MeridianLogger;", this, args);
            MeridianLogger logger = GetObject<MeridianLogger>(result.Handle, JniHandleOwnership.TransferLocalRef);
            // Keeps the feature wrapper reachable until the Java call has returned. Without it the
            // collector could finalize the wrapper and drop its handle while Java is still reading
            // the argument.
            GC.KeepAlive(feature);
            return logger;
        }

        /// <summary>
        /// Cached delegate for the array overload andFeatures, made on the first request.
        /// </summary>
        private static Delegate GetAndFeatures_arrayLcom_sysanex_meridian_log_MeridianLogger_Feature_Handler()
        {
            if (cb_andFeatures_arrayLcom_sysanex_meridian_log_MeridianLogger_Feature_ == null)
            {
                cb_andFeatures_arrayLcom_sysanex_meridian_log_MeridianLogger_Feature_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_AndFeatures_arrayLcom_sysanex_meridian_log_MeridianLogger_Feature_));
            }
            return cb_andFeatures_arrayLcom_sysanex_meridian_log_MeridianLogger_Feature_;
        }

        /// <summary>
        /// Java-to-managed path for andFeatures. The Java array is copied into a new managed
        /// Feature array, the override runs on that copy, and the managed elements are then copied
        /// back into the Java array so the Java caller sees any element the override replaced.
        /// </summary>
        private static IntPtr n_AndFeatures_arrayLcom_sysanex_meridian_log_MeridianLogger_Feature_(IntPtr jnienv, IntPtr native__this, IntPtr native_features)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetArray borrows the Java array and returns a managed copy; a null Java array gives
            // null, which the guard below skips.
            MeridianLogger.Feature[] features = (MeridianLogger.Feature[])JNIEnv.GetArray(native_features, JniHandleOwnership.DoNotTransfer, typeof(MeridianLogger.Feature));
            // The result handle is made before the copy back, so the override's returned logger is
            // already converted when the array is written back.
            IntPtr handle = JNIEnv.ToLocalJniHandle(self.AndFeatures(features));
            if (features != null)
            {
                JNIEnv.CopyArray<MeridianLogger.Feature>(features, native_features);
            }
            return handle;
        }

        /// <summary>
        /// Varargs call: callers may list features inline, so AndFeatures(Feature.Maps,
        /// Feature.Search) is packed by C# into a two-element array and then copied into a new Java
        /// array for the call.
        /// </summary>
        [Register("andFeatures", "([Lcom/sysanex/meridian/log/MeridianLogger$Feature;)Lcom/sysanex/meridian/log/MeridianLogger;", "GetAndFeatures_arrayLcom_sysanex_meridian_log_MeridianLogger_Feature_Handler")]
        public virtual unsafe MeridianLogger AndFeatures(params MeridianLogger.Feature[] features)
        {
            // NewArray makes a separate Java array holding the same elements, so the managed array
            // does not follow Java's changes until the copy back in the finally block.
            IntPtr native_features = JNIEnv.NewArray<MeridianLogger.Feature>(features);
            MeridianLogger logger;
            // The try/finally makes sure the Java array is copied back and released even when the
            // Java call throws.
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_features);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("andFeatures.([Lcom/sysanex/meridian/log/MeridianLogger$Feature;)Lcom/sysanex/meridian/log/MeridianLogger;", this, args);
                logger = GetObject<MeridianLogger>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The copy back and release run only when a managed array was given, so a null
                // features argument skips both. CopyArray writes back any element Java replaced
                // before DeleteLocalRef frees the Java array.
                if (features != null)
                {
                    JNIEnv.CopyArray<MeridianLogger.Feature>(native_features, features);
                    JNIEnv.DeleteLocalRef(native_features);
                }
            }
            // Keeps the managed array and its element wrappers reachable until after the call and
            // the copy back.
            GC.KeepAlive(features);
            return logger;
        }
        #endregion Features

        #region Debug
        /// <summary>
        /// Cached delegate that lets Java's d(String) reach a managed override.
        /// </summary>
        private static Delegate GetD_Ljava_lang_String_Handler()
        {
            if (cb_d_Ljava_lang_String_ == null)
            {
                cb_d_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_D_Ljava_lang_String_));
            }
            return cb_d_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for d(String): the borrowed Java string is copied into a managed
        /// string, with null staying null, and handed to the override.
        /// </summary>
        private static void n_D_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
            self.D(message);
        }

        /// <summary>
        /// Sends one message to Java's d method; the managed string is copied into a new Java
        /// string for the duration of the call.
        /// </summary>
        [Register("d", "(Ljava/lang/String;)V", "GetD_Ljava_lang_String_Handler")]
        public virtual unsafe void D(string message)
        {
            // NewString makes a local reference that this method owns and must release itself.
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_message);
                // InvokeVirtualVoidMethod makes a virtual Java call when the instance is exactly
                // this type, and a non-virtual call to this class's own Java method when it is a
                // managed subclass, so a subclass override that calls base.D does not loop back
                // into itself.
                _members.InstanceMethods.InvokeVirtualVoidMethod("d.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Releasing the string in finally keeps repeated logging from filling the JNI
                // local reference table, including when Java throws.
                JNIEnv.DeleteLocalRef(native_message);
            }
        }

        /// <summary>
        /// Cached delegate for the d(String, Object[]) overload, built once on demand.
        /// </summary>
        private static Delegate GetD_Ljava_lang_String_arrayLjava_lang_Object_Handler()
        {
            if (cb_d_Ljava_lang_String_arrayLjava_lang_Object_ == null)
            {
                cb_d_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_D_Ljava_lang_String_arrayLjava_lang_Object_));
            }
            return cb_d_Ljava_lang_String_arrayLjava_lang_Object_;
        }

        /// <summary>
        /// Java-to-managed path for the argument-list overload. The string and the Object array are
        /// both borrowed; the override gets managed copies, and afterwards its array elements are
        /// written back into the Java array.
        /// </summary>
        private static void n_D_Ljava_lang_String_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_formattedMessage, IntPtr native__params)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string formattedMessage = JNIEnv.GetString(native_formattedMessage, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Object[] parameters = (Java.Lang.Object[])JNIEnv.GetArray(native__params, JniHandleOwnership.DoNotTransfer, typeof(Java.Lang.Object));
            self.D(formattedMessage, parameters);
            // Java may pass a null array, in which case nothing is copied back.
            if (parameters != null)
            {
                JNIEnv.CopyArray<Java.Lang.Object>(parameters, native__params);
            }
        }

        /// <summary>
        /// Sends a message together with a list of Java objects to Java's d(String, Object[]). C#
        /// params lets callers list the arguments inline, so D(text, a, b) sends a two-element Java
        /// Object array; each element must already be a Java.Lang.Object, not a plain managed
        /// value.
        /// </summary>
        [Register("d", "(Ljava/lang/String;[Ljava/lang/Object;)V", "GetD_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
        public virtual unsafe void D(string formattedMessage, params Java.Lang.Object[] @params)
        {
            // The Java string and the Java array are both created before the try, so the finally
            // block can release them once the call is over.
            IntPtr native_formattedMessage = JNIEnv.NewString(formattedMessage);
            IntPtr native__params = JNIEnv.NewArray<Java.Lang.Object>(@params);
            try
            {
                // Two slots: the string at index 0 and the array at index 1, in the order of the
                // Java signature.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_formattedMessage);
                args[1] = new JniArgumentValue(native__params);
                _members.InstanceMethods.InvokeVirtualVoidMethod("d.(Ljava/lang/String;[Ljava/lang/Object;)V", this, args);
            }
            finally
            {
                // The string is always released; cleanup of the array is guarded below because it
                // is done only when the caller passed a non-null @params.
                JNIEnv.DeleteLocalRef(native_formattedMessage);
                if (@params != null)
                {
                    // Copies Java's elements back into @params before the Java array is freed, so
                    // the managed array ends up matching what Java left in it.
                    JNIEnv.CopyArray<Java.Lang.Object>(native__params, @params);
                    JNIEnv.DeleteLocalRef(native__params);
                    GC.KeepAlive(@params);
                }
            }
        }

        /// <summary>
        /// Cached delegate for the d(String, Throwable) overload.
        /// </summary>
        private static Delegate GetD_Ljava_lang_String_Ljava_lang_Throwable_Handler()
        {
            if (cb_d_Ljava_lang_String_Ljava_lang_Throwable_ == null)
            {
                cb_d_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_D_Ljava_lang_String_Ljava_lang_Throwable_));
            }
            return cb_d_Ljava_lang_String_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Java-to-managed path for d with a throwable: the throwable is wrapped without taking
        /// ownership and may be null.
        /// </summary>
        private static void n_D_Ljava_lang_String_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_message, IntPtr native_tr)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Throwable tr = GetObject<Java.Lang.Throwable>(native_tr, JniHandleOwnership.DoNotTransfer);
            self.D(message, tr);
        }

        /// <summary>
        /// Logs a message with a Java throwable. Only Java.Lang.Throwable is accepted, so a managed
        /// exception must be turned into a Java throwable before it can be passed.
        /// </summary>
        [Register("d", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetD_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
        public virtual unsafe void D(string message, Java.Lang.Throwable tr)
        {
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_message);
                // A null throwable is sent as a zero handle, so Java receives null for it.
                args[1] = new JniArgumentValue(tr == null ? IntPtr.Zero : tr.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("d.(Ljava/lang/String;Ljava/lang/Throwable;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_message);
                // Keeps the throwable wrapper alive until Java has finished with its handle; this
                // runs in finally so it also covers a throwing call.
                GC.KeepAlive(tr);
            }
        }
        #endregion Debug

        #region Error
        /// <summary>
        /// Cached delegate for e(String), made on first request.
        /// </summary>
        private static Delegate GetE_Ljava_lang_String_Handler()
        {
            if (cb_e_Ljava_lang_String_ == null)
            {
                cb_e_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_E_Ljava_lang_String_));
            }
            return cb_e_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for e(String): borrows the Java string, converts it, and calls the
        /// managed override.
        /// </summary>
        private static void n_E_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
            self.E(message);
        }

        /// <summary>
        /// Error-level single-message call into Java's e method, with the same string ownership and
        /// virtual dispatch as D(string).
        /// </summary>
        [Register("e", "(Ljava/lang/String;)V", "GetE_Ljava_lang_String_Handler")]
        public virtual unsafe void E(string message)
        {
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_message);
                _members.InstanceMethods.InvokeVirtualVoidMethod("e.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // The Java string is released here whether or not e returned normally.
                JNIEnv.DeleteLocalRef(native_message);
            }
        }

        /// <summary>
        /// Cached delegate for e(String, Object[]).
        /// </summary>
        private static Delegate GetE_Ljava_lang_String_arrayLjava_lang_Object_Handler()
        {
            if (cb_e_Ljava_lang_String_arrayLjava_lang_Object_ == null)
            {
                cb_e_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_E_Ljava_lang_String_arrayLjava_lang_Object_));
            }
            return cb_e_Ljava_lang_String_arrayLjava_lang_Object_;
        }

        /// <summary>
        /// Copies the borrowed Java array for the override and writes the override's elements back,
        /// as the Debug counterpart does.
        /// </summary>
        private static void n_E_Ljava_lang_String_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_formattedMessage, IntPtr native__params)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string formattedMessage = JNIEnv.GetString(native_formattedMessage, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Object[] parameters = (Java.Lang.Object[])JNIEnv.GetArray(native__params, JniHandleOwnership.DoNotTransfer, typeof(Java.Lang.Object));
            self.E(formattedMessage, parameters);
            if (parameters != null)
            {
                JNIEnv.CopyArray<Java.Lang.Object>(parameters, native__params);
            }
        }

        [Register("e", "(Ljava/lang/String;[Ljava/lang/Object;)V", "GetE_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
        public virtual unsafe void E(string formattedMessage, params Java.Lang.Object[] @params)
        {
            IntPtr native_formattedMessage = JNIEnv.NewString(formattedMessage);
            IntPtr native__params = JNIEnv.NewArray<Java.Lang.Object>(@params);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_formattedMessage);
                args[1] = new JniArgumentValue(native__params);
                _members.InstanceMethods.InvokeVirtualVoidMethod("e.(Ljava/lang/String;[Ljava/lang/Object;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_formattedMessage);
                // Array cleanup and copy back happen only for a non-null @params; the string was
                // already freed above.
                if (@params != null)
                {
                    JNIEnv.CopyArray<Java.Lang.Object>(native__params, @params);
                    JNIEnv.DeleteLocalRef(native__params);
                    GC.KeepAlive(@params);
                }
            }
        }

        /// <summary>
        /// Cached delegate for e(String, Throwable).
        /// </summary>
        private static Delegate GetE_Ljava_lang_String_Ljava_lang_Throwable_Handler()
        {
            if (cb_e_Ljava_lang_String_Ljava_lang_Throwable_ == null)
            {
                cb_e_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_E_Ljava_lang_String_Ljava_lang_Throwable_));
            }
            return cb_e_Ljava_lang_String_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Java-to-managed path for e with a throwable; the throwable wrapper is borrowed and may
        /// be null.
        /// </summary>
        private static void n_E_Ljava_lang_String_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_message, IntPtr native_tr)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Throwable tr = GetObject<Java.Lang.Throwable>(native_tr, JniHandleOwnership.DoNotTransfer);
            self.E(message, tr);
        }

        [Register("e", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetE_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
        public virtual unsafe void E(string message, Java.Lang.Throwable tr)
        {
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_message);
                args[1] = new JniArgumentValue(tr == null ? IntPtr.Zero : tr.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("e.(Ljava/lang/String;Ljava/lang/Throwable;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_message);
                // The throwable wrapper must outlive the Java call, so it is kept alive in
                // finally.
                GC.KeepAlive(tr);
            }
        }
        #endregion Error

        /// <summary>
        /// Static factory. The empty connector in Register means Java cannot route this to managed
        /// code and there is nothing to override; it always calls Java's static forTag.
        /// </summary>
        [Register("forTag", "(Ljava/lang/String;)Lcom/sysanex/meridian/log/MeridianLogger;", "")]
        public static unsafe MeridianLogger ForTag(string tag)
        {
            // The tag becomes a local Java string owned by this method and released in finally,
            // also when forTag throws.
            IntPtr native_tag = JNIEnv.NewString(tag);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_tag);
                // StaticMethods calls the method on the Java class itself, with no instance, which
                // is why no this is passed.
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("forTag.(Ljava/lang/String;)Lcom/sysanex/meridian/log/MeridianLogger;", args);
                // The wrapper takes ownership of the returned local reference; whether repeated
                // calls with one tag give the same Java logger is decided by Java.
                return GetObject<MeridianLogger>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_tag);
            }
        }

        #region JavaInterface
        /// <summary>
        /// Cached delegate that lets Java's getCounterForLabel reach a managed override.
        /// </summary>
        private static Delegate GetGetCounterForLabel_Ljava_lang_String_Handler()
        {
            if (cb_getCounterForLabel_Ljava_lang_String_ == null)
            {
                cb_getCounterForLabel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_GetCounterForLabel_Ljava_lang_String_));
            }
            return cb_getCounterForLabel_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for getCounterForLabel: the borrowed label string is converted, the
        /// override runs, and its counter goes back to Java as a new local reference, or null.
        /// </summary>
        private static IntPtr n_GetCounterForLabel_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_label)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string label = JNIEnv.GetString(native_label, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(self.GetCounterForLabel(label));
        }

        [Register("getCounterForLabel", "(Ljava/lang/String;)Lcom/sysanex/meridian/log/MeridianHitCounter;", "GetGetCounterForLabel_Ljava_lang_String_Handler")]
        public virtual unsafe MeridianHitCounter GetCounterForLabel(string label)
        {
            IntPtr native_label = JNIEnv.NewString(label);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_label);
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getCounterForLabel.(Ljava/lang/String;)Lcom/sysanex/meridian/log/MeridianHitCounter;", this, args);
                return GetObject<MeridianHitCounter>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // The label string is released after the call even if getCounterForLabel throws.
                JNIEnv.DeleteLocalRef(native_label);
            }
        }
        #endregion JavaInterface

        #region Info
        /// <summary>
        /// Cached delegate for i(String).
        /// </summary>
        private static Delegate GetI_Ljava_lang_String_Handler()
        {
            if (cb_i_Ljava_lang_String_ == null)
            {
                cb_i_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_I_Ljava_lang_String_));
            }
            return cb_i_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for i(String); same borrowing of the this reference and string as
        /// the other single-message entry points.
        /// </summary>
        private static void n_I_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
            self.I(message);
        }

        [Register("i", "(Ljava/lang/String;)V", "GetI_Ljava_lang_String_Handler")]
        public virtual unsafe void I(string message)
        {
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_message);
                _members.InstanceMethods.InvokeVirtualVoidMethod("i.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Frees the temporary Java string so repeated info logging does not leak local
                // references.
                JNIEnv.DeleteLocalRef(native_message);
            }
        }

        /// <summary>
        /// Cached delegate for i(String, Object[]).
        /// </summary>
        private static Delegate GetI_Ljava_lang_String_arrayLjava_lang_Object_Handler()
        {
            if (cb_i_Ljava_lang_String_arrayLjava_lang_Object_ == null)
            {
                cb_i_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_I_Ljava_lang_String_arrayLjava_lang_Object_));
            }
            return cb_i_Ljava_lang_String_arrayLjava_lang_Object_;
        }

        /// <summary>
        /// Java-to-managed path for the info argument-list overload, copying the array in for the
        /// override and back out after it.
        /// </summary>
        private static void n_I_Ljava_lang_String_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_formattedMessage, IntPtr native__params)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string formattedMessage = JNIEnv.GetString(native_formattedMessage, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Object[] parameters = (Java.Lang.Object[])JNIEnv.GetArray(native__params, JniHandleOwnership.DoNotTransfer, typeof(Java.Lang.Object));
            self.I(formattedMessage, parameters);
            if (parameters != null)
            {
                JNIEnv.CopyArray<Java.Lang.Object>(parameters, native__params);
            }
        }

        [Register("i", "(Ljava/lang/String;[Ljava/lang/Object;)V", "GetI_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
        public virtual unsafe void I(string formattedMessage, params Java.Lang.Object[] @params)
        {
            IntPtr native_formattedMessage = JNIEnv.NewString(formattedMessage);
            IntPtr native__params = JNIEnv.NewArray<Java.Lang.Object>(@params);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_formattedMessage);
                args[1] = new JniArgumentValue(native__params);
                _members.InstanceMethods.InvokeVirtualVoidMethod("i.(Ljava/lang/String;[Ljava/lang/Object;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_formattedMessage);
                // The copy back and release run only when a managed array was passed.
                if (@params != null)
                {
                    JNIEnv.CopyArray<Java.Lang.Object>(native__params, @params);
                    JNIEnv.DeleteLocalRef(native__params);
                    GC.KeepAlive(@params);
                }
            }
        }

        /// <summary>
        /// Cached delegate for i(String, Throwable).
        /// </summary>
        private static Delegate GetI_Ljava_lang_String_Ljava_lang_Throwable_Handler()
        {
            if (cb_i_Ljava_lang_String_Ljava_lang_Throwable_ == null)
            {
                cb_i_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_I_Ljava_lang_String_Ljava_lang_Throwable_));
            }
            return cb_i_Ljava_lang_String_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Java-to-managed path for info with a throwable; the throwable is borrowed, not owned.
        /// </summary>
        private static void n_I_Ljava_lang_String_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_message, IntPtr native_tr)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Throwable tr = GetObject<Java.Lang.Throwable>(native_tr, JniHandleOwnership.DoNotTransfer);
            self.I(message, tr);
        }

        [Register("i", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetI_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
        public virtual unsafe void I(string message, Java.Lang.Throwable tr)
        {
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_message);
                args[1] = new JniArgumentValue(tr == null ? IntPtr.Zero : tr.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("i.(Ljava/lang/String;Ljava/lang/Throwable;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_message);
                // Keeps the throwable wrapper reachable until after the Java call.
                GC.KeepAlive(tr);
            }
        }
        #endregion Info

        #region Verbose
        /// <summary>
        /// Cached delegate for v(String).
        /// </summary>
        private static Delegate GetV_Ljava_lang_String_Handler()
        {
            if (cb_v_Ljava_lang_String_ == null)
            {
                cb_v_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_V_Ljava_lang_String_));
            }
            return cb_v_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for v(String), converting the borrowed string before calling the
        /// override.
        /// </summary>
        private static void n_V_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
            self.V(message);
        }

        [Register("v", "(Ljava/lang/String;)V", "GetV_Ljava_lang_String_Handler")]
        public virtual unsafe void V(string message)
        {
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_message);
                _members.InstanceMethods.InvokeVirtualVoidMethod("v.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Releases the temporary Java string; verbose calls tend to be frequent, so
                // skipping this would fill the local reference table quickly.
                JNIEnv.DeleteLocalRef(native_message);
            }
        }

        /// <summary>
        /// Cached delegate for v(String, Object[]).
        /// </summary>
        private static Delegate GetV_Ljava_lang_String_arrayLjava_lang_Object_Handler()
        {
            if (cb_v_Ljava_lang_String_arrayLjava_lang_Object_ == null)
            {
                cb_v_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_V_Ljava_lang_String_arrayLjava_lang_Object_));
            }
            return cb_v_Ljava_lang_String_arrayLjava_lang_Object_;
        }

        /// <summary>
        /// Java-to-managed path for the verbose argument-list overload; changes the override makes
        /// to the array elements are copied back to Java.
        /// </summary>
        private static void n_V_Ljava_lang_String_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_formattedMessage, IntPtr native__params)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string formattedMessage = JNIEnv.GetString(native_formattedMessage, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Object[] parameters = (Java.Lang.Object[])JNIEnv.GetArray(native__params, JniHandleOwnership.DoNotTransfer, typeof(Java.Lang.Object));
            self.V(formattedMessage, parameters);
            if (parameters != null)
            {
                JNIEnv.CopyArray<Java.Lang.Object>(parameters, native__params);
            }
        }

        [Register("v", "(Ljava/lang/String;[Ljava/lang/Object;)V", "GetV_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
        public virtual unsafe void V(string formattedMessage, params Java.Lang.Object[] @params)
        {
            IntPtr native_formattedMessage = JNIEnv.NewString(formattedMessage);
            IntPtr native__params = JNIEnv.NewArray<Java.Lang.Object>(@params);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_formattedMessage);
                args[1] = new JniArgumentValue(native__params);
                _members.InstanceMethods.InvokeVirtualVoidMethod("v.(Ljava/lang/String;[Ljava/lang/Object;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_formattedMessage);
                // Only a non-null @params has a Java array to copy back and release.
                if (@params != null)
                {
                    JNIEnv.CopyArray<Java.Lang.Object>(native__params, @params);
                    JNIEnv.DeleteLocalRef(native__params);
                    GC.KeepAlive(@params);
                }
            }
        }

        /// <summary>
        /// Cached delegate for v(String, Throwable).
        /// </summary>
        private static Delegate GetV_Ljava_lang_String_Ljava_lang_Throwable_Handler()
        {
            if (cb_v_Ljava_lang_String_Ljava_lang_Throwable_ == null)
            {
                cb_v_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_V_Ljava_lang_String_Ljava_lang_Throwable_));
            }
            return cb_v_Ljava_lang_String_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Java-to-managed path for verbose with a throwable; the throwable wrapper may be null.
        /// </summary>
        private static void n_V_Ljava_lang_String_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_message, IntPtr native_tr)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Throwable tr = GetObject<Java.Lang.Throwable>(native_tr, JniHandleOwnership.DoNotTransfer);
            self.V(message, tr);
        }

        [Register("v", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetV_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
        public virtual unsafe void V(string message, Java.Lang.Throwable tr)
        {
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_message);
                args[1] = new JniArgumentValue(tr == null ? IntPtr.Zero : tr.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("v.(Ljava/lang/String;Ljava/lang/Throwable;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_message);
                // Keeps tr alive through the Java call, including when it throws.
                GC.KeepAlive(tr);
            }
        }
        #endregion Verbose

        #region Warn
        /// <summary>
        /// Cached delegate for w(String).
        /// </summary>
        private static Delegate GetW_Ljava_lang_String_Handler()
        {
            if (cb_w_Ljava_lang_String_ == null)
            {
                cb_w_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_W_Ljava_lang_String_));
            }
            return cb_w_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for w(String); the string is borrowed from the JNI caller.
        /// </summary>
        private static void n_W_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
            self.W(message);
        }

        [Register("w", "(Ljava/lang/String;)V", "GetW_Ljava_lang_String_Handler")]
        public virtual unsafe void W(string message)
        {
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_message);
                _members.InstanceMethods.InvokeVirtualVoidMethod("w.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Releases the temporary Java string in every case.
                JNIEnv.DeleteLocalRef(native_message);
            }
        }

        /// <summary>
        /// Cached delegate for w(String, Object[]).
        /// </summary>
        private static Delegate GetW_Ljava_lang_String_arrayLjava_lang_Object_Handler()
        {
            if (cb_w_Ljava_lang_String_arrayLjava_lang_Object_ == null)
            {
                cb_w_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_W_Ljava_lang_String_arrayLjava_lang_Object_));
            }
            return cb_w_Ljava_lang_String_arrayLjava_lang_Object_;
        }

        /// <summary>
        /// Java-to-managed path for the warn argument-list overload, with the same copy in and copy
        /// back of array elements.
        /// </summary>
        private static void n_W_Ljava_lang_String_arrayLjava_lang_Object_(IntPtr jnienv, IntPtr native__this, IntPtr native_formattedMessage, IntPtr native__params)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string formattedMessage = JNIEnv.GetString(native_formattedMessage, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Object[] parameters = (Java.Lang.Object[])JNIEnv.GetArray(native__params, JniHandleOwnership.DoNotTransfer, typeof(Java.Lang.Object));
            self.W(formattedMessage, parameters);
            if (parameters != null)
            {
                JNIEnv.CopyArray<Java.Lang.Object>(parameters, native__params);
            }
        }

        [Register("w", "(Ljava/lang/String;[Ljava/lang/Object;)V", "GetW_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
        public virtual unsafe void W(string formattedMessage, params Java.Lang.Object[] @params)
        {
            IntPtr native_formattedMessage = JNIEnv.NewString(formattedMessage);
            IntPtr native__params = JNIEnv.NewArray<Java.Lang.Object>(@params);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_formattedMessage);
                args[1] = new JniArgumentValue(native__params);
                _members.InstanceMethods.InvokeVirtualVoidMethod("w.(Ljava/lang/String;[Ljava/lang/Object;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_formattedMessage);
                // The Java array exists only when @params is non-null, so only then is it copied
                // back and freed.
                if (@params != null)
                {
                    JNIEnv.CopyArray<Java.Lang.Object>(native__params, @params);
                    JNIEnv.DeleteLocalRef(native__params);
                    GC.KeepAlive(@params);
                }
            }
        }

        /// <summary>
        /// Cached delegate for w(String, Throwable).
        /// </summary>
        private static Delegate GetW_Ljava_lang_String_Ljava_lang_Throwable_Handler()
        {
            if (cb_w_Ljava_lang_String_Ljava_lang_Throwable_ == null)
            {
                cb_w_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_W_Ljava_lang_String_Ljava_lang_Throwable_));
            }
            return cb_w_Ljava_lang_String_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Java-to-managed path for warn with a throwable; the throwable wrapper is borrowed.
        /// </summary>
        private static void n_W_Ljava_lang_String_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_message, IntPtr native_tr)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Throwable tr = GetObject<Java.Lang.Throwable>(native_tr, JniHandleOwnership.DoNotTransfer);
            self.W(message, tr);
        }

        [Register("w", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetW_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
        public virtual unsafe void W(string message, Java.Lang.Throwable tr)
        {
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_message);
                args[1] = new JniArgumentValue(tr == null ? IntPtr.Zero : tr.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("w.(Ljava/lang/String;Ljava/lang/Throwable;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_message);
                // Keeps the throwable wrapper alive until Java has returned.
                GC.KeepAlive(tr);
            }
        }
        #endregion Warn

        #region Wtf
        /// <summary>
        /// Cached delegate for wtf(String).
        /// </summary>
        private static Delegate GetWtf_Ljava_lang_String_Handler()
        {
            if (cb_wtf_Ljava_lang_String_ == null)
            {
                cb_wtf_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_Wtf_Ljava_lang_String_));
            }
            return cb_wtf_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for wtf(String), converting the borrowed message before calling the
        /// override.
        /// </summary>
        private static void n_Wtf_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_message)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
            self.Wtf(message);
        }

        [Register("wtf", "(Ljava/lang/String;)V", "GetWtf_Ljava_lang_String_Handler")]
        public virtual unsafe void Wtf(string message)
        {
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_message);
                _members.InstanceMethods.InvokeVirtualVoidMethod("wtf.(Ljava/lang/String;)V", this, args);
            }
            finally
            {
                // Releases the temporary Java string even when wtf throws.
                JNIEnv.DeleteLocalRef(native_message);
            }
        }

        /// <summary>
        /// Cached delegate for wtf(String, Throwable).
        /// </summary>
        private static Delegate GetWtf_Ljava_lang_String_Ljava_lang_Throwable_Handler()
        {
            if (cb_wtf_Ljava_lang_String_Ljava_lang_Throwable_ == null)
            {
                cb_wtf_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(n_Wtf_Ljava_lang_String_Ljava_lang_Throwable_));
            }
            return cb_wtf_Ljava_lang_String_Ljava_lang_Throwable_;
        }

        /// <summary>
        /// Java-to-managed path for wtf with a throwable; both the string and the throwable are
        /// borrowed from the JNI caller.
        /// </summary>
        private static void n_Wtf_Ljava_lang_String_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_message, IntPtr native_tr)
        {
            MeridianLogger self = GetObject<MeridianLogger>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string message = JNIEnv.GetString(native_message, JniHandleOwnership.DoNotTransfer);
            Java.Lang.Throwable tr = GetObject<Java.Lang.Throwable>(native_tr, JniHandleOwnership.DoNotTransfer);
            self.Wtf(message, tr);
        }

        [Register("wtf", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "GetWtf_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
        public virtual unsafe void Wtf(string message, Java.Lang.Throwable tr)
        {
            IntPtr native_message = JNIEnv.NewString(message);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(native_message);
                args[1] = new JniArgumentValue(tr == null ? IntPtr.Zero : tr.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("wtf.(Ljava/lang/String;Ljava/lang/Throwable;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_message);
                // Keeps tr reachable until after the Java call.
                GC.KeepAlive(tr);
            }
        }
        #endregion Wtf

        /// <summary>
        /// Binds the Java enum nested in the logger class. It is sealed, so nothing overrides it,
        /// and its constants are read from Java on each access rather than stored here.
        /// </summary>
        [Register("com/sysanex/meridian/log/MeridianLogger$Feature", DoNotGenerateAcw = true)]
        public sealed class Feature : Java.Lang.Enum
        {
            /// <summary>
            /// The enum's own lookup table, separate from the outer class's, so its field and
            /// method names resolve on the nested Java enum class.
            /// </summary>
            private static readonly JniPeerMembers _members = new XAPeerMembers("com/sysanex/meridian/log/MeridianLogger$Feature", typeof(MeridianLogger.Feature));

            /// <summary>
            /// Reads a static enum field by its "NAME.descriptor" string and wraps the result,
            /// taking ownership of the local reference. Every constant property below goes through
            /// here on each read, so each access is a JNI field lookup; keep the value in a local
            /// when it is used in a loop.
            /// </summary>
            private static MeridianLogger.Feature GetField(string fieldId)
            {
                return GetObject<MeridianLogger.Feature>(_members.StaticFields.GetObjectValue(fieldId).Handle, JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Each constant property returns the Java enum constant whose field name is in its
            /// Register attribute and in the string passed to GetField; the two must match for the
            /// lookup to succeed.
            /// </summary>
            [Register("CAMPAIGNS")]
            public static MeridianLogger.Feature Campaigns
            {
                get { return GetField("CAMPAIGNS.Lcom/sysanex/meridian/log/MeridianLogger$Feature;"); }
            }

            [Register("DEBUG_REPORTS")]
            public static MeridianLogger.Feature DebugReports
            {
                get { return GetField("DEBUG_REPORTS.Lcom/sysanex/meridian/log/MeridianLogger$Feature;"); }
            }

            [Register("DIRECTIONS")]
            public static MeridianLogger.Feature Directions
            {
                get { return GetField("DIRECTIONS.Lcom/sysanex/meridian/log/MeridianLogger$Feature;"); }
            }

            [Register("INTERNAL")]
            public static MeridianLogger.Feature Internal
            {
                get { return GetField("INTERNAL.Lcom/sysanex/meridian/log/MeridianLogger$Feature;"); }
            }

            [Register("LOCATION")]
            public static MeridianLogger.Feature Location
            {
                get { return GetField("LOCATION.Lcom/sysanex/meridian/log/MeridianLogger$Feature;"); }
            }

            [Register("LOCATION_SHARING")]
            public static MeridianLogger.Feature LocationSharing
            {
                get { return GetField("LOCATION_SHARING.Lcom/sysanex/meridian/log/MeridianLogger$Feature;"); }
            }

            [Register("MAPS")]
            public static MeridianLogger.Feature Maps
            {
                get { return GetField("MAPS.Lcom/sysanex/meridian/log/MeridianLogger$Feature;"); }
            }

            [Register("OPENGL")]
            public static MeridianLogger.Feature Opengl
            {
                get { return GetField("OPENGL.Lcom/sysanex/meridian/log/MeridianLogger$Feature;"); }
            }

            [Register("REQUESTS")]
            public static MeridianLogger.Feature Requests
            {
                get { return GetField("REQUESTS.Lcom/sysanex/meridian/log/MeridianLogger$Feature;"); }
            }

            [Register("SEARCH")]
            public static MeridianLogger.Feature Search
            {
                get { return GetField("SEARCH.Lcom/sysanex/meridian/log/MeridianLogger$Feature;"); }
            }

            [Register("TAGS")]
            public static MeridianLogger.Feature Tags
            {
                get { return GetField("TAGS.Lcom/sysanex/meridian/log/MeridianLogger$Feature;"); }
            }

            /// <summary>
            /// Raw JNI handle of the enum class, for other bindings in the assembly that need it.
            /// </summary>
            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Internal, so only this assembly and the runtime wrap existing Java enum objects;
            /// managed code cannot create new constants.
            /// </summary>
            internal Feature(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Asks the Java constant whether its feature is enabled. InvokeAbstractBooleanMethod
            /// always makes a virtual call, so whatever isEnabled the Java constant's class
            /// provides answers, and the empty connector means no managed override can stand in.
            /// </summary>
            public unsafe bool IsEnabled
            {
                [Register("isEnabled", "()Z", "")]
                get
                {
                    return _members.InstanceMethods.InvokeAbstractBooleanMethod("isEnabled.()Z", this, null);
                }
            }

            [Register("valueOf", "(Ljava/lang/String;)Lcom/sysanex/meridian/log/MeridianLogger$Feature;", "")]
            public static unsafe MeridianLogger.Feature ValueOf(string name)
            {
                // The name is copied into a temporary Java string that is released in finally.
                IntPtr native_name = JNIEnv.NewString(name);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(native_name);
                    JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/sysanex/meridian/log/MeridianLogger$Feature;", args);
                    return GetObject<MeridianLogger.Feature>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_name);
                }
            }

            [Register("values", "()[Lcom/sysanex/meridian/log/MeridianLogger$Feature;", "")]
            public static unsafe MeridianLogger.Feature[] Values()
            {
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/sysanex/meridian/log/MeridianLogger$Feature;", null);
                // TransferLocalRef lets GetArray release the returned Java array once its elements
                // have been copied into the managed array.
                return (MeridianLogger.Feature[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(MeridianLogger.Feature));
            }
        }
    }
}
