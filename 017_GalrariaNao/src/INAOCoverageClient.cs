/*
 * Lets managed code both implement and call a Java abstract class with four abstract void methods:
 * coverage enter (a string), coverage exit, error (an error code and a message) and an enter-event
 * timeout (an int). When Java calls one of these on an object backed by a managed subclass, the
 * runtime finds the handler getter named in that method's Register attribute. The getter returns a
 * cached delegate to the matching n_ method, which turns the raw JNI handles into a managed peer
 * and managed arguments and then calls the abstract override. INAOCoverageClientInvoker works the
 * other way: it wraps a Java object that has no managed subclass and forwards each managed call
 * into Java through its peer-member table.
 */
using System;
using Android.App;
using Android.Content;
using Android.Nfc;
using Android.OS;
using Android.Runtime;
using Android.Service.QuickSettings;
using Android.Views;
using Android.Widget;
using Galraria.Nao;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

namespace Galraria.Nao
{
	[global::Android.Runtime.RegisterAttribute ("com/galraria/naosdk/api/INAOCoverageClient", DoNotGenerateAcw=true)]
	public abstract class INAOCoverageClient : global::Java.Lang.Object {
		/// <summary>
		/// Ties the Java class name to this managed type; the class handle, the constructor call
		/// and the method lookups below all go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/INAOCoverageClient", typeof (INAOCoverageClient));

		/// <summary>
		/// Raw JNI handle of the Java class, resolved through _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding level stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the JNI reference it is given. The invoker reaches the base through this path.
		/// </summary>
		protected INAOCoverageClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe INAOCoverageClient () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call got IntPtr.Zero, so the handle is zero unless a Java peer already
			// exists for this instance; in that case no second Java object is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			JniObjectReference o;
			// Passing this.GetType() lets a managed subclass get a Java object of its own
			// registered class rather than of the abstract base. The handle must be set before
			// FinishCreateInstance runs the Java constructor, because that call is made on this
			// instance.
			o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The delegate is built once on first request and reused for every later lookup.
		/// </summary>
		static Delegate cb_onBeaconCoverageEnter_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Found by the name given in the Register attribute on OnBeaconCoverageEnter, not called
		/// directly from C#.
		/// </summary>
		static Delegate GetOnBeaconCoverageEnter_Ljava_lang_String_Handler ()
		{
			if (cb_onBeaconCoverageEnter_Ljava_lang_String_ == null)
				cb_onBeaconCoverageEnter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBeaconCoverageEnter_Ljava_lang_String_);
			return cb_onBeaconCoverageEnter_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point that Java calls: looks up the managed peer for the Java this without taking
		/// ownership of the reference, converts the Java string to a .NET string and dispatches to
		/// the subclass override.
		/// </summary>
		static void n_OnBeaconCoverageEnter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			INAOCoverageClient __this = global::Java.Lang.Object.GetObject<INAOCoverageClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnBeaconCoverageEnter (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The second argument is the JNI signature: one String parameter and a void result.
		/// </summary>
		[global::Android.Runtime.Register ("onBeaconCoverageEnter", "(Ljava/lang/String;)V", "GetOnBeaconCoverageEnter_Ljava_lang_String_Handler")]
		public abstract void OnBeaconCoverageEnter (string? p0);

		static Delegate cb_onBeaconCoverageExit;
#pragma warning disable 0169
		static Delegate GetOnBeaconCoverageExitHandler ()
		{
			if (cb_onBeaconCoverageExit == null)
				cb_onBeaconCoverageExit = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnBeaconCoverageExit);
			return cb_onBeaconCoverageExit;
		}

		/// <summary>
		/// Same dispatch as for coverage enter, but with no arguments to convert.
		/// </summary>
		static void n_OnBeaconCoverageExit (IntPtr jnienv, IntPtr native__this)
		{
			INAOCoverageClient __this = global::Java.Lang.Object.GetObject<INAOCoverageClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBeaconCoverageExit ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onBeaconCoverageExit", "()V", "GetOnBeaconCoverageExitHandler")]
		public abstract void OnBeaconCoverageExit ();

		static Delegate cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler ()
		{
			if (cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ == null)
				cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_);
			return cb_onError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_;
		}

		/// <summary>
		/// The error code arrives as a Java object and is wrapped as NAOErrorCode; DoNotTransfer
		/// leaves both references owned by the Java caller.
		/// </summary>
		static void n_OnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			INAOCoverageClient __this = global::Java.Lang.Object.GetObject<INAOCoverageClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Galraria.Nao.NAOErrorCode? p0 = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOErrorCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnError (p0, p1);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V", "GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler")]
		public abstract void OnError (global::Galraria.Nao.NAOErrorCode? p0, string? p1);

		static Delegate cb_setEnterEventTimeout_I;
#pragma warning disable 0169
		static Delegate GetSetEnterEventTimeout_IHandler ()
		{
			if (cb_setEnterEventTimeout_I == null)
				cb_setEnterEventTimeout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetEnterEventTimeout_I);
			return cb_setEnterEventTimeout_I;
		}

		/// <summary>
		/// The int arrives as a plain value, so no conversion or reference handling is needed.
		/// </summary>
		static void n_SetEnterEventTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			INAOCoverageClient __this = global::Java.Lang.Object.GetObject<INAOCoverageClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetEnterEventTimeout (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// (I)V means one int parameter and a void result.
		/// </summary>
		[global::Android.Runtime.Register ("setEnterEventTimeout", "(I)V", "GetSetEnterEventTimeout_IHandler")]
		public abstract void SetEnterEventTimeout (int p0);
	}

	[global::Android.Runtime.Register ("com/galraria/naosdk/api/INAOCoverageClient", DoNotGenerateAcw=true)]
	internal class INAOCoverageClientInvoker : INAOCoverageClient {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/INAOCoverageClient", typeof (INAOCoverageClientInvoker));

		public INAOCoverageClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("onBeaconCoverageEnter", "(Ljava/lang/String;)V", "GetOnBeaconCoverageEnter_Ljava_lang_String_Handler")]
		public override unsafe void OnBeaconCoverageEnter (string? p0)
		{
			// NewString makes a JNI local reference; the finally block frees it even when the Java
			// call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Arguments are built on the stack and live only for this call; the lookup key
				// joins the method name and signature with a dot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onBeaconCoverageEnter.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[global::Android.Runtime.Register ("onBeaconCoverageExit", "()V", "GetOnBeaconCoverageExitHandler")]
		public override unsafe void OnBeaconCoverageExit ()
		{
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onBeaconCoverageExit.()V", this, null);
		}

		[global::Android.Runtime.Register ("onError", "(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V", "GetOnError_Lcom_galraria_naosdk_api_external_NAOERRORCODE_Ljava_lang_String_Handler")]
		public override unsafe void OnError (global::Galraria.Nao.NAOErrorCode? p0, string? p1)
		{
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null error code is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("onError.(Lcom/galraria/naosdk/api/external/NAOERRORCODE;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				// Keeps the managed error-code wrapper reachable until the Java call returns, so
				// its handle stays valid while Java uses it.
				GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("setEnterEventTimeout", "(I)V", "GetSetEnterEventTimeout_IHandler")]
		public override unsafe void SetEnterEventTimeout (int p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The int is passed by value, so there is no local reference to free and no
			// try/finally is needed.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("setEnterEventTimeout.(I)V", this, __args);
		}
	}
}
