/*
 * Sealed managed peer for the Java enum TPOWERMODE that exposes its HIGH and LOW constants as
 * static properties. Each property looks up its JNI field ID on first use and caches it in a
 * static. Every read then fetches the Java constant again through class_ref and wraps it as a
 * managed NAOPowerMode.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Galraria.Nao
{

	[Register("com/galraria/naosdk/api/external/TPOWERMODE", DoNotGenerateAcw=true)]
	public sealed class NAOPowerMode : Java.Lang.Enum {

		/// <summary>
		/// A zero value means the field ID has not been looked up yet, so the first High read fills
		/// it.
		/// </summary>
		static IntPtr HIGH_jfieldId;

		[Register ("HIGH")]
		public static Galraria.Nao.NAOPowerMode High {
			get {
				// The JNI signature must match the Java field's type exactly; if it does not, the
				// lookup fails.
				if (HIGH_jfieldId == IntPtr.Zero)
					HIGH_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HIGH", "Lcom/galraria/naosdk/api/external/TPOWERMODE;");
				// TransferLocalRef passes the local reference from GetStaticObjectField to
				// GetObject, which becomes responsible for releasing it.
				return Java.Lang.Object.GetObject<Galraria.Nao.NAOPowerMode>(JNIEnv.GetStaticObjectField (class_ref, HIGH_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr LOW_jfieldId;

		[Register ("LOW")]
		public static Galraria.Nao.NAOPowerMode Low {
			get {
				if (LOW_jfieldId == IntPtr.Zero)
					LOW_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOW", "Lcom/galraria/naosdk/api/external/TPOWERMODE;");
				return Java.Lang.Object.GetObject<Galraria.Nao.NAOPowerMode>(JNIEnv.GetStaticObjectField (class_ref, LOW_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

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

		internal NAOPowerMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/TPOWERMODE", typeof (NAOPowerMode));
	}
}
