/*
 * Gives managed code a wrapper over a Java JSON request object: it reads the request tag and
 * forwards JSON responses and errors into the Java implementation. All calls resolve through the
 * static peer-members table for this JNI class. Because the type is sealed and has only an
 * internal handle-wrapping constructor, instances wrap Java objects that already exist. Each
 * callback turns a null argument into a Java null and keeps its managed argument alive for the
 * length of the call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='LocalSearchRequest']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/LocalSearchRequest", DoNotGenerateAcw=true)]
	public sealed class LocalSearchRequest : global::Selnora.Meridian.Requests.MeridianJSONRequest {
		/// <summary>
		/// Holds the cached JNI class and method IDs for this type. The class name string must
		/// match the Java class, or every lookup below fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/LocalSearchRequest", typeof (LocalSearchRequest));

		/// <summary>
		/// Shadows the base property so this type reports the handle of its own Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Inherited invoke helpers use this table, so they look up methods on this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Supplies the managed type the runtime compares against when choosing virtual or
		/// non-virtual JNI calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is provided to allow derived types to create instances via some other means.
		// Rather than calling JNI-y / Android-y code to create the instance.
		//
		internal LocalSearchRequest (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
		{
		}

		protected override unsafe string RequestTag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='LocalSearchRequest']/method[@name='getRequestTag' and count(parameter)=0]"
			[Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				// Reaches the Java getter through JNI. The local reference it returns is converted
				// to a string and freed. A Java null becomes a .NET null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getRequestTag.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='LocalSearchRequest']/method[@name='onJSONError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onJSONError", "(Ljava/lang/Throwable;)V", "")]
		protected override unsafe void OnJSONError (global::Java.Lang.Throwable tr)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Maps a null throwable to IntPtr.Zero, so the Java method receives null.
			__args [0] = new JniArgumentValue (tr == null ? IntPtr.Zero : tr.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onJSONError.(Ljava/lang/Throwable;)V", this, __args);
			// Prevents collection of tr before the JNI call returns, because only its raw handle
			// was passed.
			GC.KeepAlive (tr);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='LocalSearchRequest']/method[@name='onJSONResponse' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onJSONResponse", "(Lorg/json/JSONObject;)V", "")]
		protected override unsafe void OnJSONResponse (global::Org.Json.JSONObject jsonObject)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The cast to Java.Lang.Object exposes the handle. A null response becomes
			// IntPtr.Zero.
			__args [0] = new JniArgumentValue (jsonObject == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onJSONResponse.(Lorg/json/JSONObject;)V", this, __args);
			GC.KeepAlive (jsonObject);
		}
	}
}
