/*
 * Lets managed code use a Java object of type syravo/configurations/Configuration through the
 * IConfiguration interface. The constructor checks the handle's Java type, then keeps a global
 * reference to the object's class. The Configurations getter uses that class to look up
 * getConfigurations once and converts the returned Java list into an IList. n_GetConfigurations
 * serves calls in the other direction, from Java into a managed implementation. Dispose releases
 * the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Configurations {
	[global::Android.Runtime.Register ("syravo/configurations/Configuration", DoNotGenerateAcw=true)]
	internal class IConfigurationInvoker : global::Java.Lang.Object, global::Syravo.Configurations.IConfiguration {
		IntPtr class_ref;

		public static global::Syravo.Configurations.IConfiguration GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Syravo.Configurations.IConfiguration> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong Java type throws
		/// InvalidCastException, naming its real class, before any wrapper exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "syravo.configurations.Configuration"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing the field after deleting keeps a second Dispose from deleting the reference
			// twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IConfigurationInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Uses the object's concrete class, promoted to a global reference so it stays valid
			// beyond this call; the local reference is freed at once.
			IntPtr __jlc = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (__jlc);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (__jlc);
		}

		static readonly JniPeerMembers _members =       new XAPeerMembers ("syravo/configurations/Configuration", typeof (IConfigurationInvoker));

		/// <summary>
		/// The interface's own class, used only for the instance check in Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static  Delegate cb_getConfigurations;
#pragma warning disable 0169
		static Delegate GetGetConfigurationsHandler ()
		{
			// Built once and cached in a static field for every later registration.
			if (cb_getConfigurations == null)
				cb_getConfigurations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConfigurations);
			return cb_getConfigurations;
		}

		static IntPtr n_GetConfigurations (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the Java caller owning its reference to this.
			global::Syravo.Configurations.IConfiguration __this = global::Java.Lang.Object.GetObject<global::Syravo.Configurations.IConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (__this.Configurations);
		}
#pragma warning restore 0169

		IntPtr id_getConfigurations;
		public global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> Configurations {
			get {
				// Zero means not looked up yet; the ID is then cached per instance.
				if (id_getConfigurations == IntPtr.Zero)
					id_getConfigurations = JNIEnv.GetMethodID (class_ref, "getConfigurations", "()Ljava/util/List;");
				// TransferLocalRef gives the returned local reference to the list wrapper, which
				// becomes responsible for releasing it.
				return global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (global::Android.Runtime.JNIEnv.CallObjectMethod  (Handle, id_getConfigurations), JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
