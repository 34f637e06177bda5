/*
 * Provides an abstract managed base over a Java JSON request class. Managed subclasses must supply
 * the JSON response and error handlers, and may override paging and request-building behaviour.
 * Calls flow both ways. The public members call into Java through the static peer-members table.
 * Java calls managed overrides through the n_ static methods, whose delegates are built lazily by
 * the Get…Handler connector methods named in the Register attributes. Each constructor creates the
 * Java peer in two steps, start creation and then finish creation, so that the peer's Java class
 * follows the runtime managed type. The constructor frees the JNI local references it created,
 * whether creation succeeds or throws.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianJSONRequest']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/MeridianJSONRequest", DoNotGenerateAcw=true)]
	public abstract class MeridianJSONRequest : global::Selnora.Meridian.Requests.MeridianRequest {
		/// <summary>
		/// Method and constructor lookups for this Java class. Subclasses keep their own tables, so
		/// signatures used here must exist on this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/MeridianJSONRequest", typeof (MeridianJSONRequest));

		/// <summary>
		/// Each callback delegate is created on the first call to its connector method and cached
		/// in these fields, so later lookups reuse the same delegate.
		/// </summary>
		static Delegate cb_isLastPage;
		static Delegate cb_buildVolleyRequest;
		static Delegate cb_onJSONError_Ljava_lang_Throwable_;
		static Delegate cb_onJSONResponse_Lorg_json_JSONObject_;
		static Delegate cb_onPagingCompletion;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianJSONRequest']/method[@name='onJSONError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onJSONError", "(Ljava/lang/Throwable;)V", "GetOnJSONError_Ljava_lang_Throwable_Handler")]
		protected abstract void OnJSONError (global::Java.Lang.Throwable p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianJSONRequest']/method[@name='onJSONResponse' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onJSONResponse", "(Lorg/json/JSONObject;)V", "GetOnJSONResponse_Lorg_json_JSONObject_Handler")]
		protected abstract void OnJSONResponse (global::Org.Json.JSONObject p0);

		/// <summary>
		/// Shadows the base class_ref with this abstract class's JNI handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets inherited invoke helpers resolve against this class's member table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper binds, so it can tell a managed subclass from this type when dispatching.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is provided to allow derived types to create instances via some other means.
		// Rather than calling JNI-y / Android-y code to create the instance.
		//
		protected MeridianJSONRequest (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianJSONRequest']/constructor[@name='MeridianJSONRequest' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe MeridianJSONRequest (string url)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the handle is already set, a peer already exists (for example when Java created
			// the object and then built its managed side), so creating another Java instance is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Makes a Java string local reference from url. The finally block deletes it even if
			// creation throws.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				// Passing GetType() lets a managed subclass get an instance of its own Java class
				// rather than this abstract one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				// Binds the new Java object to this wrapper before the Java constructor runs, so
				// callbacks made during construction can find the managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments on the object
				// that is now bound.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianJSONRequest']/constructor[@name='MeridianJSONRequest' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/util/Map;)V", "")]
		public unsafe MeridianJSONRequest (string url, global::System.Collections.Generic.IDictionary<string, string> @params)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_url = JNIEnv.NewString (url);
			// Converts the managed dictionary into a Java Map local reference. The finally block
			// deletes it with the url string.
			IntPtr native_params = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_params);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/Map;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/Map;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_params);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianJSONRequest']/constructor[@name='MeridianJSONRequest' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;'] and parameter[3][@type='com.arubanetworks.meridian.requests.MeridianRequest.BodyContentType']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/util/Map;Lcom/arubanetworks/meridian/requests/MeridianRequest$BodyContentType;)V", "")]
		public unsafe MeridianJSONRequest (string url, global::System.Collections.Generic.IDictionary<string, string> @params, global::Selnora.Meridian.Requests.MeridianRequest.BodyContentType bodyContentType)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the other constructors: an already-bound peer is not created a
			// second time.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_url = JNIEnv.NewString (url);
			IntPtr native_params = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (@params);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_params);
				// A null body content type is passed as a Java null. A non-null value passes the
				// handle of its existing Java enum object.
				__args [2] = new JniArgumentValue ((bodyContentType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bodyContentType).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/Map;Lcom/arubanetworks/meridian/requests/MeridianRequest$BodyContentType;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/Map;Lcom/arubanetworks/meridian/requests/MeridianRequest$BodyContentType;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_params);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianJSONRequest']/constructor[@name='MeridianJSONRequest' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject']]"
		[Register (".ctor", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "")]
		public unsafe MeridianJSONRequest (string url, global::Org.Json.JSONObject @params)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_url);
				// The JSON object's own handle is passed directly and is not deleted in the
				// finally block, because the managed object still owns it.
				__args [1] = new JniArgumentValue (@params == null ? IntPtr.Zero : ((global::Java.Lang.Object) @params).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lorg/json/JSONObject;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lorg/json/JSONObject;)V", this, __args);
			} finally {
				// Only native_url was created here, so it is the only local reference released.
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		static Delegate GetIsLastPageHandler ()
		{
			// Builds the marshaling delegate for isLastPage on the first call and caches it in
			// cb_isLastPage.
			if (cb_isLastPage == null)
				cb_isLastPage = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_Z (n_IsLastPage));
			return cb_isLastPage;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides IsLastPage. It looks up the managed
		/// peer from the Java this-handle and returns the property's value.
		/// </summary>
		static bool n_IsLastPage (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle belongs to the Java caller, and the wrapper
			// must not release it.
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.MeridianJSONRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLastPage;
		}

		public virtual unsafe bool IsLastPage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianJSONRequest']/method[@name='isLastPage' and count(parameter)=0]"
			[Register ("isLastPage", "()Z", "GetIsLastPageHandler")]
			get {
				// Reaches the Java isLastPage. A managed override that reads base.IsLastPage ends
				// up here.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isLastPage.()Z", this, null);
			}
		}

		static Delegate GetBuildVolleyRequestHandler ()
		{
			// Created once and cached, like the other connector delegates.
			if (cb_buildVolleyRequest == null)
				cb_buildVolleyRequest = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_BuildVolleyRequest));
			return cb_buildVolleyRequest;
		}

		static IntPtr n_BuildVolleyRequest (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.MeridianJSONRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a new local reference for the Java caller. A null
			// result yields IntPtr.Zero.
			return JNIEnv.ToLocalJniHandle (__this.BuildVolleyRequest ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianJSONRequest']/method[@name='buildVolleyRequest' and count(parameter)=0]"
		[Register ("buildVolleyRequest", "()Lcom/android/volley/Request;", "GetBuildVolleyRequestHandler")]
		protected override unsafe global::Volley.Request BuildVolleyRequest ()
		{
			// Calls the Java buildVolleyRequest and wraps the returned local reference, taking
			// ownership of it.
			return global::Java.Lang.Object.GetObject<global::Volley.Request> (_members.InstanceMethods.InvokeVirtualObjectMethod ("buildVolleyRequest.()Lcom/android/volley/Request;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetOnJSONError_Ljava_lang_Throwable_Handler ()
		{
			// Builds the delegate for the error callback on the first call and caches it.
			if (cb_onJSONError_Ljava_lang_Throwable_ == null)
				cb_onJSONError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_OnJSONError_Ljava_lang_Throwable_));
			return cb_onJSONError_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Entry point for Java's onJSONError on a managed subclass. It finds the managed peer and
		/// the Throwable wrapper, then calls the subclass's abstract override.
		/// </summary>
		static void n_OnJSONError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.MeridianJSONRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The throwable is borrowed from the Java caller, so DoNotTransfer is used. A null
			// handle gives a null argument.
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnJSONError (p0);
		}

		static Delegate GetOnJSONResponse_Lorg_json_JSONObject_Handler ()
		{
			// Builds the delegate for the JSON response callback on the first call and caches it.
			if (cb_onJSONResponse_Lorg_json_JSONObject_ == null)
				cb_onJSONResponse_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_OnJSONResponse_Lorg_json_JSONObject_));
			return cb_onJSONResponse_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Java calls this for onJSONResponse. It wraps the borrowed JSONObject handle and hands it
		/// to the subclass's OnJSONResponse.
		/// </summary>
		static void n_OnJSONResponse_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.MeridianJSONRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnJSONResponse (p0);
		}

		static Delegate GetOnPagingCompletionHandler ()
		{
			// Creates the delegate for paging completion on the first call and caches it.
			if (cb_onPagingCompletion == null)
				cb_onPagingCompletion = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_V (n_OnPagingCompletion));
			return cb_onPagingCompletion;
		}

		/// <summary>
		/// Forwards Java's onPagingCompletion to the managed OnPagingCompletion, so a subclass
		/// override runs.
		/// </summary>
		static void n_OnPagingCompletion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.MeridianJSONRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPagingCompletion ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianJSONRequest']/method[@name='onPagingCompletion' and count(parameter)=0]"
		[Register ("onPagingCompletion", "()V", "GetOnPagingCompletionHandler")]
		protected virtual unsafe void OnPagingCompletion ()
		{
			// Runs the Java onPagingCompletion. A managed override that calls base reaches the
			// Java behaviour through here.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPagingCompletion.()V", this, null);
		}

	}
}
