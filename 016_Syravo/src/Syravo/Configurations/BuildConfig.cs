/*
 * Mirrors the build constants of the Java class syravo/configurations/BuildConfig as C# constants.
 * It binds this managed type to that Java class through one shared peer-members object, which the
 * class handle and threshold members all read. The public constructor makes a matching Java
 * instance through the no-argument Java constructor, unless a handle is already set.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Configurations {
	[global::Android.Runtime.Register ("syravo/configurations/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		/// <summary>
		/// Single lookup point for the Java class; class_ref, JniPeerMembers, ThresholdClass and
		/// ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/configurations/BuildConfig", typeof (BuildConfig));

		[global::Android.Runtime.Register ("APPLICATION_ID")]
		[global::System.Obsolete ("deprecated")]
		public const string ApplicationId = (string) "syravo.configurations";

		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = (bool) false;

		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = (string) "";

		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "syravo.configurations";

		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = (int) 53;

		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "2.0.0";

		internal static new IntPtr class_ref {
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

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so no second
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// Start, SetHandle and Finish run in this order so that the new local reference
			// belongs to this wrapper before construction is completed.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}
