/*
 * Sealed managed peer for the Java enum class NAOERRORCODE, built on Java.Lang.Enum. It declares
 * no constant accessors, so code gets values only as objects that other bound calls return. The
 * peer plumbing all reads from the single static _members table.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Galraria.Nao
{

	[Register("com/galraria/naosdk/api/external/NAOERRORCODE", DoNotGenerateAcw=true)]
	public sealed class NAOErrorCode : Java.Lang.Enum {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		internal NAOErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/NAOERRORCODE", typeof (NAOErrorCode));
	}
}
