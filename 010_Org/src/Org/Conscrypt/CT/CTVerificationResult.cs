using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Conscrypt.CT
{
	/// <summary>
	/// <para>The result of a Certificate Transparency (CT) verification.</para>
	/// </summary>
	/// <remarks>
	/// <para>The result of a Certificate Transparency (CT) verification.</para>
	/// </remarks>
	[global::Android.Runtime.Register ("org/conscrypt/ct/CTVerificationResult", DoNotGenerateAcw=true)]
	public class CTVerificationResult : global::Java.Lang.Object {
		/// <summary>
		/// <para>Gets the invalid SCTs from the verification. These are the SCTs that were processed but deemed invalid.</para>
		/// </summary>
		/// <returns>
		/// <para>The list of invalid SCTs, or an empty list if there were none.</para>
		/// </returns>
		/// <remarks>
		/// <para>Gets the invalid SCTs from the verification. These are the SCTs that were processed but deemed invalid.</para>
		/// </remarks>
		public unsafe virtual global::System.Collections.Generic.IList<global::Org.Conscrypt.CT.VerifiedSCT> InvalidSCTs {
			[global::Android.Runtime.Register ("getInvalidSCTs", "()Ljava/util/List;", "GetGetInvalidSCTsHandler")]
			get {
				const string __id = "getInvalidSCTs.()Ljava/util/List;";
				
				// Calls through the Java virtual method, so a Java subclass override of
				// getInvalidSCTs is honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is handed to the wrapper list, which takes
				// ownership, so it must not be deleted here as well.
				return global::Android.Runtime.JavaList<global::Org.Conscrypt.CT.VerifiedSCT>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getInvalidSCTs;
#pragma warning disable 0169
		static Delegate GetGetInvalidSCTsHandler ()
		{
			// The delegate is created once on first request and cached; a race at worst builds two
			// equivalent delegates.
			if (cb_getInvalidSCTs == null)
				cb_getInvalidSCTs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInvalidSCTs);
			return cb_getInvalidSCTs;
		}

		/// <summary>
		/// Entry point when Java code calls getInvalidSCTs on a managed subclass; the caller keeps
		/// ownership of the this reference.
		/// </summary>
		static IntPtr n_GetInvalidSCTs (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Conscrypt.CT.CTVerificationResult __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.CTVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list back to a fresh local reference, which the JNI caller then
			// owns.
			return global::Android.Runtime.JavaList<global::Org.Conscrypt.CT.VerifiedSCT>.ToLocalJniHandle (__this.InvalidSCTs);
		}
#pragma warning restore 0169

		/// <summary>
		/// <para>Gets the valid SCTs from the verification. These are the SCTs that were processed and deemed valid.</para>
		/// </summary>
		/// <returns>
		/// <para>The list of valid SCTs, or an empty list if there were none.</para>
		/// </returns>
		/// <remarks>
		/// <para>Gets the valid SCTs from the verification. These are the SCTs that were processed and deemed valid.</para>
		/// </remarks>
		public unsafe virtual global::System.Collections.Generic.IList<global::Org.Conscrypt.CT.VerifiedSCT> ValidSCTs {
			[global::Android.Runtime.Register ("getValidSCTs", "()Ljava/util/List;", "GetGetValidSCTsHandler")]
			get {
				const string __id = "getValidSCTs.()Ljava/util/List;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same ownership rule as for the invalid list: the local reference passes to the
				// wrapper list.
				return global::Android.Runtime.JavaList<global::Org.Conscrypt.CT.VerifiedSCT>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getValidSCTs;
#pragma warning disable 0169
		static Delegate GetGetValidSCTsHandler ()
		{
			if (cb_getValidSCTs == null)
				cb_getValidSCTs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValidSCTs);
			return cb_getValidSCTs;
		}

		/// <summary>
		/// Java-to-managed entry point for getValidSCTs; lets a managed override answer Java
		/// callers.
		/// </summary>
		static IntPtr n_GetValidSCTs (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Conscrypt.CT.CTVerificationResult __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.CTVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Org.Conscrypt.CT.VerifiedSCT>.ToLocalJniHandle (__this.ValidSCTs);
		}
#pragma warning restore 0169

		/// <java-name>
		/// add
		/// </java-name>
		[global::Android.Runtime.Register ("add", "(Lorg/conscrypt/ct/VerifiedSCT;)V", "GetAdd_Lorg_conscrypt_ct_VerifiedSCT_Handler")]
		public unsafe virtual void Add (global::Org.Conscrypt.CT.VerifiedSCT result)
		{
			const string __id = "add.(Lorg/conscrypt/ct/VerifiedSCT;)V";
			var __args = stackalloc JniArgumentValue [1];
			// A null result is passed to Java as a null reference rather than throwing here.
			__args [0] = new JniArgumentValue ((object) result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the managed peer alive until the Java call returns, so its handle is not
			// collected mid-call.
			GC.KeepAlive (result);
		}

		static Delegate cb_add_Lorg_conscrypt_ct_VerifiedSCT_;
#pragma warning disable 0169
		static Delegate GetAdd_Lorg_conscrypt_ct_VerifiedSCT_Handler ()
		{
			if (cb_add_Lorg_conscrypt_ct_VerifiedSCT_ == null)
				cb_add_Lorg_conscrypt_ct_VerifiedSCT_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Add_Lorg_conscrypt_ct_VerifiedSCT_);
			return cb_add_Lorg_conscrypt_ct_VerifiedSCT_;
		}

		/// <summary>
		/// Both incoming references stay owned by the JNI caller, hence DoNotTransfer for each.
		/// </summary>
		static void n_Add_Lorg_conscrypt_ct_VerifiedSCT_ (IntPtr jnienv, IntPtr native__this, IntPtr native_result)
		{
			global::Org.Conscrypt.CT.CTVerificationResult __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.CTVerificationResult> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Conscrypt.CT.VerifiedSCT result = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.VerifiedSCT> (native_result, JniHandleOwnership.DoNotTransfer);
			__this.Add (result);
		}
#pragma warning restore 0169

		[Register (".ctor", "()V", "")]
		public unsafe CTVerificationResult () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a subclass or activation path already bound a Java instance;
			// creating another would leak it.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The new object's local reference is taken over by this peer before
			// FinishCreateInstance runs the Java constructor.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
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

		protected CTVerificationResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds this wrapper to the Java class name; the JNI method signatures above must match
		/// that class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/conscrypt/ct/CTVerificationResult", typeof (CTVerificationResult));
	}
}
