/*
 * Wraps a Java request object that already implements the JSON request callbacks, so managed code
 * can read its tag and pass JSON results or errors to the Java implementation over JNI. Every
 * member finds its Java method through one static peer-members table keyed by the JNI class name.
 * The class is sealed and has only an internal constructor that wraps a handle, so instances come
 * from existing Java objects rather than being created in C#.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='DirectionsStartSearchRequest']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/DirectionsStartSearchRequest", DoNotGenerateAcw=true)]
	public sealed class DirectionsStartSearchRequest : global::Selnora.Meridian.Requests.MeridianJSONRequest {
		/// <summary>
		/// Caches the JNI class and method lookups for this Java class. Every getter and call below
		/// goes through it, so the class name string must match the Java type exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/DirectionsStartSearchRequest", typeof (DirectionsStartSearchRequest));

		/// <summary>
		/// Hides the inherited class_ref with this class's own JNI class handle, so lookups made
		/// through this type get the subclass rather than the base.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this table makes inherited invoke helpers resolve methods against this Java
		/// class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime where this wrapper's bindings sit
		/// when it chooses how to dispatch calls into Java.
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
		internal DirectionsStartSearchRequest (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
		{
		}

		protected override unsafe string RequestTag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='DirectionsStartSearchRequest']/method[@name='getRequestTag' and count(parameter)=0]"
			[Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				// Calls the Java getter with virtual dispatch. TransferLocalRef converts the
				// returned local reference into a .NET string and releases it. A Java null comes
				// back as null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getRequestTag.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='DirectionsStartSearchRequest']/method[@name='onJSONError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onJSONError", "(Ljava/lang/Throwable;)V", "")]
		protected override unsafe void OnJSONError (global::Java.Lang.Throwable tr)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null throwable is sent as IntPtr.Zero, which Java receives as null.
			__args [0] = new JniArgumentValue (tr == null ? IntPtr.Zero : tr.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onJSONError.(Ljava/lang/Throwable;)V", this, __args);
			// Keeps tr reachable until the Java call has finished, so its handle is not released
			// while Java may still read it.
			GC.KeepAlive (tr);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='DirectionsStartSearchRequest']/method[@name='onJSONResponse' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onJSONResponse", "(Lorg/json/JSONObject;)V", "")]
		protected override unsafe void OnJSONResponse (global::Org.Json.JSONObject jsonObject)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (jsonObject == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onJSONResponse.(Lorg/json/JSONObject;)V", this, __args);
			GC.KeepAlive (jsonObject);
		}
	}
}
