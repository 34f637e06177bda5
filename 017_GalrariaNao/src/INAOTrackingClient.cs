/*
 * Binds an abstract Java class whose one abstract callback is onError, so managed code can either
 * subclass it or call an existing Java instance. A managed subclass goes through the parameterless
 * constructor, which creates the Java object and attaches its handle. When Java calls onError, the
 * call arrives through the handler getter and n_OnError, which map raw handles to managed peers
 * and call the subclass's override. When a Java instance of the class reaches managed code with no
 * managed subclass behind it, INAOTrackingClientInvoker stands in and forwards OnError back into
 * Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galraria.Nao {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='NAOTrackingClient']"
	[Register ("com/galraria/naosdk/api/INAOTrackingClient", DoNotGenerateAcw=true)]
	public abstract partial class INAOTrackingClient : global::Java.Lang.Object {

		/// <summary>
		/// JNI binding for the Java class. It backs object creation, class_ref, JniPeerMembers,
		/// ThresholdClass and ThresholdType.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/INAOTrackingClient", typeof (INAOTrackingClient));

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists. transfer says whether the
		/// new peer takes over the given reference.
		/// </summary>
		protected INAOTrackingClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='NAOTrackingClient']/constructor[@name='NAOTrackingClient' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe INAOTrackingClient () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the object already has its Java instance, so no second
			// one is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creation takes two steps. StartCreateInstance allocates the Java object for the
			// runtime type of this instance, SetHandle takes ownership of the returned local
			// reference, and FinishCreateInstance then runs the "()V" constructor on it.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		
		/// <summary>
		/// Delegate shared by all instances and built only on the first request.
		/// </summary>
		static Delegate? cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler ()
		{
			if (cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == null)
				cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_);
			return cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java through the delegate above, with borrowed handles. A zero error-code or
		/// message handle becomes null before the abstract OnError is called on the peer. The ! on
		/// the peer lookup only removes the nullability warning and adds no check.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static void n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ (nint jnienv, nint native__this, nint native_p0, nint native_p1)
		{
			global::Galraria.Nao.INAOTrackingClient __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.INAOTrackingClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Galraria.Nao.NAOErrorCode? p0 = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOErrorCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='NAOTrackingClient']/method[@name='onError' and count(parameter)=2 and parameter[1][@type='com.galraria.naosdk.api.external.NAOERRORCODE'] and parameter[2][@type='java.lang.String']]"
		[Register ("onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V", "GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler")]
		public abstract void OnError (global::Galraria.Nao.NAOErrorCode? p0, string? p1);
		
		/// <summary>
		/// The new modifier hides an inherited member of the same name. This one returns the class
		/// handle from the shared binding, not a per-instance class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "MarshalMemberBuilder avoids reflection at runtime")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "MarshalMemberBuilder avoids reflection at runtime.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Unlike the listener invokers, this reports the declared class from the shared
			// binding rather than the class of each instance.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "MarshalMemberBuilder avoids reflection at runtime.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}

	[global::Android.Runtime.Register ("com/galraria/naosdk/api/INAOTrackingClient", DoNotGenerateAcw=true)]
	internal class INAOTrackingClientInvoker : INAOTrackingClient {

		/// <summary>
		/// Binding keyed to the invoker type, so ThresholdType reports the invoker while the JNI
		/// class name is the same as the base.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/INAOTrackingClient", typeof (INAOTrackingClientInvoker));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "MarshalMemberBuilder avoids reflection at runtime.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "MarshalMemberBuilder avoids reflection at runtime.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// There is no instance check here. The handle goes straight to the base constructor.
		/// </summary>
		public INAOTrackingClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[Register ("onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V", "GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler")]
		public override unsafe void OnError (global::Galraria.Nao.NAOErrorCode? p0, string? p1)
		{
			// The Java string local reference is freed in finally, so it is released even if the
			// call throws. KeepAlive keeps p0 reachable until the call ends, so its handle stays
			// valid while Java uses it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// The key joins the method name and JNI signature. The call is resolved on the
				// Java object and dispatched virtually.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onError.(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
