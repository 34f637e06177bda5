/*
 * Wraps the Java abstract class MeridianRequest in a concrete managed peer, so that a Java object
 * can be handled from C# even when no more specific managed type is known. Each override looks up
 * its Java method through one shared member table and calls the Java object's own implementation
 * over JNI.
 */
using Java.Interop;

namespace Selnora.Meridian.Requests {

	[global::Android.Runtime.Register ("com/sysanex/meridian/requests/MeridianRequest", DoNotGenerateAcw=true)]
	internal class MeridianRequestInvoker : global::Selnora.Meridian.Requests.MeridianRequest {

		public MeridianRequestInvoker (System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// One JNI member table per class, keyed by the Java class name and shared by every
		/// instance; both overrides find their method IDs through it.
		/// </summary>
		static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/sysanex/meridian/requests/MeridianRequest", typeof (MeridianRequestInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override unsafe string RequestTag {
			[global::Android.Runtime.Register ("getRequestTag", "()Ljava/lang/String;", "GetGetRequestTagHandler")]
			get {
				const string __id = "getRequestTag.()Ljava/lang/String;";
				// The call uses virtual dispatch, so the Java subclass's implementation of
				// getRequestTag runs, not the abstract declaration.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef passes the returned local reference to GetString, which copies
				// the Java string and then owns releasing that reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("buildVolleyRequest", "()Lcom/android/volley/Request;", "GetBuildVolleyRequestHandler")]
		protected override unsafe global::Volley.Request BuildVolleyRequest ()
		{
			const string __id = "buildVolleyRequest.()Lcom/android/volley/Request;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// GetObject takes ownership of the local reference and returns a managed
			// Volley.Request peer for the Java request object.
			return global::Java.Lang.Object.GetObject<global::Volley.Request> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

	}
}
