/*
 * Exposes a Java request object to managed code and lets Java call back into managed overrides.
 * Managed calls to RequestTag, OnJSONError and OnJSONResponse invoke the Java method with the same
 * signature through _members, using virtual dispatch. In the other direction, Java gets a delegate
 * from each Get...Handler method named in the Register attributes. That delegate wraps an n_
 * method, which finds the managed peer of the Java object and calls the matching member on it.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests
{
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/AnalyticsAccessTokenRequest", DoNotGenerateAcw=true)]
	public partial class AnalyticsAccessTokenRequest : global::Selnora.Meridian.Requests.MeridianJSONRequest {

		/// <summary>
		/// Holds the Java class and caches method IDs, looked up by the "name.signature" strings
		/// used below; every call in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/AnalyticsAccessTokenRequest", typeof (AnalyticsAccessTokenRequest));

		/// <summary>
		/// Returns the same Java class handle as ThresholdClass, and needs no instance.
		/// </summary>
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
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the
		/// reference in javaReference or leaves it with the caller.
		/// </summary>
		protected AnalyticsAccessTokenRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static Delegate cb_getRequestTag;
#pragma warning disable 0169
		static Delegate GetGetRequestTagHandler ()
		{
			// Builds the delegate on the first request and returns the cached one after that.
			if (cb_getRequestTag == null)
				cb_getRequestTag = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRequestTag);
			return cb_getRequestTag;
		}

		static IntPtr n_GetRequestTag (IntPtr jnienv, IntPtr native__this)
		{
			// Java keeps ownership of native__this, so DoNotTransfer only looks up its managed
			// peer and does not release the handle.
			global::Selnora.Meridian.Requests.AnalyticsAccessTokenRequest __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.AnalyticsAccessTokenRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed string into a Java string handle, which is what the Java
			// caller receives.
			return JNIEnv.NewString (__this.RequestTag);
		}
#pragma warning restore 0169

		protected override unsafe string RequestTag {
			[Register ("getRequestTag", "()Ljava/lang/String;", "GetGetRequestTagHandler")]
			get {
				// Virtual dispatch runs the Java implementation, including any Java override. The
				// returned local reference goes to GetString with TransferLocalRef, so it is
				// released after the text is read.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getRequestTag.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_onJSONError_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetOnJSONError_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onJSONError_Ljava_lang_Throwable_ == null)
				cb_onJSONError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnJSONError_Ljava_lang_Throwable_);
			return cb_onJSONError_Ljava_lang_Throwable_;
		}

		static void n_OnJSONError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tr)
		{
			global::Selnora.Meridian.Requests.AnalyticsAccessTokenRequest __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.AnalyticsAccessTokenRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_tr, JniHandleOwnership.DoNotTransfer);
			__this.OnJSONError (p0);
		}
#pragma warning restore 0169

		[Register ("onJSONError", "(Ljava/lang/Throwable;)V", "GetOnJSONError_Ljava_lang_Throwable_Handler")]
		protected override unsafe void OnJSONError (global::Java.Lang.Throwable tr)
		{
			var __args = stackalloc JniArgumentValue [1];
			// A null argument is sent as a zero handle, which Java sees as null.
			__args [0] = new JniArgumentValue ((tr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tr).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onJSONError.(Ljava/lang/Throwable;)V", this, __args);
			// Keeps tr reachable until the Java call has returned, so it cannot be collected
			// mid-call.
			GC.KeepAlive (tr);
		}

		static Delegate cb_onJSONResponse_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnJSONResponse_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onJSONResponse_Lorg_json_JSONObject_ == null)
				cb_onJSONResponse_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnJSONResponse_Lorg_json_JSONObject_);
			return cb_onJSONResponse_Lorg_json_JSONObject_;
		}

		static void n_OnJSONResponse_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject)
		{
			global::Selnora.Meridian.Requests.AnalyticsAccessTokenRequest __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.AnalyticsAccessTokenRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_jsonObject, JniHandleOwnership.DoNotTransfer);
			__this.OnJSONResponse (p0);
		}
#pragma warning restore 0169

		[Register ("onJSONResponse", "(Lorg/json/JSONObject;)V", "GetOnJSONResponse_Lorg_json_JSONObject_Handler")]
		protected override unsafe void OnJSONResponse (global::Org.Json.JSONObject jsonObject)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
			// Follows the same pattern as OnJSONError: one stack argument slot, a virtual call,
			// then GC.KeepAlive on jsonObject.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onJSONResponse.(Lorg/json/JSONObject;)V", this, __args);
			GC.KeepAlive (jsonObject);
		}

	}
}
