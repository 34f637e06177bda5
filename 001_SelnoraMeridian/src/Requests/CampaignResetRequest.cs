/*
 * Lets C# code configure and create a campaign reset request that lives in Java, with JNI handling
 * the calls between the two sides. Each managed member looks up its Java method by a
 * name-and-signature string in a static member table. It then packs any argument into a
 * stack-allocated JNI argument array, invokes the method and wraps the returned reference as a
 * managed peer. The nested builder's setters return a builder so calls can be chained before Build
 * produces the request, for example new Builder().SetAppId("a")?.SetCampaignId("c")?.Build().
 * Static n_ methods, with delegates cached on first use, carry calls the other way, from Java into
 * the builder's overridable members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='CampaignResetRequest']"
	[global::Android.Runtime.Register ("com/sysanex/meridian/requests/CampaignResetRequest", DoNotGenerateAcw=true)]
	public sealed class CampaignResetRequest : global::Selnora.Meridian.Requests.MeridianJSONRequest {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='CampaignResetRequest']/method[@name='getRequestTag' and count(parameter)=0]"
		protected unsafe override global::System.String RequestTag {
			[Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				// The getter has no managed logic: it calls getRequestTag on the Java object and
				// converts the result to a C# string.
				const string __id = "getRequestTag.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to GetString, which frees it
				// after copying the text; a null Java string comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Gives the JNI class handle from the shared _members table, so the Java class is resolved
		/// through that table rather than looked up separately here.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own table makes the base-class invocation helpers resolve methods
		/// against this Java class and not against the base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, names the Java class and managed type at this binding
		/// level, which the base runtime compares against when dispatching calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether this peer
		/// takes ownership of javaReference. There is no public constructor, so instances come from
		/// Builder.Build or from the runtime.
		/// </summary>
		internal CampaignResetRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='CampaignResetRequest']/method[@name='onJSONError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onJSONError", "(Ljava/lang/Throwable;)V", "")]
		protected unsafe override void OnJSONError (global::Java.Lang.Throwable tr)
		{
			const string __id = "onJSONError.(Ljava/lang/Throwable;)V";
			// One slot is enough for the single Throwable argument; a null tr is passed to Java as
			// a null reference (IntPtr.Zero).
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((tr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tr).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Keeps tr reachable until the native call has returned, so its handle cannot be
			// finalized while Java is still using it.
			global::System.GC.KeepAlive (tr);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='CampaignResetRequest']/method[@name='onJSONResponse' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onJSONResponse", "(Lorg/json/JSONObject;)V", "")]
		protected unsafe override void OnJSONResponse (global::Org.Json.JSONObject jsonObject)
		{
			const string __id = "onJSONResponse.(Lorg/json/JSONObject;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null jsonObject becomes a null Java reference; otherwise the handle owned by the
			// existing peer is passed without creating a new reference.
			__args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Same reachability guard as in OnJSONError, applied to the JSON argument.
			global::System.GC.KeepAlive (jsonObject);
		}

		/// <summary>
		/// One table per class, keyed by the Java class name and the managed type, caches the JNI
		/// method IDs that every member of this class invokes through; Builder has its own table so
		/// its calls resolve against the Builder Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/requests/CampaignResetRequest", typeof (CampaignResetRequest));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='CampaignResetRequest.Builder']"
		[global::Android.Runtime.Register ("com/sysanex/meridian/requests/CampaignResetRequest$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Hides the inherited member so that code asking the Builder type for its class handle
			/// gets the Builder's Java class from the Builder's own table.
			/// </summary>
			internal static new IntPtr class_ref {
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
			/// Wrapping constructor for an existing Java builder; it is protected, so managed
			/// subclasses can use it but outside callers use the parameterless one.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='CampaignResetRequest.Builder']/constructor[@name='CampaignResetRequest.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero handle here means a Java object already backs this peer, so creating
				// another one would leave two Java objects for one managed object.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				const string __id = "()V";
				// Passing GetType() lets a managed subclass of Builder get its matching Java type
				// rather than the base Java class.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// The handle is bound to this peer before the Java constructor runs in
				// FinishCreateInstance, so any call back into managed code during construction can
				// find this object.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}

			/// <summary>
			/// Cached delegate for the Java-to-managed build callback; it stays null until
			/// GetBuildHandler is first asked for it, then the same delegate is reused.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Named as the connector in Build's Register attribute, which is how the runtime finds
			/// it when a managed subclass overrides Build.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because Java still owns native__this; the lookup returns the
				// existing managed peer for that object.
				global::Selnora.Meridian.Requests.CampaignResetRequest.Builder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.CampaignResetRequest.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Calls the managed, possibly overridden, Build and returns a new local reference
				// that Java receives; a null result becomes IntPtr.Zero.
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='CampaignResetRequest.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/sysanex/meridian/requests/CampaignResetRequest;", "GetBuildHandler")]
			public virtual unsafe global::Selnora.Meridian.Requests.CampaignResetRequest Build ()
			{
				const string __id = "build.()Lcom/sysanex/meridian/requests/CampaignResetRequest;";
				// Virtual dispatch on the Java side, so a Java subclass's build is the one that
				// runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject reuses an existing peer for the returned object or creates one, taking
				// ownership of the local reference; a null return gives null.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.CampaignResetRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Same lazy caching pattern as cb_build, for the setAppId callback.
			/// </summary>
			static Delegate cb_setAppId_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetAppId_Ljava_lang_String_Handler ()
			{
				if (cb_setAppId_Ljava_lang_String_ == null)
					cb_setAppId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAppId_Ljava_lang_String_);
				return cb_setAppId_Ljava_lang_String_;
			}

			static IntPtr n_SetAppId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appId)
			{
				global::Selnora.Meridian.Requests.CampaignResetRequest.Builder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.CampaignResetRequest.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The Java string argument is only read, not taken over (DoNotTransfer), and a
				// null Java string becomes a null C# string.
				string? appId = JNIEnv.GetString (native_appId, JniHandleOwnership.DoNotTransfer);
				// The builder returned by the managed SetAppId, which may be overridden, goes back
				// to Java as a fresh local reference.
				return JNIEnv.ToLocalJniHandle (__this.SetAppId (appId));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='CampaignResetRequest.Builder']/method[@name='setAppId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAppId", "(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignResetRequest$Builder;", "GetSetAppId_Ljava_lang_String_Handler")]
			public virtual unsafe global::Selnora.Meridian.Requests.CampaignResetRequest.Builder? SetAppId (string? appId)
			{
				const string __id = "setAppId.(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignResetRequest$Builder;";
				// Creates a Java string as a local reference; SetAppId(null) gives IntPtr.Zero
				// here, so Java receives null.
				IntPtr native_appId = JNIEnv.NewString (appId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_appId);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The result is whatever the Java setter returns, wrapped as a peer; nothing
					// here checks that it is the same builder as this.
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.CampaignResetRequest.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs even when the Java call throws, so each call frees exactly the one
					// local reference it created.
					JNIEnv.DeleteLocalRef (native_appId);
				}
			}

			static Delegate cb_setCampaignId_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetCampaignId_Ljava_lang_String_Handler ()
			{
				if (cb_setCampaignId_Ljava_lang_String_ == null)
					cb_setCampaignId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetCampaignId_Ljava_lang_String_);
				return cb_setCampaignId_Ljava_lang_String_;
			}

			static IntPtr n_SetCampaignId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaignId)
			{
				global::Selnora.Meridian.Requests.CampaignResetRequest.Builder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.CampaignResetRequest.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? campaignId = JNIEnv.GetString (native_campaignId, JniHandleOwnership.DoNotTransfer);
				// Mirrors the appId callback: the managed SetCampaignId runs and its result is
				// handed back to Java as a new local reference.
				return JNIEnv.ToLocalJniHandle (__this.SetCampaignId (campaignId));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='CampaignResetRequest.Builder']/method[@name='setCampaignId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCampaignId", "(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignResetRequest$Builder;", "GetSetCampaignId_Ljava_lang_String_Handler")]
			public virtual unsafe global::Selnora.Meridian.Requests.CampaignResetRequest.Builder? SetCampaignId (string? campaignId)
			{
				const string __id = "setCampaignId.(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignResetRequest$Builder;";
				// Converted to a Java string just for the length of this call and freed in the
				// finally block below.
				IntPtr native_campaignId = JNIEnv.NewString (campaignId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_campaignId);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.CampaignResetRequest.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary string reference whether the setter returned or threw.
					JNIEnv.DeleteLocalRef (native_campaignId);
				}
			}

			static Delegate cb_setDeviceId_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetDeviceId_Ljava_lang_String_Handler ()
			{
				if (cb_setDeviceId_Ljava_lang_String_ == null)
					cb_setDeviceId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetDeviceId_Ljava_lang_String_);
				return cb_setDeviceId_Ljava_lang_String_;
			}

			static IntPtr n_SetDeviceId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_deviceId)
			{
				global::Selnora.Meridian.Requests.CampaignResetRequest.Builder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.CampaignResetRequest.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? deviceId = JNIEnv.GetString (native_deviceId, JniHandleOwnership.DoNotTransfer);
				// Routes Java's setDeviceId call to the managed virtual SetDeviceId, with the same
				// reference handling as the other string setters.
				return JNIEnv.ToLocalJniHandle (__this.SetDeviceId (deviceId));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='CampaignResetRequest.Builder']/method[@name='setDeviceId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDeviceId", "(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignResetRequest$Builder;", "GetSetDeviceId_Ljava_lang_String_Handler")]
			public virtual unsafe global::Selnora.Meridian.Requests.CampaignResetRequest.Builder? SetDeviceId (string? deviceId)
			{
				const string __id = "setDeviceId.(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignResetRequest$Builder;";
				// Same temporary local-reference lifetime as the other string setters: created
				// here and deleted in the finally block.
				IntPtr native_deviceId = JNIEnv.NewString (deviceId);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_deviceId);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.CampaignResetRequest.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_deviceId);
				}
			}

			static Delegate cb_setErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_;
#pragma warning disable 0169
			static Delegate GetSetErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_Handler ()
			{
				if (cb_setErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_ == null)
					cb_setErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_);
				return cb_setErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_;
			}

			static IntPtr n_SetErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_errorListener)
			{
				global::Selnora.Meridian.Requests.CampaignResetRequest.Builder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.CampaignResetRequest.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The listener is looked up without taking ownership; for a Java object that
				// implements the interface, this yields a managed wrapper for it.
				global::Selnora.Meridian.Requests.MeridianRequest.IErrorListener? errorListener = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.MeridianRequest.IErrorListener> (native_errorListener, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SetErrorListener (errorListener));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='CampaignResetRequest.Builder']/method[@name='setErrorListener' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.requests.MeridianRequest.ErrorListener']]"
			[Register ("setErrorListener", "(Lcom/sysanex/meridian/requests/MeridianRequest$ErrorListener;)Lcom/sysanex/meridian/requests/CampaignResetRequest$Builder;", "GetSetErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_Handler")]
			public virtual unsafe global::Selnora.Meridian.Requests.CampaignResetRequest.Builder? SetErrorListener (global::Selnora.Meridian.Requests.MeridianRequest.IErrorListener? errorListener)
			{
				const string __id = "setErrorListener.(Lcom/sysanex/meridian/requests/MeridianRequest$ErrorListener;)Lcom/sysanex/meridian/requests/CampaignResetRequest$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast means any IErrorListener passed in must be a Java.Lang.Object; any
				// other implementation throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((errorListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorListener).Handle);
				// No local reference needs freeing afterwards, because the listener's handle stays
				// owned by its peer, unlike the strings created by NewString.
				global::Selnora.Meridian.Requests.CampaignResetRequest.Builder? __retval = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.CampaignResetRequest.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				// The result is captured before this guard, so the listener stays reachable for
				// the whole native call.
				global::System.GC.KeepAlive (errorListener);
				return __retval;
			}

			/// <summary>
			/// The Builder's own member table; every Builder method resolves its Java method
			/// through it, separately from the outer request class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/requests/CampaignResetRequest$Builder", typeof (Builder));
		}
	}
}
