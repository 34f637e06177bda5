/*
 * Wraps a Java campaign trigger request class and its nested builder so that managed code can
 * drive them through JNI. Each managed call packs its arguments into a stack-allocated
 * JniArgumentValue array. It then looks up the Java method by its name-and-signature key in the
 * static _members table and wraps the returned local reference as a managed peer. The Builder's
 * setters each return a Builder, so calls can be chained before Build produces a
 * CampaignTriggerRequest. In the other direction, each Builder method has a static n_ entry point
 * and a lazily cached delegate, so Java calls on a managed subclass reach the managed override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests
{
	[Register("com/sysanex/meridian/requests/CampaignTriggerRequest", DoNotGenerateAcw = true)]
	public sealed class CampaignTriggerRequest : MeridianJSONRequest
	{
		/// <summary>
		/// Exposes the jclass handle held by _members to internal callers that need the Java class
		/// itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding ends at, so the runtime can tell a plain wrapper from a
		/// managed subclass when dispatching.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer says whether this peer takes over and later
		/// releases the given reference or leaves it with the caller. Because the constructor is
		/// internal, code outside this assembly gets instances only by wrapping, as Builder.Build
		/// does.
		/// </summary>
		internal CampaignTriggerRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		protected override unsafe string RequestTag {
			[Register("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				const string id = "getRequestTag.()Ljava/lang/String;";
				// getRequestTag is abstract on the Java side, so InvokeAbstractObjectMethod runs
				// whatever the Java object's class implements. TransferLocalRef lets GetString
				// free the returned local reference after copying the string.
				JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod(id, this, null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("onJSONError", "(Ljava/lang/Throwable;)V", "")]
		protected override unsafe void OnJSONError(Java.Lang.Throwable tr)
		{
			const string id = "onJSONError.(Ljava/lang/Throwable;)V";
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// A null Throwable is sent as IntPtr.Zero, which Java sees as null; otherwise the
			// peer's existing handle is passed without creating a new reference.
			args[0] = new JniArgumentValue(tr == null ? IntPtr.Zero : tr.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod(id, this, args);
			// Keeps tr reachable until the JNI call returns, so its handle cannot be released
			// while Java is still using it.
			GC.KeepAlive(tr);
		}

		[Register("onJSONResponse", "(Lorg/json/JSONObject;)V", "")]
		protected override unsafe void OnJSONResponse(Org.Json.JSONObject jsonObject)
		{
			const string id = "onJSONResponse.(Lorg/json/JSONObject;)V";
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// The JSONObject is cast to Java.Lang.Object only to read its Handle, and null again
			// becomes a Java null.
			args[0] = new JniArgumentValue(jsonObject == null ? IntPtr.Zero : ((Java.Lang.Object)jsonObject).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod(id, this, args);
			GC.KeepAlive(jsonObject);
		}

		/// <summary>
		/// Lookup table for this Java class: method IDs are resolved from the id strings on first
		/// use and cached, so each id must match the Java name and JNI signature exactly or the
		/// lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/sysanex/meridian/requests/CampaignTriggerRequest", typeof(CampaignTriggerRequest));

		/// <summary>
		/// Managed face of the Java builder. Unlike the outer class it is not sealed and its
		/// methods are virtual, so each method also has an n_ entry point that Java uses to reach a
		/// managed override.
		/// </summary>
		[Register("com/sysanex/meridian/requests/CampaignTriggerRequest$Builder", DoNotGenerateAcw = true)]
		public class Builder : Java.Lang.Object
		{
			/// <summary>
			/// Delegates for the Java-to-managed entry points, created on first request by the
			/// matching Get...Handler method and then reused. The Register attributes name those
			/// handler methods, which is how the runtime finds them when it binds a managed
			/// subclass.
			/// </summary>
			static Delegate cb_build;
			static Delegate cb_setAccessToken_Ljava_lang_String_;
			static Delegate cb_setAppId_Ljava_lang_String_;
			static Delegate cb_setBroadcasterId_Ljava_lang_String_;
			static Delegate cb_setCampaignId_Ljava_lang_String_;
			static Delegate cb_setDeviceId_Ljava_lang_String_;
			static Delegate cb_setErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_;
			static Delegate cb_setTriggerState_Lcom_sysanex_meridian_location_Proximity_TriggerState_;
			static Delegate cb_setUserData_Ljava_util_Map_;

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			[Register(".ctor", "()V", "")]
			public unsafe Builder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string id = "()V";
				// A nonzero Handle means this peer is already bound to a Java instance, for
				// example when Java created the object first. In that case no second Java object
				// is made.
				if (Handle != IntPtr.Zero)
					return;
				// Passing GetType() means a managed subclass gets an instance of its own Java
				// class instead of the plain builder.
				JniObjectReference reference = _members.InstanceMethods.StartCreateInstance(id, GetType(), null);
				SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
				// SetHandle has already taken ownership of the new local reference and registered
				// this peer, so FinishCreateInstance can run the Java constructor on it.
				_members.InstanceMethods.FinishCreateInstance(id, this, null);
			}

			static Delegate GetBuildHandler()
			{
				// Creates the delegate only once. JNINativeWrapper.CreateDelegate wraps n_Build so
				// that a managed exception is handled before control returns to Java.
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_Build));
				return cb_build;
			}

			static IntPtr n_Build(IntPtr jnienv, IntPtr native__this)
			{
				// Called from Java. The existing managed peer for native__this is looked up
				// without taking ownership, because Java still owns that reference.
				var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed result is returned as a new local reference that Java receives and
				// owns.
				return JNIEnv.ToLocalJniHandle(builder.Build());
			}

			[Register("build", "()Lcom/sysanex/meridian/requests/CampaignTriggerRequest;", "GetBuildHandler")]
			public virtual unsafe CampaignTriggerRequest Build()
			{
				const string id = "build.()Lcom/sysanex/meridian/requests/CampaignTriggerRequest;";
				// InvokeVirtualObjectMethod lets the Java object's own class choose which build
				// runs. GetObject takes the returned local reference and frees it once the object
				// is wrapped.
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, null);
				return Java.Lang.Object.GetObject<CampaignTriggerRequest>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetSetAccessToken_Ljava_lang_String_Handler()
			{
				if (cb_setAccessToken_Ljava_lang_String_ == null)
					cb_setAccessToken_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetAccessToken_Ljava_lang_String_));
				return cb_setAccessToken_Ljava_lang_String_;
			}

			static IntPtr n_SetAccessToken_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_accessToken)
			{
				var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string into a managed string, and DoNotTransfer leaves the
				// caller's reference untouched.
				string accessToken = JNIEnv.GetString(native_accessToken, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetAccessToken(accessToken));
			}

			[Register("setAccessToken", "(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;", "GetSetAccessToken_Ljava_lang_String_Handler")]
			public virtual unsafe Builder SetAccessToken(string accessToken)
			{
				const string id = "setAccessToken.(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;";
				// NewString creates a local reference to a Java copy of the token. The finally
				// block deletes it even if the Java call throws, so repeated calls do not pile up
				// local references.
				IntPtr native_accessToken = JNIEnv.NewString(accessToken);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(native_accessToken);
					JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, args);
					// The builder returned by the Java setter is matched to its peer or wrapped,
					// which is what makes the calls chainable.
					return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef(native_accessToken);
				}
			}

			static Delegate GetSetAppId_Ljava_lang_String_Handler()
			{
				if (cb_setAppId_Ljava_lang_String_ == null)
					cb_setAppId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetAppId_Ljava_lang_String_));
				return cb_setAppId_Ljava_lang_String_;
			}

			static IntPtr n_SetAppId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_appId)
			{
				var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string appId = JNIEnv.GetString(native_appId, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetAppId(appId));
			}

			[Register("setAppId", "(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;", "GetSetAppId_Ljava_lang_String_Handler")]
			public virtual unsafe Builder SetAppId(string appId)
			{
				const string id = "setAppId.(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;";
				// Follows the SetAccessToken steps: copy to a Java string, call, wrap the returned
				// builder, then free the local reference in finally.
				IntPtr native_appId = JNIEnv.NewString(appId);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(native_appId);
					JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, args);
					return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef(native_appId);
				}
			}

			static Delegate GetSetBroadcasterId_Ljava_lang_String_Handler()
			{
				if (cb_setBroadcasterId_Ljava_lang_String_ == null)
					cb_setBroadcasterId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetBroadcasterId_Ljava_lang_String_));
				return cb_setBroadcasterId_Ljava_lang_String_;
			}

			static IntPtr n_SetBroadcasterId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_broadcasterId)
			{
				var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string broadcasterId = JNIEnv.GetString(native_broadcasterId, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetBroadcasterId(broadcasterId));
			}

			[Register("setBroadcasterId", "(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;", "GetSetBroadcasterId_Ljava_lang_String_Handler")]
			public virtual unsafe Builder SetBroadcasterId(string broadcasterId)
			{
				const string id = "setBroadcasterId.(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;";
				// Follows the same string-argument steps as the other setters, including freeing
				// the local reference in the finally block.
				IntPtr native_broadcasterId = JNIEnv.NewString(broadcasterId);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(native_broadcasterId);
					JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, args);
					return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef(native_broadcasterId);
				}
			}

			static Delegate GetSetCampaignId_Ljava_lang_String_Handler()
			{
				if (cb_setCampaignId_Ljava_lang_String_ == null)
					cb_setCampaignId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetCampaignId_Ljava_lang_String_));
				return cb_setCampaignId_Ljava_lang_String_;
			}

			static IntPtr n_SetCampaignId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_campaignId)
			{
				var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string campaignId = JNIEnv.GetString(native_campaignId, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetCampaignId(campaignId));
			}

			[Register("setCampaignId", "(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;", "GetSetCampaignId_Ljava_lang_String_Handler")]
			public virtual unsafe Builder SetCampaignId(string campaignId)
			{
				const string id = "setCampaignId.(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;";
				IntPtr native_campaignId = JNIEnv.NewString(campaignId);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(native_campaignId);
					JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, args);
					return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef(native_campaignId);
				}
			}

			static Delegate GetSetDeviceId_Ljava_lang_String_Handler()
			{
				if (cb_setDeviceId_Ljava_lang_String_ == null)
					cb_setDeviceId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetDeviceId_Ljava_lang_String_));
				return cb_setDeviceId_Ljava_lang_String_;
			}

			static IntPtr n_SetDeviceId_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_deviceId)
			{
				var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string deviceId = JNIEnv.GetString(native_deviceId, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetDeviceId(deviceId));
			}

			[Register("setDeviceId", "(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;", "GetSetDeviceId_Ljava_lang_String_Handler")]
			public virtual unsafe Builder SetDeviceId(string deviceId)
			{
				const string id = "setDeviceId.(Ljava/lang/String;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;";
				IntPtr native_deviceId = JNIEnv.NewString(deviceId);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(native_deviceId);
					JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, args);
					return Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef(native_deviceId);
				}
			}

			static Delegate GetSetErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_Handler()
			{
				if (cb_setErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_ == null)
					cb_setErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_));
				return cb_setErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_;
			}

			static IntPtr n_SetErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_(IntPtr jnienv, IntPtr native__this, IntPtr native_errorListener)
			{
				var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Resolves the listener handle to its managed interface peer without transferring
				// ownership.
				var errorListener = Java.Lang.Object.GetObject<MeridianRequest.IErrorListener>(native_errorListener, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetErrorListener(errorListener));
			}

			[Register("setErrorListener", "(Lcom/sysanex/meridian/requests/MeridianRequest$ErrorListener;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;", "GetSetErrorListener_Lcom_sysanex_meridian_requests_MeridianRequest_ErrorListener_Handler")]
			public virtual unsafe Builder SetErrorListener(MeridianRequest.IErrorListener errorListener)
			{
				const string id = "setErrorListener.(Lcom/sysanex/meridian/requests/MeridianRequest$ErrorListener;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;";
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// The listener needs a Handle, so it must be a Java.Lang.Object subclass; any
				// other implementation of the interface makes this cast throw
				// InvalidCastException. A null listener becomes a Java null.
				args[0] = new JniArgumentValue(errorListener == null ? IntPtr.Zero : ((Java.Lang.Object)errorListener).Handle);
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, args);
				Builder builder = Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				// Called after the result is wrapped, so errorListener stays reachable for the
				// whole Java call.
				GC.KeepAlive(errorListener);
				return builder;
			}

			static Delegate GetSetTriggerState_Lcom_sysanex_meridian_location_Proximity_TriggerState_Handler()
			{
				if (cb_setTriggerState_Lcom_sysanex_meridian_location_Proximity_TriggerState_ == null)
					cb_setTriggerState_Lcom_sysanex_meridian_location_Proximity_TriggerState_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetTriggerState_Lcom_sysanex_meridian_location_Proximity_TriggerState_));
				return cb_setTriggerState_Lcom_sysanex_meridian_location_Proximity_TriggerState_;
			}

			static IntPtr n_SetTriggerState_Lcom_sysanex_meridian_location_Proximity_TriggerState_(IntPtr jnienv, IntPtr native__this, IntPtr native_triggerState)
			{
				var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The TriggerState arrives as a Java object and is resolved to its managed peer
				// type before the virtual setter is called.
				var triggerState = Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.Proximity.TriggerState>(native_triggerState, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetTriggerState(triggerState));
			}

			[Register("setTriggerState", "(Lcom/sysanex/meridian/location/Proximity$TriggerState;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;", "GetSetTriggerState_Lcom_sysanex_meridian_location_Proximity_TriggerState_Handler")]
			public virtual unsafe Builder SetTriggerState(global::Selnora.Meridian.Location.Proximity.TriggerState triggerState)
			{
				const string id = "setTriggerState.(Lcom/sysanex/meridian/location/Proximity$TriggerState;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;";
				JniArgumentValue* args = stackalloc JniArgumentValue[1];
				// As with the listener, the argument is cast to read its Handle, and null is sent
				// as a Java null.
				args[0] = new JniArgumentValue(triggerState == null ? IntPtr.Zero : ((Java.Lang.Object)triggerState).Handle);
				JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, args);
				Builder builder = Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				GC.KeepAlive(triggerState);
				return builder;
			}

			static Delegate GetSetUserData_Ljava_util_Map_Handler()
			{
				if (cb_setUserData_Ljava_util_Map_ == null)
					cb_setUserData_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_L(n_SetUserData_Ljava_util_Map_));
				return cb_setUserData_Ljava_util_Map_;
			}

			static IntPtr n_SetUserData_Ljava_util_Map_(IntPtr jnienv, IntPtr native__this, IntPtr native_userData)
			{
				var builder = Java.Lang.Object.GetObject<Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the incoming Java Map as an IDictionary<string, string>; DoNotTransfer
				// leaves the reference owned by Java.
				IDictionary<string, string> userData = JavaDictionary<string, string>.FromJniHandle(native_userData, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle(builder.SetUserData(userData));
			}

			[Register("setUserData", "(Ljava/util/Map;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;", "GetSetUserData_Ljava_util_Map_Handler")]
			public virtual unsafe Builder SetUserData(IDictionary<string, string> userData)
			{
				const string id = "setUserData.(Ljava/util/Map;)Lcom/sysanex/meridian/requests/CampaignTriggerRequest$Builder;";
				// ToLocalJniHandle turns the dictionary into a local reference to a Java Map. The
				// finally block below deletes that reference whether or not the call succeeds.
				IntPtr native_userData = JavaDictionary<string, string>.ToLocalJniHandle(userData);
				Builder builder;
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue[1];
					args[0] = new JniArgumentValue(native_userData);
					JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod(id, this, args);
					builder = Java.Lang.Object.GetObject<Builder>(result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef(native_userData);
				}
				// Placed after the finally block so that userData stays reachable until Java has
				// finished with the converted map.
				GC.KeepAlive(userData);
				return builder;
			}

			/// <summary>
			/// A separate table for the nested Java class, so the builder's method ids resolve
			/// against Builder's class and not the outer request's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers("com/sysanex/meridian/requests/CampaignTriggerRequest$Builder", typeof(Builder));
		}
	}
}
