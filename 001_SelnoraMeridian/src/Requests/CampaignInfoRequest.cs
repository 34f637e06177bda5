/*
 * Lets managed code call getRequestTag, onJSONError, onJSONResponse and supportsPaging on an
 * existing Java object, through the cached IDs in _members. Each Register attribute has an empty
 * handler name and there are no n_ callbacks, so calls only go from managed code to Java. The
 * class is sealed and its constructor is internal, so instances come only from wrapping Java
 * objects inside this assembly.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests
{
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/requests/CampaignInfoRequest", DoNotGenerateAcw=true)]
	public sealed partial class CampaignInfoRequest : global::Selnora.Meridian.Requests.MeridianJSONRequest {

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/requests/CampaignInfoRequest", typeof (CampaignInfoRequest));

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
		/// Wraps a Java handle; transfer decides whether the reference passes to this object.
		/// </summary>
		internal CampaignInfoRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		protected override unsafe string RequestTag {
			[Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				// Calls the Java method with the abstract-call helper, then frees the returned
				// local reference after copying the string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getRequestTag.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("onJSONError", "(Ljava/lang/Throwable;)V", "")]
		protected override unsafe void OnJSONError (global::Java.Lang.Throwable tr)
		{
			var __args = stackalloc JniArgumentValue [1];
			// Null becomes a zero handle; the GC.KeepAlive below holds tr until the call returns.
			__args [0] = new JniArgumentValue ((tr == null) ? IntPtr.Zero : ((global::Java.Lang.Throwable) tr).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onJSONError.(Ljava/lang/Throwable;)V", this, __args);
			GC.KeepAlive (tr);
		}

		[Register ("onJSONResponse", "(Lorg/json/JSONObject;)V", "")]
		protected override unsafe void OnJSONResponse (global::Org.Json.JSONObject jsonObject)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onJSONResponse.(Lorg/json/JSONObject;)V", this, __args);
			GC.KeepAlive (jsonObject);
		}

		[Register ("supportsPaging", "()Z", "")]
		public unsafe bool SupportsPaging ()
		{
			// The key matches the Register signature: no arguments and a boolean result.
			const string __id = "supportsPaging.()Z";
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}

	}
}
