/*
 * Carries status changes of a wake-up registration between Java and managed code.
 * NAOWakeUpRegistrationEventArgs holds a status and a message as read-only values. The invoker
 * wraps Java objects that implement the listener interface. It verifies the handle, keeps a global
 * class reference until Dispose, and calls onStatusChanged through a method ID found on first use.
 * Calls that start in Java arrive through a cached delegate and n_OnStatusChanged, which rebuild
 * managed peers from the borrowed handles.
 */
using System;
using Android.Runtime;

namespace Galraria.Nao {
	/// <summary>
	/// Both values are fixed at construction and never checked, so Status or Message can be null if
	/// null was passed in.
	/// </summary>
	public class NAOWakeUpRegistrationEventArgs : global::System.EventArgs {
		public NAOWakeUpRegistrationEventArgs(NAOWakeupRegisterStatus status, string message) {
			this.status = status;
			this.message = message;
		}
		
		private NAOWakeupRegisterStatus status;
		public NAOWakeupRegisterStatus Status {
			get {
				return this.status;
			}
		}
		
		private string message;
		public string Message {
			get {
				return this.message;
			}
		}
	}
}

namespace Galraria.Nao {

	/// <summary>
	/// Does not extend INAOErrorListener. Registration failures reach the app only as error
	/// statuses through OnStatusChanged.
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOWakeUpRegistrationListener']"
	[Register ("com/galraria/naosdk/api/external/NAOWakeUpRegistrationListener", "", "Galraria.Nao.INAOWakeUpRegistrationListenerInvoker")]
	public partial interface INAOWakeUpRegistrationListener : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/interface[@name='NAOWakeUpRegistrationListener']/method[@name='onStatusChanged' and count(parameter)=2 and parameter[1][@type='com.galraria.naosdk.api.external.TNAOWAKEUP_REGISTER_STATUS'] and parameter[2][@type='java.lang.String']]"
		[Register ("onStatusChanged", "(Lcom/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS;Ljava/lang/String;)V", "GetOnStatusChanged_Lcom_galraria_naosdk_api_external_TNAOWAKEUP_REGISTER_STATUS_Ljava_lang_String_Handler:Galraria.Nao.INAOWakeUpRegistrationListenerInvoker, Galraria.Nao")]
		void OnStatusChanged (Galraria.Nao.NAOWakeupRegisterStatus? p0, string? p1);
	}

	/// <summary>
	/// Stands in for a Java object that implements NAOWakeUpRegistrationListener when it reaches
	/// managed code with no managed peer.
	/// </summary>
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOWakeUpRegistrationListener", DoNotGenerateAcw=true)]
	internal class INAOWakeUpRegistrationListenerInvoker : global::Java.Lang.Object, INAOWakeUpRegistrationListener {

		/// <summary>
		/// Shared binding for the interface. It supplies the class handle for Validate and the
		/// managed type for ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/NAOWakeUpRegistrationListener", typeof (INAOWakeUpRegistrationListenerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// The concrete class of the wrapped object, not the interface. It reads zero once
			// Dispose has run.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global class reference owned by this invoker. The constructor sets it, Dispose frees it,
		/// and method ID lookup depends on it.
		/// </summary>
		IntPtr class_ref;

		public static INAOWakeUpRegistrationListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<INAOWakeUpRegistrationListener> (handle, transfer);
		}

		/// <summary>
		/// Checks that the object implements the interface before the base constructor accepts the
		/// handle. Otherwise it throws InvalidCastException with the actual Java class name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.galraria.naosdk.api.external.NAOWakeUpRegistrationListener'.");
			return handle;
		}

		/// <summary>
		/// Frees the global class reference at most once, because it is zeroed after the delete,
		/// and then lets the base class release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Turns the short-lived local class reference into a global one so it outlives the current
		/// JNI frame, then deletes the local reference.
		/// </summary>
		public INAOWakeUpRegistrationListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Shared by every instance, so the marshalling delegate for onStatusChanged is created
		/// only once.
		/// </summary>
		static Delegate cb_onStatusChanged_Lcom_galraria_naosdk_api_external_TNAOWAKEUP_REGISTER_STATUS_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the interface method's Register attribute. The runtime calls it when it binds
		/// the Java method to managed code.
		/// </summary>
		static Delegate GetOnStatusChanged_Lcom_galraria_naosdk_api_external_TNAOWAKEUP_REGISTER_STATUS_Ljava_lang_String_Handler ()
		{
			if (cb_onStatusChanged_Lcom_galraria_naosdk_api_external_TNAOWAKEUP_REGISTER_STATUS_Ljava_lang_String_ == null)
				cb_onStatusChanged_Lcom_galraria_naosdk_api_external_TNAOWAKEUP_REGISTER_STATUS_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnStatusChanged_Lcom_galraria_naosdk_api_external_TNAOWAKEUP_REGISTER_STATUS_Ljava_lang_String_);
			return cb_onStatusChanged_Lcom_galraria_naosdk_api_external_TNAOWAKEUP_REGISTER_STATUS_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point. The status and message handles are borrowed, and a zero handle for
		/// either arrives as null before OnStatusChanged is called on the managed peer.
		/// </summary>
		static void n_OnStatusChanged_Lcom_galraria_naosdk_api_external_TNAOWAKEUP_REGISTER_STATUS_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_status, IntPtr native_message)
		{
			global::Galraria.Nao.INAOWakeUpRegistrationListener __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOWakeUpRegistrationListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Galraria.Nao.NAOWakeupRegisterStatus status = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOWakeupRegisterStatus> (native_status, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.OnStatusChanged (status, message);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first managed call, then reused for this instance.
		/// </summary>
		IntPtr id_onStatusChanged_Lcom_galraria_naosdk_api_external_TNAOWAKEUP_REGISTER_STATUS_Ljava_lang_String_;
		public unsafe void OnStatusChanged (global::Galraria.Nao.NAOWakeupRegisterStatus status, string message)
		{
			if (id_onStatusChanged_Lcom_galraria_naosdk_api_external_TNAOWAKEUP_REGISTER_STATUS_Ljava_lang_String_ == IntPtr.Zero)
				id_onStatusChanged_Lcom_galraria_naosdk_api_external_TNAOWAKEUP_REGISTER_STATUS_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onStatusChanged", "(Lcom/galraria/naosdk/api/external/TNAOWAKEUP_REGISTER_STATUS;Ljava/lang/String;)V");
			// Makes a Java string local reference that is deleted after the call.
			IntPtr native_message = JNIEnv.NewString (message);
			JValue* __args = stackalloc JValue [2];
			// A null status becomes a zero handle, which Java receives as null.
			__args [0] = new JValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
			__args [1] = new JValue (native_message);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onStatusChanged_Lcom_galraria_naosdk_api_external_TNAOWAKEUP_REGISTER_STATUS_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_message);
		}
	}
}
