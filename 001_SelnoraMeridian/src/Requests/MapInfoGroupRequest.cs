/*
 * Wraps an existing Java JSON request object so managed code can fetch its request tag and pass a
 * JSON response or a Throwable on to the Java callback implementations. Every call goes through
 * the static peer-members table for this JNI class. The internal constructor only adopts a handle,
 * so this sealed type is reached from Java objects rather than created in managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapInfoGroupRequest']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/MapInfoGroupRequest", DoNotGenerateAcw=true)]
	public sealed class MapInfoGroupRequest : global::Selnora.Meridian.Requests.MeridianJSONRequest {
		/// <summary>
		/// Caches JNI lookups for this Java class. All property reads and method calls in this type
		/// depend on it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/MapInfoGroupRequest", typeof (MapInfoGroupRequest));

		/// <summary>
		/// Declared with new so this type exposes its own JNI class handle instead of the base
		/// class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points inherited invocation helpers at this class's member table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the managed type that the runtime uses, with ThresholdClass, when choosing the
		/// form of a JNI call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is provided to allow derived types to create instances via some other means.
		// Rather than calling JNI-y / Android-y code to create the instance.
		//
		internal MapInfoGroupRequest (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
		{
		}

		protected override unsafe string RequestTag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapInfoGroupRequest']/method[@name='getRequestTag' and count(parameter)=0]"
			[Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				// Invokes getRequestTag virtually. TransferLocalRef lets GetString release the
				// returned local reference after copying it into a .NET string, and a Java null
				// comes back as null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getRequestTag.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapInfoGroupRequest']/method[@name='onJSONError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
		[Register ("onJSONError", "(Ljava/lang/Throwable;)V", "")]
		protected override unsafe void OnJSONError (global::Java.Lang.Throwable tr)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// When tr is null, IntPtr.Zero is passed so Java sees null.
			__args [0] = new JniArgumentValue (tr == null ? IntPtr.Zero : tr.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onJSONError.(Ljava/lang/Throwable;)V", this, __args);
			// Holds tr alive past the JNI call, so the handle stored in the argument slot stays
			// valid.
			GC.KeepAlive (tr);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MapInfoGroupRequest']/method[@name='onJSONResponse' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[Register ("onJSONResponse", "(Lorg/json/JSONObject;)V", "")]
		protected override unsafe void OnJSONResponse (global::Org.Json.JSONObject jsonObject)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Uses the handle of the JSON object, or IntPtr.Zero for null, as the single JNI
			// argument.
			__args [0] = new JniArgumentValue (jsonObject == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onJSONResponse.(Lorg/json/JSONObject;)V", this, __args);
			GC.KeepAlive (jsonObject);
		}
	}
}
