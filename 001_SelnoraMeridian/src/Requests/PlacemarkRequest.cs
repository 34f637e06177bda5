/*
 * Wraps a Java request class so .NET code can read its request tag and call its JSON success and
 * error callbacks, and so a managed subclass can override these and be called back from Java. A
 * managed call goes out through the shared static _members, which finds the cached method ID and
 * invokes it on this object's Java handle. A call from Java comes back in through a lazily built
 * delegate and a static n_ method, which finds the managed peer and runs its override. Reference
 * arguments are passed as raw handles and kept alive until the JNI call returns.
 */
using Android.Runtime;
using Android.Util;
using Java.Interop;
using System;
using Java.IO;
using Java.Lang;


using Android.Runtime;
namespace Selnora.Meridian.Requests {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='PlacemarkRequest']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/PlacemarkRequest", DoNotGenerateAcw=true)]
	public class PlacemarkRequest : global::Selnora.Meridian.Requests.MeridianJSONRequest {
		/// <summary>
		/// There is one cache per class, shared by all instances. It holds the Java class reference
		/// and caches the method IDs looked up by the signature strings used below, so each member
		/// resolves its method only once.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/PlacemarkRequest", typeof (PlacemarkRequest));

		/// <summary>
		/// Raw JNI handle of the Java class, for binding code in this assembly that needs the class
		/// itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base object which class these bindings belong
		/// to. This lets calls made on a managed subclass instance be told apart from calls on this
		/// exact type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says whether
		/// the wrapper takes over the given reference. It is protected so managed subclasses can
		/// chain to it.
		/// </summary>
		protected PlacemarkRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached callback delegate, built on first use and reused for every later call from Java.
		/// </summary>
		static Delegate cb_getRequestTag;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on RequestTag. The runtime looks it up by that name when
		/// a managed subclass is registered, so that Java calls to getRequestTag reach
		/// n_GetRequestTag.
		/// </summary>
		static Delegate GetGetRequestTagHandler ()
		{
			if (cb_getRequestTag == null)
				cb_getRequestTag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequestTag);
			return cb_getRequestTag;
		}

		/// <summary>
		/// Resolves the managed peer without taking ownership of the borrowed this reference. It
		/// then reads RequestTag, which may be a managed override, and returns it to Java as a new
		/// string local reference.
		/// </summary>
		static IntPtr n_GetRequestTag (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Requests.PlacemarkRequest __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.PlacemarkRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.RequestTag);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='PlacemarkRequest']/method[@name='getRequestTag' and count(parameter)=0]"
		protected override unsafe string RequestTag {
			[Register ("getRequestTag", "()Ljava/lang/String;", "GetGetRequestTagHandler")]
			get {
				const string __id = "getRequestTag.()Ljava/lang/String;";
				// Virtual invoke dispatches to the Java implementation, including any Java
				// subclass override; the result is a local string reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string to a managed string and releases the local reference; a
				// null Java string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		static Delegate cb_onJSONError_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetOnJSONError_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onJSONError_Ljava_lang_Throwable_ == null)
				cb_onJSONError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnJSONError_Ljava_lang_Throwable_);
			return cb_onJSONError_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Both handles are borrowed from the Java caller, hence DoNotTransfer. The Throwable is
		/// wrapped so the managed override receives an ordinary object.
		/// </summary>
		static void n_OnJSONError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tr)
		{
			global::Selnora.Meridian.Requests.PlacemarkRequest __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.PlacemarkRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable tr = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_tr, JniHandleOwnership.DoNotTransfer);
			__this.OnJSONError (tr);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='PlacemarkRequest']/method[@name='onJSONError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onJSONError", "(Ljava/lang/Throwable;)V", "GetOnJSONError_Ljava_lang_Throwable_Handler")]
		protected override unsafe void OnJSONError (global::Java.Lang.Throwable tr)
		{
			const string __id = "onJSONError.(Ljava/lang/Throwable;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Throwable is passed as a zero handle, which Java sees as null.
			__args [0] = new JniArgumentValue ((tr == null) ? IntPtr.Zero : tr.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the managed Throwable wrapper reachable until the Java call has returned, so
			// its handle is not released mid-call.
			GC.KeepAlive (tr);
		}

		static Delegate cb_onJSONResponse_Lorg_json_JSONObject_;
#pragma warning disable 0169
		static Delegate GetOnJSONResponse_Lorg_json_JSONObject_Handler ()
		{
			if (cb_onJSONResponse_Lorg_json_JSONObject_ == null)
				cb_onJSONResponse_Lorg_json_JSONObject_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnJSONResponse_Lorg_json_JSONObject_);
			return cb_onJSONResponse_Lorg_json_JSONObject_;
		}

		/// <summary>
		/// Same path as the error callback, except that the JSON object from Java is handed to
		/// OnJSONResponse.
		/// </summary>
		static void n_OnJSONResponse_Lorg_json_JSONObject_ (IntPtr jnienv, IntPtr native__this, IntPtr native_jsonObject)
		{
			global::Selnora.Meridian.Requests.PlacemarkRequest __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Requests.PlacemarkRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Json.JSONObject jsonObject = global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (native_jsonObject, JniHandleOwnership.DoNotTransfer);
			__this.OnJSONResponse (jsonObject);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='PlacemarkRequest']/method[@name='onJSONResponse' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onJSONResponse", "(Lorg/json/JSONObject;)V", "GetOnJSONResponse_Lorg_json_JSONObject_Handler")]
		protected override unsafe void OnJSONResponse (global::Org.Json.JSONObject jsonObject)
		{
			const string __id = "onJSONResponse.(Lorg/json/JSONObject;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The cast to Java.Lang.Object reaches the JSON wrapper's handle; a null object maps
			// to a zero handle.
			__args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// As in OnJSONError, the argument's wrapper must outlive the JNI call that uses its
			// handle.
			GC.KeepAlive (jsonObject);
		}

	}
}
