using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Conscrypt.CT
{
	/// <summary>
	/// <para>CTVerifier checks whether a chain contains the required number of valid CT SCTs.</para>
	/// </summary>
	/// <remarks>
	/// <para>CTVerifier checks whether a chain contains the required number of valid CT SCTs.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("org/conscrypt/ct/CTVerifier", DoNotGenerateAcw=true)]
	public class CTVerifier : global::Java.Lang.Object {
		/// <summary>
		/// <para>Verifies SCTs in the given certificate chain, OCSP response and TLS extensions.</para>
		/// </summary>
		/// <param name="chain">
		/// <para>The certificate chain for which the signed timestamps should be verified. For each SCT found, the corresponding certificate in the chain is used to verify if the SCT was signed correctly using that certificate's public key.</para>
		/// </param>
		/// <param name="tlsData">
		/// <para>The data serialized from <c>SignedCertificateTimestampList(2.3.3.1)</c> from the TLS extension <c>signed_certificate_timestamp(18)</c>. The list may be modified by this method (for example to remove entries, or the whole list can be set to zero bytes).</para>
		/// </param>
		/// <param name="ocspData">
		/// <para> The data serialized from  <c>SignedCertificateTimestampList(3.3)</c> of the OCSP response extension <c>signed_certificate_timestamp(5)</c>. The list may be modified by this method (for example to remove entries, or the whole list can be set to zero bytes).</para>
		/// </param>
		/// <returns>
		/// <para>The result of the verification containing the valid and invalid (if any) SCTs, or throws an exception if the verification can't be performed (for example if the chain or key are invalid). See <c><a href="org.conscrypt.ct.CTVerificationResult#getValidSCTs()">org.conscrypt.ct.CTVerificationResult.getValidSCTs()</a></c> and <c><a href="org.conscrypt.ct.CTVerificationResult#getInvalidSCTs()">org.conscrypt.ct.CTVerificationResult.getInvalidSCTs()</a></c>.</para>
		/// </returns>
		/// <remarks>
		/// <para>Verifies SCTs in the given certificate chain, OCSP response and TLS extensions.</para>
		/// </remarks>
		[global::Android.Runtime.Register ("verifySignedCertificateTimestamps", "(Ljava/util/List;[B[B)Lorg/conscrypt/ct/CTVerificationResult;", "GetVerifySignedCertificateTimestamps_Ljava_util_List_arrayBarrayBHandler")]
		public unsafe virtual global::Org.Conscrypt.CT.CTVerificationResult VerifySignedCertificateTimestamps (global::System.Collections.Generic.IList<global::Java.Security.Cert.X509Certificate> chain, byte[] tlsData, byte[] ocspData)
		{
			const string __id = "verifySignedCertificateTimestamps.(Ljava/util/List;[B[B)Lorg/conscrypt/ct/CTVerificationResult;";
			// Arrays are copied into new Java arrays, so changes Java makes are not visible to the
			// caller until copied back below.
			IntPtr native_chain = global::Android.Runtime.JavaList<global::Java.Security.Cert.X509Certificate>.ToLocalJniHandle (chain);IntPtr native_tlsData = JNIEnv.NewArray (tlsData);IntPtr native_ocspData = JNIEnv.NewArray (ocspData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_chain);
				__args [1] = new JniArgumentValue (native_tlsData);
				__args [2] = new JniArgumentValue (native_ocspData);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result reference is transferred to the returned wrapper, so no
				// DeleteLocalRef is needed for it.
				return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.CTVerificationResult> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so local references do not accumulate in
				// the JNI frame.
				JNIEnv.DeleteLocalRef (native_chain);
				// Skipped for a null array, since no Java array was created to copy from or free.
				if (tlsData != null) {
					// Copies back because Java may trim or zero the SCT lists; the caller's arrays
					// then reflect those edits, and this also happens after an exception.
					JNIEnv.CopyArray (native_tlsData, tlsData);
					JNIEnv.DeleteLocalRef (native_tlsData);
				}
				if (ocspData != null) {
					JNIEnv.CopyArray (native_ocspData, ocspData);
					JNIEnv.DeleteLocalRef (native_ocspData);
				}
			// Keeps the arguments reachable until the native call and copy-back have finished.
			GC.KeepAlive (chain);
			GC.KeepAlive (tlsData);
			GC.KeepAlive (ocspData);
			}
		}

		static Delegate cb_verifySignedCertificateTimestamps_Ljava_util_List_arrayBarrayB;
#pragma warning disable 0169
		static Delegate GetVerifySignedCertificateTimestamps_Ljava_util_List_arrayBarrayBHandler ()
		{
			if (cb_verifySignedCertificateTimestamps_Ljava_util_List_arrayBarrayB == null)
				cb_verifySignedCertificateTimestamps_Ljava_util_List_arrayBarrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_VerifySignedCertificateTimestamps_Ljava_util_List_arrayBarrayB);
			return cb_verifySignedCertificateTimestamps_Ljava_util_List_arrayBarrayB;
		}

		/// <summary>
		/// Java-to-managed entry point for a managed override; the arrays are copied into managed
		/// buffers, not shared.
		/// </summary>
		static IntPtr n_VerifySignedCertificateTimestamps_Ljava_util_List_arrayBarrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_chain, IntPtr native_tlsData, IntPtr native_ocspData)
		{
			global::Org.Conscrypt.CT.CTVerifier __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.CTVerifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Java.Security.Cert.X509Certificate> chain = global::Android.Runtime.JavaList<global::Java.Security.Cert.X509Certificate>.FromJniHandle (native_chain, JniHandleOwnership.DoNotTransfer);
			byte[] tlsData = (byte[]) JNIEnv.GetArray (native_tlsData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			byte[] ocspData = (byte[]) JNIEnv.GetArray (native_ocspData, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The result handle is taken before copying back, so the caller receives the result
			// even though copy-back runs after the call.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.VerifySignedCertificateTimestamps (chain, tlsData, ocspData));
			// Pushes any changes the managed override made to the buffers back into the Java
			// arrays, matching the documented contract that the lists may be modified.
			if (tlsData != null)
				JNIEnv.CopyArray (tlsData, native_tlsData);
			if (ocspData != null)
				JNIEnv.CopyArray (ocspData, native_ocspData);
			return __ret;
		}
#pragma warning restore 0169

		[Register (".ctor", "(Lorg/conscrypt/ct/CTLogStore;)V", "")]
		public unsafe CTVerifier (global::Org.Conscrypt.CT.ICTLogStore store) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when a handle is already bound, as in the other wrapper
			// constructor.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(Lorg/conscrypt/ct/CTLogStore;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null store is passed on as a null Java reference; whether Java accepts it is
			// decided by the Java constructor.
			__args [0] = new JniArgumentValue ((object) store == null ? IntPtr.Zero : ((global::Java.Lang.Object) store).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the store peer alive until the Java constructor has taken its own reference.
			global::System.GC.KeepAlive (store);
		}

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

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CTVerifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/conscrypt/ct/CTVerifier", typeof (CTVerifier));
	}
}
