/*
 * Binds the abstract Java class syravo/core/CustomNetworkConfig so managed code can subclass it
 * and change how an OkHttp client builder and a Retrofit builder are set up. When Java calls
 * configureOkHttpClient or configureRetrofit on a managed subclass, the registered connectors pass
 * the call to the n_ callbacks. These wrap the builder handles and call the C# overrides. The base
 * virtual methods forward to the Java implementation through the shared peer member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Core {
	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.core']/class[@name='CustomNetworkConfig']"
	[global::Android.Runtime.Register ("syravo/core/CustomNetworkConfig", DoNotGenerateAcw=true)]
	public abstract class CustomNetworkConfig : global::Java.Lang.Object {
		/// <summary>
		/// Cached delegate for the OkHttp callback, built on first request by its connector.
		/// </summary>
		static Delegate cb_configureOkHttpClient_Lokhttp3_OkHttpClient_Builder_;
#pragma warning disable 0169
		static Delegate GetConfigureOkHttpClient_Lokhttp3_OkHttpClient_Builder_Handler ()
		{
			if (cb_configureOkHttpClient_Lokhttp3_OkHttpClient_Builder_ == null)
				cb_configureOkHttpClient_Lokhttp3_OkHttpClient_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureOkHttpClient_Lokhttp3_OkHttpClient_Builder_);
			return cb_configureOkHttpClient_Lokhttp3_OkHttpClient_Builder_;
		}

		/// <summary>
		/// Wraps the Java builder as a managed peer without taking ownership, then dispatches to
		/// the possibly overridden ConfigureOkHttpClient.
		/// </summary>
		static void n_ConfigureOkHttpClient_Lokhttp3_OkHttpClient_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_builder)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.CustomNetworkConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var builder = global::Java.Lang.Object.GetObject<global::Square.OkHttp3.OkHttpClient.Builder> (native_builder, JniHandleOwnership.DoNotTransfer);
			__this.ConfigureOkHttpClient (builder);
		}
#pragma warning restore 0169

		static Delegate cb_configureRetrofit_Lretrofit2_Retrofit_Builder_;
#pragma warning disable 0169
		static Delegate GetConfigureRetrofit_Lretrofit2_Retrofit_Builder_Handler ()
		{
			if (cb_configureRetrofit_Lretrofit2_Retrofit_Builder_ == null)
				cb_configureRetrofit_Lretrofit2_Retrofit_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureRetrofit_Lretrofit2_Retrofit_Builder_);
			return cb_configureRetrofit_Lretrofit2_Retrofit_Builder_;
		}

		/// <summary>
		/// Same dispatch path as the OkHttp callback, for the Retrofit builder.
		/// </summary>
		static void n_ConfigureRetrofit_Lretrofit2_Retrofit_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_builder)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.CustomNetworkConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var builder = global::Java.Lang.Object.GetObject<global::Square.Retrofit2.Retrofit.Builder> (native_builder, JniHandleOwnership.DoNotTransfer);
			__this.ConfigureRetrofit (builder);
		}
#pragma warning restore 0169

		/// <summary>
		/// Peer member table used by the constructor and both base method calls to locate the Java
		/// class and its methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/core/CustomNetworkConfig", typeof (CustomNetworkConfig));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; used when a Java instance is surfaced to managed code.
		/// </summary>
		protected CustomNetworkConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CustomNetworkConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists, so no second Java
			// object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object for the runtime type, hands its local reference to this
				// peer with SetHandle, then completes construction with FinishCreateInstance.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='CustomNetworkConfig']/method[@name='configureOkHttpClient' and count(parameter)=1 and parameter[1][@type='okhttp3.OkHttpClient.Builder']]"
		[Register ("configureOkHttpClient", "(Lokhttp3/OkHttpClient$Builder;)V", "GetConfigureOkHttpClient_Lokhttp3_OkHttpClient_Builder_Handler")]
		public virtual unsafe void ConfigureOkHttpClient (global::Square.OkHttp3.OkHttpClient.Builder builder)
		{
			// The id string joins the Java method name and JNI signature, and the member table
			// resolves the method from it.
			const string __id = "configureOkHttpClient.(Lokhttp3/OkHttpClient$Builder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null builder is sent to Java as a null handle.
				__args [0] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='CustomNetworkConfig']/method[@name='configureRetrofit' and count(parameter)=1 and parameter[1][@type='retrofit2.Retrofit.Builder']]"
		[Register ("configureRetrofit", "(Lretrofit2/Retrofit$Builder;)V", "GetConfigureRetrofit_Lretrofit2_Retrofit_Builder_Handler")]
		public virtual unsafe void ConfigureRetrofit (global::Square.Retrofit2.Retrofit.Builder builder)
		{
			// Same forwarding pattern as ConfigureOkHttpClient, for the Retrofit builder.
			const string __id = "configureRetrofit.(Lretrofit2/Retrofit$Builder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
