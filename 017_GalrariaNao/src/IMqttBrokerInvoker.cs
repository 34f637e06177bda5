/*
 * Wraps a Java object that implements the broker interface, so calls on the managed abstract type
 * run the Java implementation through JNI. Every method follows one pattern. Each managed argument
 * becomes a JNI local reference, and the references are packed into a stack-allocated argument
 * array. The Java method is then invoked through the shared member cache by its
 * name-plus-signature key, and a finally block releases the references even when Java throws.
 * Connect, Disconnect, SetCallback, Subsrcibe and Unsubsrcibe return nothing, while IsConnected
 * and Send pass the Java boolean back unchanged.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galraria.Nao {
	/// <summary>
	/// Wraps a Java object that implements com.galraria.naosdk.api.IMqttBroker, so managed calls on
	/// this type run the Java implementation.
	/// </summary>
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/IMqttBroker", DoNotGenerateAcw=true)]
	internal class IMqttBrokerInvoker : global::Galraria.Nao.IMqttBroker {
		/// <summary>
		/// Shared cache of the Java type and its method lookups for every instance of this wrapper.
		/// The string keys passed to the InvokeAbstract calls below are resolved here, so a key
		/// that does not match the Java method name and JNI signature exactly fails at run time,
		/// not at build time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/IMqttBroker", typeof (IMqttBrokerInvoker));

		/// <summary>
		/// Takes over the given Java reference according to transfer; the base type handles the
		/// ownership.
		/// </summary>
		public IMqttBrokerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Hands the runtime the shared member cache, so inherited JNI calls resolve against the
		/// broker interface.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Reports the managed type the cached members belong to, for the runtime's dispatch
		/// checks.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}


#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/method[@name='connect' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("connect", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetConnect_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe void Connect (string? p0, string? p1, string? p2)
		{
			// Each managed string is copied into a new Java string held as a JNI local reference,
			// which must be deleted once the call is done.
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			var native_p2 = JNIEnv.NewString (p2);
			try {
				// The argument buffer lives on the stack and is valid only inside this method; the
				// slot order must match the three String parameters of the signature.
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// The call dispatches virtually, so whichever Java class actually implements the
				// interface runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("connect.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Local references are released even when the Java call throws; otherwise repeated
				// calls from a long-running thread could fill the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/method[@name='disconnect' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("disconnect", "(Ljava/lang/String;)V", "GetDisconnect_Ljava_lang_String_Handler")]
		public override unsafe void Disconnect (string? p0)
		{
			// Same conversion as Connect, with a single String argument.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("disconnect.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/method[@name='isConnected' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("isConnected", "(Ljava/lang/String;)Z", "GetIsConnected_Ljava_lang_String_Handler")]
		public override unsafe bool IsConnected (string? p0)
		{
			var native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The Java boolean is returned as is; the finally block still runs after the value
				// is captured.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("isConnected.(Ljava/lang/String;)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/method[@name='send' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='byte[]']]"
		[Register ("send", "(Ljava/lang/String;Ljava/lang/String;[B)Z", "GetSend_Ljava_lang_String_Ljava_lang_String_arrayBHandler")]
		public override unsafe bool Send (string? p0, string? p1, byte[]? p2)
		{
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			// NewArray copies the managed bytes into a fresh Java byte array, so Java works on
			// that copy rather than on p2 itself.
			var native_p2 = JNIEnv.NewArray (p2);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("send.(Ljava/lang/String;Ljava/lang/String;[B)Z", this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				// Only a non-null p2 produced an array to copy back and free. CopyArray writes the
				// Java array's contents back into p2, so any change the Java side made to the
				// bytes is visible to the caller.
				if (p2 != null) {
					JNIEnv.CopyArray (native_p2, p2);
					JNIEnv.DeleteLocalRef (native_p2);
				}
				// Keeps p2 reachable until the copy-back has finished.
				GC.KeepAlive (p2);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/method[@name='setCallback' and count(parameter)=1 and parameter[1][@type='com.galraria.naosdk.api.IMqttCallback']]"
		[Register ("setCallback", "(Lcom/galraria/naosdk/api/IMqttCallback;)V", "GetSetCallback_Lcom_galraria_naosdk_api_IMqttCallback_Handler")]
		public override unsafe void SetCallback (global::Galraria.Nao.IMqttCallback? p0)
		{
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null callback is passed as a null Java reference. Otherwise the peer's
				// existing handle is passed, so no new reference is created and nothing needs
				// deleting.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("setCallback.(Lcom/galraria/naosdk/api/IMqttCallback;)V", this, __args);
			} finally {
				// Keeps the callback peer alive until the Java call returns, so its handle cannot
				// be released by a collection mid-call.
				GC.KeepAlive (p0);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/method[@name='subsrcibe' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("subsrcibe", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSubsrcibe_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe void Subsrcibe (string? p0, string? p1)
		{
			// The two strings map to the two String parameters in order. The method name in the
			// key matches the Java spelling, so changing it here would break the lookup.
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("subsrcibe.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttBroker']/method[@name='unsubsrcibe' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("unsubsrcibe", "(Ljava/lang/String;Ljava/lang/String;)V", "GetUnsubsrcibe_Ljava_lang_String_Ljava_lang_String_Handler")]
		public override unsafe void Unsubsrcibe (string? p0, string? p1)
		{
			// Mirrors Subsrcibe, with the same key spelling tied to the Java method name.
			var native_p0 = JNIEnv.NewString (p0);
			var native_p1 = JNIEnv.NewString (p1);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("unsubsrcibe.(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
#pragma warning restore 0169

	}
}
