/*
 * Managed peer of the Java class org/conscrypt/ct/CertificateEntry, exposing nothing beyond the
 * JNI lookup members. An instance is made only by wrapping a Java reference that already exists.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Conscrypt.CT
{
	[global::Android.Runtime.Register ("org/conscrypt/ct/CertificateEntry", DoNotGenerateAcw=true)]
	public class CertificateEntry : global::Java.Lang.Object {
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the runtime tell this binding apart from managed
		/// subclasses of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// transfer tells the base class how to treat ownership of the given JNI reference.
		/// </summary>
		protected CertificateEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/conscrypt/ct/CertificateEntry", typeof (CertificateEntry));
	}
}
