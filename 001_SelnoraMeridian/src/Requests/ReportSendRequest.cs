/*
 * Binds a sealed Java request class and its nested Builder. The request's tag getter and JSON
 * callbacks are called from .NET only, with abstract dispatch. Because the request's constructor
 * is internal, managed code obtains one by calling Build on a Builder. The Builder is created with
 * a real Java constructor and configured through SetErrorListener, which returns a Builder so
 * calls can be chained, before Build is called. Builder members carry callback handlers, so a
 * managed Builder subclass can override Build and SetErrorListener and have Java reach those
 * overrides.
 */
using Android.Runtime;
using Android.Util;
using Java.Interop;
using System;
using Java.IO;
using Java.Lang;


using Android.Runtime;
namespace Selnora.Meridian.Requests {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='ReportSendRequest']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/ReportSendRequest", DoNotGenerateAcw=true)]
	public sealed class ReportSendRequest : global::Selnora.Meridian.Requests.MeridianJSONRequest {
		/// <summary>
		/// Caches the class reference and method IDs for the request's own members; the nested
		/// Builder keeps its own separate cache.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/ReportSendRequest", typeof (ReportSendRequest));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Internal, so managed code gets instances only from Build or from other Java calls that
		/// return one.
		/// </summary>
		internal ReportSendRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='ReportSendRequest']/method[@name='getRequestTag' and count(parameter)=0]"
		protected override unsafe string RequestTag {
			[Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getRequestTag.()Ljava/lang/String;";
				// Abstract dispatch reaches the concrete Java implementation of getRequestTag.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Converts and releases the local string reference; null stays null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='ReportSendRequest']/method[@name='onJSONError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onJSONError", "(Ljava/lang/Throwable;)V", "")]
		protected override unsafe void OnJSONError (global::Java.Lang.Throwable tr)
		{
			const string __id = "onJSONError.(Ljava/lang/Throwable;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Throwable becomes a zero handle, which Java reads as null.
			__args [0] = new JniArgumentValue ((tr == null) ? IntPtr.Zero : tr.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Holds the Throwable wrapper until the call returns.
			GC.KeepAlive (tr);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='ReportSendRequest']/method[@name='onJSONResponse' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onJSONResponse", "(Lorg/json/JSONObject;)V", "")]
		protected override unsafe void OnJSONResponse (global::Org.Json.JSONObject jsonObject)
		{
			const string __id = "onJSONResponse.(Lorg/json/JSONObject;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null JSON object becomes a zero handle.
			__args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Holds the JSON wrapper until the call returns.
			GC.KeepAlive (jsonObject);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='ReportSendRequest.Builder']"
		[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/ReportSendRequest$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// The Builder's own member cache, keyed by the nested Java class name with its $
			/// separator.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/ReportSendRequest$Builder", typeof (Builder));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// Wraps an existing Java Builder; protected so a managed subclass can chain to it.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='ReportSendRequest.Builder']/constructor[@name='ReportSendRequest.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Creates the Java object in three steps: allocate it for this object's runtime
				// type, take ownership of the returned local reference, then run the Java
				// no-argument constructor.
				const string __id = "()V";

				// A non-zero handle here means the runtime is building this wrapper for a Java
				// object that already exists, so a second Java object must not be created.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// Passing the runtime type lets a managed subclass be allocated as its own Java
				// counterpart rather than as a plain Builder.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// TransferLocalRef makes the wrapper take over the local reference returned by the
				// allocation.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// The constructor runs only after the handle is set, so the Java object is already
				// bound to this wrapper while it is constructed.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Cached delegate for Java calls to build, created once and then reused.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Called from Java on a managed subclass. It finds the managed Builder for the
			/// borrowed handle, calls its Build, and returns the resulting request as a new local
			/// reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Requests.ReportSendRequest.Builder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.ReportSendRequest.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='ReportSendRequest']/class[@name='Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/arubanetworks/meridian/requests/ReportSendRequest;", "GetBuildHandler")]
			public virtual unsafe global::Selnora.Meridian.Requests.ReportSendRequest Build ()
			{
				const string __id = "build.()Lcom/arubanetworks/meridian/requests/ReportSendRequest;";
				// Virtual dispatch, so a Java subclass's build runs if the object has one.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned request and takes over its local reference; a null result
				// yields null.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.ReportSendRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			/// <summary>
			/// Cached delegate for Java calls to setErrorListener.
			/// </summary>
			static Delegate cb_setErrorListener_Lcom_arubanetworks_meridian_requests_MeridianRequest_ErrorListener_;
#pragma warning disable 0169
			static Delegate GetSetErrorListener_Lcom_arubanetworks_meridian_requests_MeridianRequest_ErrorListener_Handler ()
			{
				if (cb_setErrorListener_Lcom_arubanetworks_meridian_requests_MeridianRequest_ErrorListener_ == null)
					cb_setErrorListener_Lcom_arubanetworks_meridian_requests_MeridianRequest_ErrorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetErrorListener_Lcom_arubanetworks_meridian_requests_MeridianRequest_ErrorListener_);
				return cb_setErrorListener_Lcom_arubanetworks_meridian_requests_MeridianRequest_ErrorListener_;
			}

			/// <summary>
			/// The listener handle is borrowed and wrapped as IErrorListener. The Builder returned
			/// by the managed override goes back to Java as a local reference.
			/// </summary>
			static IntPtr n_SetErrorListener_Lcom_arubanetworks_meridian_requests_MeridianRequest_ErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorListener)
			{
				global::Selnora.Meridian.Requests.ReportSendRequest.Builder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.ReportSendRequest.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Selnora.Meridian.Requests.MeridianRequest.IErrorListener errorListener = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.MeridianRequest.IErrorListener> (native_errorListener, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetErrorListener (errorListener));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='ReportSendRequest']/class[@name='Builder']/method[@name='setErrorListener' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.requests.MeridianRequest.ErrorListener']]"
			[Register ("setErrorListener", "(Lcom/arubanetworks/meridian/requests/MeridianRequest$ErrorListener;)Lcom/arubanetworks/meridian/requests/ReportSendRequest$Builder;", "GetSetErrorListener_Lcom_arubanetworks_meridian_requests_MeridianRequest_ErrorListener_Handler")]
			public virtual unsafe global::Selnora.Meridian.Requests.ReportSendRequest.Builder SetErrorListener (global::Selnora.Meridian.Requests.MeridianRequest.IErrorListener errorListener)
			{
				const string __id = "setErrorListener.(Lcom/arubanetworks/meridian/requests/MeridianRequest$ErrorListener;)Lcom/arubanetworks/meridian/requests/ReportSendRequest$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object reaches the listener's handle; a null listener is
				// sent as a zero handle.
				__args [0] = new JniArgumentValue ((errorListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorListener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// If Java returns this same Builder, GetObject finds the wrapper already bound to
				// it, so chained calls keep working on one managed object.
				var __r = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.ReportSendRequest.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Keeps the listener wrapper alive until after the result has been wrapped.
				GC.KeepAlive (errorListener);
				return __r;
			}
		}
	}
}
