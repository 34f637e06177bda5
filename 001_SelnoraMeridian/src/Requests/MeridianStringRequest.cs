/*
 * Wraps the Java class MeridianStringRequest as a sealed managed peer that can only be built
 * around an existing Java reference. Its tag and Volley request come from calls to the Java
 * object's own methods over JNI. Every handle and type it reports is read from one static member
 * table.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Requests {
	[global::Android.Runtime.Register ("com/sysanex/meridian/requests/MeridianStringRequest", DoNotGenerateAcw=true)]
	public sealed class MeridianStringRequest : global::Selnora.Meridian.Requests.MeridianRequest {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/requests/MeridianStringRequest", typeof (MeridianStringRequest));

		/// <summary>
		/// Gives internal callers the raw JNI class handle from the shared member table, with no
		/// per-call class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members report this class itself, taken from the same _members table as
		/// class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Creates no Java object: the existing handle and its ownership mode go straight to the
		/// base constructor.
		/// </summary>
		internal MeridianStringRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		protected override unsafe string RequestTag {
			[Register ("getRequestTag", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getRequestTag.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("buildVolleyRequest", "()Lcom/android/volley/Request;", "")]
		protected override unsafe global::Volley.Request BuildVolleyRequest ()
		{
			const string __id = "buildVolleyRequest.()Lcom/android/volley/Request;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// TransferLocalRef makes the new managed Volley.Request peer the owner of the returned
			// reference.
			return global::Java.Lang.Object.GetObject<global::Volley.Request> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
