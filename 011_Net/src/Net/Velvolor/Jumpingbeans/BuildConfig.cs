/*
 * Exposes the Java class net/velvolor/jumpingbeans/BuildConfig to managed code. It keeps a JNI
 * class reference that is looked up on first use, offers constructors that either wrap an existing
 * Java reference or create a new Java instance, and declares compile-time constants, each
 * registered under its Java field name.
 */
using System;
using Android.Runtime;

namespace Net.Velvolor.Jumpingbeans
{
	/// <summary>
	/// Automatically generated file. DO NOT MODIFY
	/// </summary>
	[global::Android.Runtime.Register ("net/velvolor/jumpingbeans/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("net/velvolor/jumpingbeans/BuildConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BuildConfig); }
		}

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public BuildConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle here means a Java peer is already attached, so no new Java object
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its own Java type, so the object is allocated from
				// GetType() instead of BuildConfig's class. The handle is set before
				// FinishCreateInstance runs the ()V constructor, so the wrapper owns the new local
				// reference first.
				if (GetType () != typeof (BuildConfig)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once on class_ref and reused for every later
				// direct BuildConfig instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}


		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug = false;

		[global::Android.Runtime.Register ("APPLICATION_ID")]
		public const string ApplicationId = "net.velvolor.jumpingbeans";

		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		[global::Android.Runtime.Register ("FLAVOR")]
		public const string Flavor = "";

		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = "1.3.0";

		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode = 4;

	}
}
