/*
 * Binds a sealed Java request class so .NET code can read its request tag and pass it JSON
 * responses or errors. Each of these goes to an abstract Java method invoked with virtual
 * dispatch. No callback handlers are registered, so calls only go from .NET to Java.
 */
using Android.Runtime;
using Android.Util;
using Java.Interop;
using System;
using Java.IO;
using Java.Lang;


using Android.Runtime;
namespace Selnora.Meridian.Requests {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='SimulatedLocationRequest']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/SimulatedLocationRequest", DoNotGenerateAcw=true)]
	public sealed class SimulatedLocationRequest : global::Selnora.Meridian.Requests.MeridianJSONRequest {
		/// <summary>
		/// Caches the Java class reference and the method IDs for the three members.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/SimulatedLocationRequest", typeof (SimulatedLocationRequest));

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
		/// Internal: the runtime creates instances when it wraps a Java object of this class.
		/// </summary>
		internal SimulatedLocationRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='SimulatedLocationRequest']/method[@name='getRequestTag' and count(parameter)=0]"
		protected override unsafe string RequestTag {
			[Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getRequestTag.()Ljava/lang/String;";
				// Abstract dispatch runs the concrete Java implementation of getRequestTag.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The local string reference is released once converted; null stays null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='SimulatedLocationRequest']/method[@name='onJSONError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onJSONError", "(Ljava/lang/Throwable;)V", "")]
		protected override unsafe void OnJSONError (global::Java.Lang.Throwable tr)
		{
			const string __id = "onJSONError.(Ljava/lang/Throwable;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Throwable is passed to Java as a zero handle.
			__args [0] = new JniArgumentValue ((tr == null) ? IntPtr.Zero : tr.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// The Throwable wrapper must stay reachable until the Java call returns.
			GC.KeepAlive (tr);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='SimulatedLocationRequest']/method[@name='onJSONResponse' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onJSONResponse", "(Lorg/json/JSONObject;)V", "")]
		protected override unsafe void OnJSONResponse (global::Org.Json.JSONObject jsonObject)
		{
			const string __id = "onJSONResponse.(Lorg/json/JSONObject;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null JSON object is passed to Java as a zero handle.
			__args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			// The JSON wrapper must stay reachable until the Java call returns.
			GC.KeepAlive (jsonObject);
		}

	}
}
