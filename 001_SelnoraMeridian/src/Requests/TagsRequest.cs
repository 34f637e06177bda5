/*
 * Wraps a Java request class so C# code can call it. Each member finds the Java method by its name
 * and JNI signature through the shared static `_members` table, then calls it on the wrapped Java
 * object. Object arguments are passed as raw JNI handles, and null is sent as a zero handle. No
 * public constructor is shown, so instances come only from wrapping an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Selnora.Meridian.Requests {
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/TagsRequest", DoNotGenerateAcw=true)]
	public sealed class TagsRequest : global::Selnora.Meridian.Requests.MeridianJSONRequest {
		/// <summary>
		/// `new` hides the base class's `class_ref`, so this returns the JNI class handle for this
		/// Java class rather than the parent's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This member and `ThresholdType` both report this class's own Java class and managed
		/// type, read from `_members`.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// `transfer` tells the base constructor how to treat ownership of `javaReference`.
		/// </summary>
		internal TagsRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		protected unsafe override string RequestTag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='TagsRequest']/method[@name='getRequestTag' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				// `TransferLocalRef` converts the returned local reference to a managed string and
				// then releases it.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getRequestTag.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='TagsRequest']/method[@name='onJSONError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("onJSONError", "(Ljava/lang/Throwable;)V", "")]
		protected unsafe override void OnJSONError (global::Java.Lang.Throwable tr)
		{
			const string __id = "onJSONError.(Ljava/lang/Throwable;)V";
			// The one-slot argument buffer lives on the stack and disappears when the method
			// returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((tr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tr).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Keeps `tr` reachable until the Java call returns, so its handle, read above, stays
			// valid during the call.
			GC.KeepAlive (tr);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='TagsRequest']/method[@name='onJSONResponse' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("onJSONResponse", "(Lorg/json/JSONObject;)V", "")]
		protected unsafe override void OnJSONResponse (global::Org.Json.JSONObject jsonObject)
		{
			const string __id = "onJSONResponse.(Lorg/json/JSONObject;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// As in `OnJSONError`, this keeps `jsonObject` and its handle alive for the duration
			// of the call.
			GC.KeepAlive (jsonObject);
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='TagsRequest']/method[@name='supportsPaging' and count(parameter)=0]"
		[global::Android.Runtime.Register ("supportsPaging", "()Z", "")]
		public unsafe bool SupportsPaging ()
		{
			// Passing null means no arguments, and the `Z` return type is marshalled to a C# bool.
			return _members.InstanceMethods.InvokeAbstractBooleanMethod ("supportsPaging.()Z", this, null);
		}
		
		/// <summary>
		/// The Java class name here must match the class's `Register` attribute, because every
		/// method lookup above resolves against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/TagsRequest", typeof (TagsRequest));
	}
}
