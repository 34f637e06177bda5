/*
 * Exposes the static configuration and diagnostics calls of the Java class
 * com/galraria/naosdk/api/external/NAOServicesConfig to C#. Each member forwards through the
 * shared _members table to one Java static field or method, named by its name and JNI signature.
 * String arguments become Java local references before a call and are deleted in finally blocks.
 * Context, listener and Class arguments pass their existing handles and are kept alive with
 * GC.KeepAlive until the call returns. Apart from _members no managed state is held, so every read
 * goes back to the Java side.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Galraria.Nao;
using System;
using System.Collections.Generic;
using Android.Locations;
using Java.Lang;

namespace Galraria.Nao {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']"
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOServicesConfig", DoNotGenerateAcw=true)]
	public sealed class NAOServicesConfig : global::Java.Lang.Object {
		/// <summary>
		/// Java static array field, read again on every access; the lookup key joins the field name
		/// and its JNI type, an array of java.lang.String, after a dot.
		/// </summary>
		[Register ("BASIC_PERMISSIONS")]
		public static global::System.Collections.Generic.IList<string>? BasicPermissions {
			get {
				// TransferLocalRef hands the local reference from the field read to the array
				// conversion, which then owns releasing it.
				return global::Android.Runtime.JavaArray<string>.FromJniHandle (_members.StaticFields.GetObjectValue ("BASIC_PERMISSIONS.[Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Binds this wrapper to the Java class by its JNI name; every field, method and
		/// constructor call below is resolved through this one table, so the string must match the
		/// Java class exactly.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galraria/naosdk/api/external/NAOServicesConfig", typeof (NAOServicesConfig));

		/// <summary>
		/// Raw handle of the Java class, for other code in the assembly that needs the class
		/// reference rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base Java.Lang.Object route its member lookups through this class's table
		/// instead of a base class table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper stands for, so dispatch is done against NAOServicesConfig rather than a base
		/// type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		internal NAOServicesConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/constructor[@name='NAOServicesConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NAOServicesConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java instance is attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

				// Creation is split in three steps: StartCreateInstance allocates the Java object
				// for the runtime type, SetHandle binds it to this wrapper and takes over the
				// local reference, and FinishCreateInstance runs the no-argument Java constructor.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='getCurrentSiteId' and count(parameter)=0]"
		public static unsafe string? CurrentSiteId {
			[Register ("getCurrentSiteId", "()Ljava/lang/String;", "")]
			get {
				// No arguments, so null stands in for the argument block; the returned Java string
				// is converted and its local reference released through TransferLocalRef.
				return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod ("getCurrentSiteId.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='getLastKnownLocation' and count(parameter)=0]"
		public static unsafe Location? LastKnownLocation {
			[Register ("getLastKnownLocation", "()Landroid/location/Location;", "")]
			get {
				// The result is wrapped as an Android Location, and TransferLocalRef lets that
				// wrapper own the returned reference.
				return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (_members.StaticMethods.InvokeObjectMethod ("getLastKnownLocation.()Landroid/location/Location;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='getPowerMode' and count(parameter)=0]"
		public static unsafe NAOPowerMode? PowerMode {
			// The JNI return type is named TPOWERMODE while the managed type is NAOPowerMode; the
			// signature string must keep the Java name or the Java method lookup fails.
			[global::Android.Runtime.Register ("getPowerMode", "()Lcom/galraria/naosdk/api/external/TPOWERMODE;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOPowerMode> (_members.StaticMethods.InvokeObjectMethod ("getPowerMode.()Lcom/galraria/naosdk/api/external/TPOWERMODE;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='getRootURL' and count(parameter)=0]"
		public static unsafe string? RootURL {
			[Register ("getRootURL", "()Ljava/lang/String;", "")]
			get {
				return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod ("getRootURL.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Builds a Java string from value, passes it as the single argument and deletes that
			// local reference in finally, so it is freed even if the Java call throws.
			[Register ("setRootURL", "(Ljava/lang/String;)V", "")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// The argument block lives on the stack only for the duration of the call; its
					// slot count and order must match the JNI signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.StaticMethods.InvokeVoidMethod ("setRootURL.(Ljava/lang/String;)V", __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='getSoftwareVersion' and count(parameter)=0]"
		public static unsafe string? SoftwareVersion {
			[Register ("getSoftwareVersion", "()Ljava/lang/String;", "")]
			get {
				// Read-only, like CurrentSiteId: there is no setter and each read calls the Java
				// getter again.
				return JNIEnv.GetString(_members.StaticMethods.InvokeObjectMethod ("getSoftwareVersion.()Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='disableOnSiteWakeUp' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.galraria.naosdk.api.external.NAOWakeUpRegistrationListener']]"
		[Register ("disableOnSiteWakeUp", "(Landroid/content/Context;Ljava/lang/String;Lcom/galraria/naosdk/api/external/NAOWakeUpRegistrationListener;)V", "")]
		public static unsafe void DisableOnSiteWakeUp (global::Android.Content.Context? p0, string? p1, global::Galraria.Nao.INAOWakeUpRegistrationListener? p2)
		{
			// Only the string needs a new Java reference; p0 and p2 already wrap Java objects, so
			// their handles are passed as they are, with IntPtr.Zero standing for null.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.StaticMethods.InvokeVoidMethod ("disableOnSiteWakeUp.(Landroid/content/Context;Ljava/lang/String;Lcom/galraria/naosdk/api/external/NAOWakeUpRegistrationListener;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps p0 and p2 reachable until the Java call finishes, so their handles cannot
				// be released while Java still uses them.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='enableOnSiteWakeUp' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Class'] and parameter[4][@type='com.galraria.naosdk.api.external.NAOWakeUpRegistrationListener']]"
		[Register ("enableOnSiteWakeUp", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/Class;Lcom/galraria/naosdk/api/external/NAOWakeUpRegistrationListener;)V", "")]
		public static unsafe void EnableOnSiteWakeUp (global::Android.Content.Context? p0, string? p1, global::Java.Lang.Class? p2, global::Galraria.Nao.INAOWakeUpRegistrationListener? p3)
		{
			// Same pattern as DisableOnSiteWakeUp with one more argument: a Java Class in slot 2,
			// between the string and the listener.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.StaticMethods.InvokeVoidMethod ("enableOnSiteWakeUp.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/Class;Lcom/galraria/naosdk/api/external/NAOWakeUpRegistrationListener;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
				GC.KeepAlive (p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='getNAOLog' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getNAOLog", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string? GetNAOLog (global::Android.Content.Context? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java string result is converted and its local reference released by
				// TransferLocalRef; the Context is only kept alive for the duration of the call.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getNAOLog.(Landroid/content/Context;)Ljava/lang/String;", __args);
				return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='isWakeUpNotifierRegistered' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("isWakeUpNotifierRegistered", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsWakeUpNotifierRegistered (global::Android.Content.Context? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java boolean comes back directly as a C# bool, so the result needs no
				// reference cleanup.
				return _members.StaticMethods.InvokeBooleanMethod ("isWakeUpNotifierRegistered.(Landroid/content/Context;)Z", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='setIdentifier' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Boolean']]"
		[Register ("setIdentifier", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/Boolean;)Z", "")]
		public static unsafe bool SetIdentifier (global::Android.Content.Context? p0, string? p1, global::Java.Lang.Boolean? p2)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// p2 is a boxed java.lang.Boolean, not a primitive, so a null argument reaches
				// Java as a null object rather than as false.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				return _members.StaticMethods.InvokeBooleanMethod ("setIdentifier.(Landroid/content/Context;Ljava/lang/String;Ljava/lang/Boolean;)Z", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='setProxy' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("setProxy", "(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void SetProxy (string? p0, int p1, string? p2, string? p3)
		{
			// All three strings are created before the try, and each one is deleted in finally; p1
			// is a primitive int and goes into slot 1 without conversion.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				_members.StaticMethods.InvokeVoidMethod ("setProxy.(Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='setSensorBypass' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("setSensorBypass", "(Ljava/lang/String;Z)V", "")]
		public static unsafe void SetSensorBypass (string? p0, bool p1)
		{
			// p1 is a primitive boolean in the signature (Z) and is passed by value, so only p0
			// needs cleanup.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod ("setSensorBypass.(Ljava/lang/String;Z)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='startLoggingMeasurements' and count(parameter)=0]"
		[Register ("startLoggingMeasurements", "()V", "")]
		public static unsafe void StartLoggingMeasurements ()
		{
			// No arguments, so null is passed in place of an argument block.
			_members.StaticMethods.InvokeVoidMethod ("startLoggingMeasurements.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='stopLoggingMeasurements' and count(parameter)=0]"
		[Register ("stopLoggingMeasurements", "()V", "")]
		public static unsafe void StopLoggingMeasurements ()
		{
			// Counterpart of StartLoggingMeasurements; neither one keeps any managed state of its
			// own, so whether logging is on is known only on the Java side.
			_members.StaticMethods.InvokeVoidMethod ("stopLoggingMeasurements.()V", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOServicesConfig']/method[@name='uploadNAOLogInfo' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("uploadNAOLogInfo", "(Ljava/lang/String;)V", "")]
		public static unsafe void UploadNAOLogInfo (string? p0)
		{
			// Same create, pass and delete pattern as the other string arguments: the Java string
			// exists only for this call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("uploadNAOLogInfo.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
