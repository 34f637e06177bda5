/*
 * Binds the Java interface syravo/configurations/Configuration to .NET: IConfiguration exposes the
 * Java getConfigurations list, and IConfigurationInvoker wraps a Java object handle that
 * implements it. Creating the invoker checks the handle's class and holds a global reference to
 * the object's runtime class. Reading Configurations looks up and caches the method ID, then
 * converts the returned java.util.List into an IList. n_GetConfigurations runs the other way, when
 * Java calls into a managed implementation, and turns its list back into a local JNI handle.
 * Dispose releases the global class reference.
 */
namespace Syravo.Configurations
{
    using System;
    using System.Collections.Generic;
    using Android.Runtime;
    using Java.Interop;
    
    /// <java-name>syravo/configurations/Configuration</java-name>
    [Register ("syravo/configurations/Configuration", "", "Syravo.Configurations.IConfigurationInvoker")]
    public interface IConfiguration : global::Java.IO.ISerializable
    {
        /// <java-name>getConfigurations</java-name>
        global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> Configurations {
            [Register ("getConfigurations", "()Ljava/util/List;", "GetGetConfigurationsHandler:Syravo.Configurations.IConfigurationInvoker, Syravo.SdkConfigurations")]
            get;
        }
    }

    [global::Android.Runtime.Register ("syravo/configurations/Configuration", DoNotGenerateAcw=true)]
    internal class IConfigurationInvoker : global::Java.Lang.Object, global::Syravo.Configurations.IConfiguration
    {
        /// <summary>
        /// Peer member cache for the interface's Java class; java_class_ref, JniPeerMembers and
        /// ThresholdType all read from it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/configurations/Configuration", typeof (global::Syravo.Configurations.IConfigurationInvoker));

        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Returns the per-instance runtime class rather than the interface class, so lookups go
        /// against the object's concrete Java class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference set in the constructor and deleted in Dispose; zero once disposed.
        /// </summary>
        IntPtr class_ref;

        public static new global::Syravo.Configurations.IConfiguration GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Syravo.Configurations.IConfiguration> (handle, transfer);
        }

        /// <summary>
        /// Runs before the base constructor, so a handle whose object does not implement the
        /// interface throws InvalidCastException before it is wrapped.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance (handle), "syravo.configurations.Configuration"));
            return handle;
        }

        protected override void Dispose (bool disposing)
        {
            // The zero check stops a second Dispose from deleting the same global reference twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        public IConfigurationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass returns a local reference tied to the current JNI frame, so it is
            // promoted to a global one that lasts the invoker's lifetime, and the local is
            // deleted.
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) (this)).Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }


        static Delegate cb_getConfigurations;
#pragma warning disable 0169
        /// <summary>
        /// Builds the marshalling delegate on first call and caches it; the interface's Register
        /// attribute names this method as the connector for getConfigurations.
        /// </summary>
        static Delegate GetGetConfigurationsHandler ()
        {
            if (cb_getConfigurations == null)
                cb_getConfigurations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConfigurations);
            return cb_getConfigurations;
        }

        /// <summary>
        /// DoNotTransfer leaves ownership of native__this with the Java caller.
        /// </summary>
        static IntPtr n_GetConfigurations (IntPtr jnienv, IntPtr native__this)
        {
            return global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Syravo.Configurations.IConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Configurations);
        }
#pragma warning restore 0169

        IntPtr id_getConfigurations;
        public unsafe global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> Configurations {
            get {
                // Method ID is resolved on first access against class_ref and reused afterwards.
                if (id_getConfigurations == IntPtr.Zero)
                    id_getConfigurations = JNIEnv.GetMethodID (class_ref, "getConfigurations", "()Ljava/util/List;");
                // TransferLocalRef hands the returned local reference to the JavaList wrapper.
                return global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getConfigurations), JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
