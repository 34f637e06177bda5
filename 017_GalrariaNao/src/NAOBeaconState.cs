/*
 * Exposes a Java enum of beacon states to .NET. Each static property stands for one constant; it
 * reads a Java static field on each access and wraps the result in a managed peer. ValueOf and
 * Values forward to the enum's static methods. All JNI ids and signatures in this file refer to
 * the Java class named in _members, and the managed names differ from the Java constant names.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Galraria.Nao {
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/TBEACONSTATE", DoNotGenerateAcw=true)]
	public sealed class NAOBeaconState : global::Java.Lang.Enum {
		[Register ("FIRST_FAR")]
		public static global::Galraria.Nao.NAOBeaconState FirstFar {
			get {
				// FIRST_FAR is the Java field name; the part after the dot is its JNI type
				// descriptor.
				const string __id = "FIRST_FAR.Lcom/galraria/naosdk/api/external/TBEACONSTATE;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				// Nothing is stored on the managed side, so each read costs a JNI field lookup
				// plus a peer lookup.
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOBeaconState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("FIRST_NEAR")]
		public static global::Galraria.Nao.NAOBeaconState FirstNear {
			get {
				const string __id = "FIRST_NEAR.Lcom/galraria/naosdk/api/external/TBEACONSTATE;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOBeaconState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("FIRST_UNKNOWN")]
		public static global::Galraria.Nao.NAOBeaconState FirstUnknown {
			get {
				const string __id = "FIRST_UNKNOWN.Lcom/galraria/naosdk/api/external/TBEACONSTATE;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOBeaconState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[Register ("FIRST_UNSEEN")]
		public static global::Galraria.Nao.NAOBeaconState FirstUnseen {
			get {
				const string __id = "FIRST_UNSEEN.Lcom/galraria/naosdk/api/external/TBEACONSTATE;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOBeaconState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// The Java constant NO_CHANGE is exposed as NoChange, but ValueOf must be given the Java
		/// spelling.
		/// </summary>
		[Register ("NO_CHANGE")]
		public static global::Galraria.Nao.NAOBeaconState NoChange {
			get {
				const string __id = "NO_CHANGE.Lcom/galraria/naosdk/api/external/TBEACONSTATE;";

				var __rm = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOBeaconState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Returns the raw JNI handle of the Java enum class held by _members.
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
		/// Lets the runtime build a wrapper around an existing Java reference instead of creating a
		/// new Java object.
		/// </summary>
		internal NAOBeaconState (nint javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/TBEACONSTATE", typeof (NAOBeaconState));

		[Register ("valueOf", "(Ljava/lang/String;)Lcom/galraria/naosdk/api/external/TBEACONSTATE;", "")]
		public static unsafe global::Galraria.Nao.NAOBeaconState ValueOf (string p0)
		{
			// NewString makes a Java string as a local reference, which the finally block below
			// frees.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The id carries the full signature, so the lookup finds the valueOf that takes
				// one String and returns this enum.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/galraria/naosdk/api/external/TBEACONSTATE;", __args);
				return global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOBeaconState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// This runs even when valueOf throws, so a failed lookup does not leak the local
				// string reference.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("values", "()[Lcom/galraria/naosdk/api/external/TBEACONSTATE;", "")]
		public static unsafe global::Galraria.Nao.NAOBeaconState[] Values ()
		{
			const string __id = "values.()[Lcom/galraria/naosdk/api/external/TBEACONSTATE;";

			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The cast holds because GetArray is told the element type, so each Java element
			// becomes a NAOBeaconState wrapper.
			return (global::Galraria.Nao.NAOBeaconState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Galraria.Nao.NAOBeaconState));
		}
	}
}
