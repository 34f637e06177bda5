/*
 * Wraps a Java alert object as read-only .NET properties. Each getter finds its Java method in the
 * shared _members table by name and JNI signature and calls it through JNI on every read. No value
 * is cached, so each read crosses into Java. String results are converted and their local
 * references released.
 */
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using System;
using System.ComponentModel;
using System.Diagnostics;

#nullable disable

namespace Galraria.Nao {
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NaoAlert", DoNotGenerateAcw=true)]
	public sealed class NAOAlert : global::Java.Lang.Object {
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
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		internal NAOAlert (nint javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer) {}

		/// <summary>
		/// Binds the Java class name to this managed type. Every property and the class handle
		/// depend on it, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/external/NaoAlert", typeof (NAOAlert));
		public unsafe string Content {
			[Register ("getContent", "()Ljava/lang/String;", "")]
			get {
			
				// The id is the Java method name, a dot, then its JNI signature: no arguments,
				// returning a Java String.
				const string __id = "getContent.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString release the local reference after copying the
				// text out.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public unsafe long EndTime {
			[Register ("getEndTime", "()J", "")]
			get {
			
				const string __id = "getEndTime.()J";

				// The signature letter J is a Java long, which is read back as a 64-bit C# long.
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe int Id {
			[Register ("getId", "()I", "")]
			get {
			
				const string __id = "getId.()I";

				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
			
				const string __id = "getName.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public unsafe long StartTime {
			[Register ("getStartTime", "()J", "")]
			get {
			
				const string __id = "getStartTime.()J";

				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
				return __rm;
			}
		}
	}
}
