/*
 * Wraps a Java bitmap request object that derives from the base request type rather than the JSON
 * one, giving managed code its request tag and the network request it builds. Both members call
 * the Java implementations through the static peer-members table, and results come back as managed
 * wrappers over local references. Instances come only from existing Java handles, through the
 * internal constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianBitmapRequest']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/MeridianBitmapRequest", DoNotGenerateAcw=true)]
	public sealed class MeridianBitmapRequest : global::Selnora.Meridian.Requests.MeridianRequest {
		/// <summary>
		/// Caches JNI lookups for this Java class. Both the tag getter and BuildVolleyRequest
		/// resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/MeridianBitmapRequest", typeof (MeridianBitmapRequest));

		/// <summary>
		/// Hides the base class_ref so this type reports its own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes inherited invoke helpers look up methods on this class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type the runtime compares with the instance's type when choosing how to dispatch
		/// JNI calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This constructor is provided to allow derived types to create instances via some other means.
		// Rather than calling JNI-y / Android-y code to create the instance.
		//
		internal MeridianBitmapRequest (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
		{
		}

		protected override unsafe string RequestTag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianBitmapRequest']/method[@name='getRequestTag' and count(parameter)=0]"
			[Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				// Invokes the Java getter virtually. The returned local reference is copied into a
				// string and released, and null stays null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getRequestTag.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.requests']/class[@name='MeridianBitmapRequest']/method[@name='buildVolleyRequest' and count(parameter)=0]"
		[Register ("buildVolleyRequest", "()Lcom/android/volley/Request;", "")]
		protected override unsafe global::Volley.Request BuildVolleyRequest ()
		{
			// Asks the Java object to build its request. GetObject wraps the returned local
			// reference in a managed request object and takes ownership of that reference.
			return global::Java.Lang.Object.GetObject<global::Volley.Request> (_members.InstanceMethods.InvokeAbstractObjectMethod ("buildVolleyRequest.()Lcom/android/volley/Request;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
