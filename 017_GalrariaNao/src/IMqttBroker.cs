/*
 * Maps the Java type com/galraria/naosdk/api/IMqttBroker to an abstract managed class with seven
 * abstract methods. Each method has a cached delegate, a handler getter named in its Register
 * attribute and a static n_ entry point. Java calls the entry point, which finds the managed peer,
 * converts JNI strings, arrays or objects to managed values and calls the override. The results of
 * IsConnected and Send go straight back to Java, and Send also writes its byte array back. A
 * managed implementation subclasses this type, and its public constructor creates the matching
 * Java instance.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Runtime.Versioning;

namespace Galraria.Nao {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']"
	[Register ("com/galraria/naosdk/api/IMqttBroker", DoNotGenerateAcw=true)]
	public abstract class IMqttBroker : global::Java.Lang.Object {

		/// <summary>
		/// JNI class handle resolved through _members from the Java class name.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1012: Use CSharpImplementation attribute", Justification = "Generated code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		// This constructor must be present, but we don't want to expose it.
		// (Public subclasses will publicly expose this constructor.)
		// It must be present for .NET to be able to activate derived types.
		protected IMqttBroker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/constructor[@name='IMqttBroker' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe IMqttBroker ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the handle already exists, as it does when a Java instance is
			// being tied to this managed object.
			if (Handle != IntPtr.Zero) {
				return;
			}

			// Creates the Java instance for GetType(), the concrete subclass, with the no-argument
			// constructor; SetHandle then takes over the returned local reference before
			// FinishCreateInstance runs on it.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// One cached delegate field for each Java method; each starts null and is filled the first
		/// time its handler getter runs.
		/// </summary>
		static Delegate? cb_connect_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this by the name given in the Register attribute on Connect; the
		/// delegate wraps the static entry point below and is reused after the first call.
		/// </summary>
		static Delegate GetConnect_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_connect_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ is null)
				cb_connect_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Connect_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_connect_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Three Java strings arrive as references still owned by the caller (DoNotTransfer), are
		/// copied to managed strings and passed to Connect in the same order.
		/// </summary>
		static void n_Connect_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			IMqttBroker __this = GetObject<IMqttBroker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			__this.Connect (p0, p1, p2);
		}
#pragma warning restore 0169

		static Delegate? cb_disconnect_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetDisconnect_Ljava_lang_String_Handler ()
		{
			if (cb_disconnect_Ljava_lang_String_ is null)
				cb_disconnect_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Disconnect_Ljava_lang_String_);
			return cb_disconnect_Ljava_lang_String_;
		}

		/// <summary>
		/// Same path as Connect, with one string argument.
		/// </summary>
		static void n_Disconnect_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IMqttBroker __this = GetObject<IMqttBroker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Disconnect (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_isConnected_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetIsConnected_Ljava_lang_String_Handler ()
		{
			if (cb_isConnected_Ljava_lang_String_ is null)
				cb_isConnected_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsConnected_Ljava_lang_String_);
			return cb_isConnected_Ljava_lang_String_;
		}

		/// <summary>
		/// The override's bool is returned unchanged as the Java boolean result.
		/// </summary>
		static bool n_IsConnected_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IMqttBroker __this = GetObject<IMqttBroker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			bool __result = __this.IsConnected (p0);
			return __result;
		}
#pragma warning restore 0169

		static Delegate? cb_send_Ljava_lang_String_Ljava_lang_String_arrayB;
#pragma warning disable 0169
		static Delegate GetSend_Ljava_lang_String_Ljava_lang_String_arrayBHandler ()
		{
			if (cb_send_Ljava_lang_String_Ljava_lang_String_arrayB is null)
				cb_send_Ljava_lang_String_Ljava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_Z) n_Send_Ljava_lang_String_Ljava_lang_String_arrayB);
			return cb_send_Ljava_lang_String_Ljava_lang_String_arrayB;
		}

		/// <summary>
		/// Send takes two strings and a byte array; the array is copied into a new managed array,
		/// so changes the override makes reach Java only through the write-back below.
		/// </summary>
		static bool n_Send_Ljava_lang_String_Ljava_lang_String_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			IMqttBroker __this = GetObject<IMqttBroker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// GetArray with typeof(byte) yields a managed byte[] with the same length and contents
			// as the Java array.
			byte[] p2 = (byte[]) JNIEnv.GetArray (native_p2, JniHandleOwnership.DoNotTransfer, typeof (byte))!;
			bool __result = __this.Send (p0, p1, p2);
			// Writes the managed bytes back into the Java array: if Java passes {1, 2, 3} and the
			// override sets the first element to 9, the Java caller then sees {9, 2, 3}. The null
			// check skips the copy when no array was produced.
			if (p2 != null)
				JNIEnv.CopyArray (p2, native_p2);
			// The result is returned only after the write-back, so the Java caller sees the
			// updated array together with the result.
			return __result;
		}
#pragma warning restore 0169

		static Delegate? cb_setCallback_Lcom_galraria_naosdk_api_IMqttCallback_;
#pragma warning disable 0169
		static Delegate GetSetCallback_Lcom_galraria_naosdk_api_IMqttCallback_Handler ()
		{
			if (cb_setCallback_Lcom_galraria_naosdk_api_IMqttCallback_ is null)
				cb_setCallback_Lcom_galraria_naosdk_api_IMqttCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCallback_Lcom_galraria_naosdk_api_IMqttCallback_);
			return cb_setCallback_Lcom_galraria_naosdk_api_IMqttCallback_;
		}

		static void n_SetCallback_Lcom_galraria_naosdk_api_IMqttCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IMqttBroker __this = GetObject<IMqttBroker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The callback is kept nullable, so whatever GetObject returns, including null, is
			// handed to SetCallback unchanged; a returned object is the IMqttCallback peer for the
			// Java reference.
			IMqttCallback? p0 = GetObject<global::Galraria.Nao.IMqttCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCallback (p0);
		}
#pragma warning restore 0169

		static Delegate? cb_subsrcibe_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSubsrcibe_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_subsrcibe_Ljava_lang_String_Ljava_lang_String_ is null)
				cb_subsrcibe_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Subsrcibe_Ljava_lang_String_Ljava_lang_String_);
			return cb_subsrcibe_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Two Java strings are copied in order and passed to Subsrcibe; Unsubsrcibe below follows
		/// the same steps.
		/// </summary>
		static void n_Subsrcibe_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IMqttBroker __this = GetObject<IMqttBroker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.Subsrcibe (p0, p1);
		}
#pragma warning restore 0169

		static Delegate? cb_unsubsrcibe_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetUnsubsrcibe_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_unsubsrcibe_Ljava_lang_String_Ljava_lang_String_ is null)
				cb_unsubsrcibe_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Unsubsrcibe_Ljava_lang_String_Ljava_lang_String_);
			return cb_unsubsrcibe_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_Unsubsrcibe_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IMqttBroker __this = GetObject<IMqttBroker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.Unsubsrcibe (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Member table for the Java class name; the Register names on the abstract methods below
		/// must match methods of that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/IMqttBroker", typeof (IMqttBroker));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/method[@name='connect' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("connect", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetConnect_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void Connect (string? p0, string? p1, string? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/method[@name='disconnect' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("disconnect", "(Ljava/lang/String;)V", "GetDisconnect_Ljava_lang_String_Handler")]
		public abstract void Disconnect (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/method[@name='isConnected' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isConnected", "(Ljava/lang/String;)Z", "GetIsConnected_Ljava_lang_String_Handler")]
		public abstract bool IsConnected (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/method[@name='send' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]']]"
		[Register ("send", "(Ljava/lang/String;Ljava/lang/String;[B)Z", "GetSend_Ljava_lang_String_Ljava_lang_String_arrayBHandler")]
		public abstract bool Send (string? p0, string? p1, byte[]? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/method[@name='setCallback' and count(parameter)=1 and parameter[1][@type='com.galraria.naosdk.api.IMqttCallback']]"
		[Register ("setCallback", "(Lcom/galraria/naosdk/api/IMqttCallback;)V", "GetSetCallback_Lcom_galraria_naosdk_api_IMqttCallback_Handler")]
		public abstract void SetCallback (IMqttCallback? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/method[@name='subsrcibe' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("subsrcibe", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSubsrcibe_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void Subsrcibe (string? p0, string? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/method[@name='unsubsrcibe' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("unsubsrcibe", "(Ljava/lang/String;Ljava/lang/String;)V", "GetUnsubsrcibe_Ljava_lang_String_Ljava_lang_String_Handler")]
		public abstract void Unsubsrcibe (string? p0, string? p1);
	}
}
