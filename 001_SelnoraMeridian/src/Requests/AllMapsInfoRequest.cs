/*
 * Wraps an existing Java request object so managed code can call it. Each member forwards through
 * the shared _members table to the Java method with the registered signature, and the Java
 * object's own class picks the implementation that runs. Instances come only from an existing JNI
 * handle.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests {
	[global::Android.Runtime.Register ("com/sysanex/meridian/requests/AllMapsInfoRequest", DoNotGenerateAcw=true)]
	public sealed class AllMapsInfoRequest : global::Selnora.Meridian.Requests.MeridianJSONRequest {
		/// <summary>
		/// Member table keyed by the Java class path; every call below resolves its method ID
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/requests/AllMapsInfoRequest", typeof (AllMapsInfoRequest));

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
		/// Adopts a Java handle; transfer says whether the wrapper takes over or only borrows the
		/// reference.
		/// </summary>
		internal AllMapsInfoRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='AllMapsInfoRequest']/method[@name='getRequestTag' and count(parameter)=0]"
		protected override unsafe string RequestTag {
			[Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getRequestTag.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef frees the returned local reference once the string is copied
				// out.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='AllMapsInfoRequest']/method[@name='onJSONError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onJSONError", "(Ljava/lang/Throwable;)V", "")]
		protected override unsafe void OnJSONError (global::Java.Lang.Throwable tr)
		{
			const string __id = "onJSONError.(Ljava/lang/Throwable;)V";
			// One argument slot on the stack, filled with a raw JNI handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Throwable is sent as a zero handle, which Java sees as null.
			__args [0] = new JniArgumentValue (tr == null ? IntPtr.Zero : tr.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Keeps tr reachable until the Java call returns, so collection can't release its
			// handle mid-call.
			GC.KeepAlive (tr);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.requests']/class[@name='AllMapsInfoRequest']/method[@name='onJSONResponse' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onJSONResponse", "(Lorg/json/JSONObject;)V", "")]
		protected override unsafe void OnJSONResponse (global::Org.Json.JSONObject jsonObject)
		{
			const string __id = "onJSONResponse.(Lorg/json/JSONObject;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (jsonObject == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// Keeps jsonObject reachable until the Java call returns, for the same reason as tr
			// above.
			GC.KeepAlive (jsonObject);
		}

	}
}
