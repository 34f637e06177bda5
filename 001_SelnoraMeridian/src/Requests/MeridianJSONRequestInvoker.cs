/*
 * Lets C# call into a Java object of the abstract Java request class whose concrete Java type has
 * no managed binding. Each override passes its arguments through JNI to the Java object's own
 * implementation. The static member table resolves those Java methods by their "name.signature"
 * keys.
 */
using System;
using Android.Runtime;

namespace Selnora.Meridian.Requests
{
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/MeridianJSONRequest", DoNotGenerateAcw=true)]
	internal partial class MeridianJSONRequestInvoker : MeridianJSONRequest
	{
		/// <summary>
		/// Wraps an existing Java object handle, and transfer tells the wrapper whether it takes
		/// over the JNI reference.
		/// </summary>
		public MeridianJSONRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// One table is shared by every instance, and its method lookups run against the Java class
		/// named here.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/MeridianJSONRequest", typeof (MeridianJSONRequestInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			// Gives the managed type that the member table was created for.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianJSONRequest']/method[@name='onJSONResponse' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("onJSONResponse", "(Lorg/json/JSONObject;)V", "GetOnJSONResponse_Lorg_json_JSONObject_Handler")]
		protected override unsafe void OnJSONResponse (global::Org.Json.JSONObject p0)
		{
			const string __id = "onJSONResponse.(Lorg/json/JSONObject;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null argument is sent as a zero handle, so the Java method receives null.
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// Dispatches virtually on the Java side, so the Java object's own override runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Keeps p0 reachable until the Java call returns, so its handle cannot be collected
			// during the call.
			global::System.GC.KeepAlive (p0);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianJSONRequest']/method[@name='onJSONError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("onJSONError", "(Ljava/lang/Throwable;)V", "GetOnJSONError_Ljava_lang_Throwable_Handler")]
		protected override unsafe void OnJSONError (global::Java.Lang.Throwable p0)
		{
			const string __id = "onJSONError.(Ljava/lang/Throwable;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			global::System.GC.KeepAlive (p0);
		}

		protected override unsafe string RequestTag {
			[global::Android.Runtime.Register ("getRequestTag", "()Ljava/lang/String;", "GetGetRequestTagHandler")]
			get {
				const string __id = "getRequestTag.()Ljava/lang/String;";
				// Passes null as the argument array because the getter takes no parameters.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Converts the returned local reference to a .NET string and releases that
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
