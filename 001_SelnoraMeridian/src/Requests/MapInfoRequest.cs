/*
 * Exposes a Java JSON request object to managed code: the tag comes from the Java getter, and JSON
 * responses and errors are handed to the Java callbacks through JNI. A static peer-members table
 * keyed by the Java class name backs every call. Since the class is sealed and can only be
 * constructed internally from a handle, callers obtain instances by wrapping Java objects.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapInfoRequest']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/MapInfoRequest", DoNotGenerateAcw=true)]
	public sealed class MapInfoRequest : global::Selnora.Meridian.Requests.MeridianJSONRequest {
		/// <summary>
		/// JNI class and method cache for this type. The string must name the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/MapInfoRequest", typeof (MapInfoRequest));

		/// <summary>
		/// Replaces the inherited class_ref so callers get this Java class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Inherited invoke helpers read this table, so methods resolve on this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Paired with ThresholdType to tell the runtime where this wrapper's bindings begin when
		/// it dispatches into Java.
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
		internal MapInfoRequest (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
		{
		}

		protected override unsafe string RequestTag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapInfoRequest']/method[@name='getRequestTag' and count(parameter)=0]"
			[Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				// Calls getRequestTag via JNI, then copies the returned local reference to a
				// string and deletes it. Null maps to null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getRequestTag.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapInfoRequest']/method[@name='onJSONError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onJSONError", "(Ljava/lang/Throwable;)V", "")]
		protected override unsafe void OnJSONError (global::Java.Lang.Throwable tr)
		{
			// One stack slot holds the single argument, and it is freed when the method returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (tr == null ? IntPtr.Zero : tr.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onJSONError.(Ljava/lang/Throwable;)V", this, __args);
			// Keeps tr from being collected until Java has finished with its handle.
			GC.KeepAlive (tr);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapInfoRequest']/method[@name='onJSONResponse' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onJSONResponse", "(Lorg/json/JSONObject;)V", "")]
		protected override unsafe void OnJSONResponse (global::Org.Json.JSONObject jsonObject)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (jsonObject == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onJSONResponse.(Lorg/json/JSONObject;)V", this, __args);
			// Keeps jsonObject alive until the Java callback returns.
			GC.KeepAlive (jsonObject);
		}
	}
}
