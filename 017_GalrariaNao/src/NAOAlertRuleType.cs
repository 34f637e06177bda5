/*
 * Mirrors a Java enum of alert rule kinds in .NET. Each static property reads one enum constant
 * from a Java static field through JNI and wraps it in a managed peer, fetching it again on every
 * access. ValueOf and Values call the enum's static methods valueOf and values by their JNI
 * signatures. All lookups go through the one _members table bound to the Java class.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.ComponentModel;
using System.Diagnostics;

#nullable disable

namespace Galraria.Nao {
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/TALERTRULE", DoNotGenerateAcw=true)]
	public sealed class NAOAlertRuleType : global::Java.Lang.Enum {
		[Register ("ENTERGEOFENCERULE")]
		public static global::Galraria.Nao.NAOAlertRuleType EnterGeofence {
			get {
				// The field id is the constant's name, a dot, then its type descriptor, which here
				// is the enum class itself.
				const string __id = "ENTERGEOFENCERULE.Lcom/galraria/naosdk/api/external/TALERTRULE;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				// GetObject takes ownership of the local reference and returns the managed peer
				// for that Java object, which may be an existing wrapper rather than a new one.
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOAlertRuleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("ENTERRULE")]
		public static global::Galraria.Nao.NAOAlertRuleType Enter {
			get {
				const string __id = "ENTERRULE.Lcom/galraria/naosdk/api/external/TALERTRULE;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOAlertRuleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("EXITGEOFENCERULE")]
		public static global::Galraria.Nao.NAOAlertRuleType ExitGeofence {
			get {
				const string __id = "EXITGEOFENCERULE.Lcom/galraria/naosdk/api/external/TALERTRULE;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOAlertRuleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("EXITRULE")]
		public static global::Galraria.Nao.NAOAlertRuleType Exit {
			get {
				const string __id = "EXITRULE.Lcom/galraria/naosdk/api/external/TALERTRULE;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOAlertRuleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("ISINSIDEGEOFENCERULE")]
		public static global::Galraria.Nao.NAOAlertRuleType IsInsideGeofence {
			get {
				const string __id = "ISINSIDEGEOFENCERULE.Lcom/galraria/naosdk/api/external/TALERTRULE;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOAlertRuleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("LEAVINGNEARRULE")]
		public static global::Galraria.Nao.NAOAlertRuleType LeavingNear {
			get {
				const string __id = "LEAVINGNEARRULE.Lcom/galraria/naosdk/api/external/TALERTRULE;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOAlertRuleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("NEARRULE")]
		public static global::Galraria.Nao.NAOAlertRuleType Near {
			get {
				const string __id = "NEARRULE.Lcom/galraria/naosdk/api/external/TALERTRULE;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOAlertRuleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Gives the raw JNI handle of the Java enum class, read from _members.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used to wrap a Java constant that is already in hand; transfer says whether the
		/// reference becomes this wrapper's to release.
		/// </summary>
		internal NAOAlertRuleType (nint javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer) {}

		/// <summary>
		/// Shared by every property and method here; a wrong class name would make each field and
		/// method lookup fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/TALERTRULE", typeof (NAOAlertRuleType));

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/galraria/naosdk/api/external/TALERTRULE;", "")]
		public static unsafe global::Galraria.Nao.NAOAlertRuleType ValueOf (string p0)
		{
			// The argument must reach Java as a Java string, so it is first copied into a new
			// local reference.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One stack slot holds the single string argument, matching the one-parameter
				// signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java's valueOf matches the constant name exactly, for example "NEARRULE" rather
				// than the managed name Near. A name with no matching constant makes the Java call
				// throw.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/galraria/naosdk/api/external/TALERTRULE;", __args);
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOAlertRuleType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deleting the local string reference in finally frees it whether the call returns
				// or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("values", "()[Lcom/galraria/naosdk/api/external/TALERTRULE;", "")]
		public static unsafe global::Galraria.Nao.NAOAlertRuleType[] Values ()
		{
			const string __id = "values.()[Lcom/galraria/naosdk/api/external/TALERTRULE;";

			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray turns the returned Java array into a managed array of wrappers and releases
			// the array's local reference. The elements come in the enum's declaration order, as
			// Java's values returns them.
			return (global::Galraria.Nao.NAOAlertRuleType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Galraria.Nao.NAOAlertRuleType));
		}

	}
}
