/*
 * Lets managed code both receive and send the two callback events across JNI. Managed code
 * subclasses the abstract IMqttCallback; its default constructor creates a matching Java object.
 * When Java calls onConnectionChanged or onMessageArrived, the static n_ entry points find the
 * managed peer and run the overridden method. The static Get...Handler methods build those entry
 * delegates once and cache them in static fields, and the Register attributes name them so the
 * runtime can fetch them when it binds native methods. IMqttCallbackInvoker works the other way,
 * wrapping an existing Java callback so managed calls reach its Java implementation.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Galraria.Nao {
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/IMqttCallback", DoNotGenerateAcw=true)]
	public abstract class IMqttCallback : global::Java.Lang.Object {
		/// <summary>
		/// Member cache keyed to the abstract type; the invoker below keeps its own cache, keyed to
		/// itself.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/IMqttCallback", typeof (IMqttCallback));

		/// <summary>
		/// Handle of the Java class object, visible to other types in the assembly; it hides the
		/// inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Java class handle the runtime uses in its dispatch checks for this hierarchy, taken from
		/// the shared cache.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and a managed peer is built around it.
		/// </summary>
		protected IMqttCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe IMqttCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created the object first and this managed
			// peer is being attached to it; no second Java instance is created in that case.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed rather than IMqttCallback, so the Java class for the concrete
			// managed subclass is instantiated. SetHandle takes ownership of the returned local
			// reference before FinishCreateInstance runs the Java constructor.
			var o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached entry-point delegate; it stays null until the runtime first asks for it.
		/// </summary>
		static Delegate cb_onConnectionChanged_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Called by name through the Register attribute's connector argument; builds the delegate
		/// on first use and returns that same instance afterwards.
		/// </summary>
		static Delegate GetOnConnectionChanged_Ljava_lang_String_Handler ()
		{
			if (cb_onConnectionChanged_Ljava_lang_String_ == null)
				cb_onConnectionChanged_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnConnectionChanged_Ljava_lang_String_);
			return cb_onConnectionChanged_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point Java calls. It looks up the managed object for native__this without taking
		/// ownership of the caller's reference, converts the Java string, then runs the subclass
		/// override.
		/// </summary>
		static void n_OnConnectionChanged_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galraria.Nao.IMqttCallback __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.IMqttCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnConnectionChanged (p0);
		}
#pragma warning restore 0169

		static Delegate cb_onMessageArrived_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Same caching pattern, for the message event.
		/// </summary>
		static Delegate GetOnMessageArrived_Ljava_lang_String_Handler ()
		{
			if (cb_onMessageArrived_Ljava_lang_String_ == null)
				cb_onMessageArrived_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnMessageArrived_Ljava_lang_String_);
			return cb_onMessageArrived_Ljava_lang_String_;
		}

		/// <summary>
		/// Same conversion path as the connection event, dispatching to OnMessageArrived.
		/// </summary>
		static void n_OnMessageArrived_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galraria.Nao.IMqttCallback __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.IMqttCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnMessageArrived (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttCallback']/method[@name='onConnectionChanged' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onConnectionChanged", "(Ljava/lang/String;)V", "GetOnConnectionChanged_Ljava_lang_String_Handler")]
		public abstract void OnConnectionChanged (string? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttCallback']/method[@name='onMessageArrived' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onMessageArrived", "(Ljava/lang/String;)V", "GetOnMessageArrived_Ljava_lang_String_Handler")]
		public abstract void OnMessageArrived (string? p0);

	}

	/// <summary>
	/// Wraps a Java object that already implements the callback interface. It uses the
	/// handle-taking base constructor, so no new Java object is created.
	/// </summary>
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/IMqttCallback", DoNotGenerateAcw=true)]
	internal class IMqttCallbackInvoker : global::Galraria.Nao.IMqttCallback {
		/// <summary>
		/// Separate cache keyed to the invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/IMqttCallback", typeof (IMqttCallbackInvoker));

		public IMqttCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}


#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttCallback']/method[@name='onConnectionChanged' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onConnectionChanged", "(Ljava/lang/String;)V", "GetOnConnectionChanged_Ljava_lang_String_Handler")]
		public override unsafe void OnConnectionChanged (string? p0)
		{
			// The payload string is copied into a Java local reference and released after the
			// call, whether or not Java throws.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onConnectionChanged.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
#pragma warning restore 0169

#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/interface[@name='IMqttCallback']/method[@name='onMessageArrived' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onMessageArrived", "(Ljava/lang/String;)V", "GetOnMessageArrived_Ljava_lang_String_Handler")]
		public override unsafe void OnMessageArrived (string? p0)
		{
			// Same pattern for the message event; Java dispatches to the wrapped object's own
			// implementation.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onMessageArrived.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
#pragma warning restore 0169

	}
}
