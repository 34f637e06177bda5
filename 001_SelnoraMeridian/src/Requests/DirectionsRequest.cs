/*
 * Exposes a Java directions request to managed code. Reading the request tag and delivering a JSON
 * response or error each become a JNI call on the Java object, made through the method table in
 * _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests
{
	[Register("com/sysanex/meridian/requests/DirectionsRequest", DoNotGenerateAcw = true)]
	public sealed class DirectionsRequest : MeridianJSONRequest
	{
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor wraps an existing Java reference, with transfer deciding whether
		/// this peer releases it.
		/// </summary>
		internal DirectionsRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		protected override unsafe string RequestTag {
			[Register("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				const string id = "getRequestTag.()Ljava/lang/String;";
				// getRequestTag is abstract in Java, so the Java object's own class supplies the
				// value.
				JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod(id, this, null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register("onJSONError", "(Ljava/lang/Throwable;)V", "")]
		protected override unsafe void OnJSONError(Java.Lang.Throwable tr)
		{
			const string id = "onJSONError.(Ljava/lang/Throwable;)V";
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			args[0] = new JniArgumentValue(tr == null ? IntPtr.Zero : tr.Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod(id, this, args);
			GC.KeepAlive(tr);
		}

		[Register("onJSONResponse", "(Lorg/json/JSONObject;)V", "")]
		protected override unsafe void OnJSONResponse(Org.Json.JSONObject jsonObject)
		{
			const string id = "onJSONResponse.(Lorg/json/JSONObject;)V";
			JniArgumentValue* args = stackalloc JniArgumentValue[1];
			// A null JSONObject is passed as IntPtr.Zero, and KeepAlive afterwards holds the
			// argument until the call completes.
			args[0] = new JniArgumentValue(jsonObject == null ? IntPtr.Zero : ((Java.Lang.Object)jsonObject).Handle);
			_members.InstanceMethods.InvokeAbstractVoidMethod(id, this, args);
			GC.KeepAlive(jsonObject);
		}

		/// <summary>
		/// Cached method lookups for this Java class, keyed by the name-and-signature id strings
		/// used above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers("com/sysanex/meridian/requests/DirectionsRequest", typeof(DirectionsRequest));
	}
}
