/*
 * Lets managed code call any Java object that implements CTLogStore through the ICTLogStore
 * interface. The constructor checks the handle's Java type and keeps a global reference to the
 * object's runtime class, and Dispose releases it. GetKnownLog finds its method ID on that class
 * on first use and calls it over JNI. n_GetKnownLog_arrayB is the reverse path, from Java into a
 * managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Conscrypt.CT {
	[Register ("org/conscrypt/ct/CTLogStore", DoNotGenerateAcw=true)]
	internal class ICTLogStoreInvoker : Java.Lang.Object, ICTLogStore {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, not the interface; method IDs
		/// are looked up on it.
		/// </summary>
		IntPtr class_ref;		

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new ICTLogStore GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ICTLogStore> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong Java type throws and names
		/// its real class instead of producing a peer.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "org.conscrypt.ct.CTLogStore"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Frees the global reference once, and zeroing it stops a repeated Dispose from
			// deleting it again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ICTLogStoreInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference, which is promoted to a global one so it
			// outlives this call.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getKnownLog_arrayB;
		IntPtr id_getKnownLog_arrayB;

		static Delegate GetGetKnownLog_arrayBHandler ()
		{
			if (cb_getKnownLog_arrayB == null)
				cb_getKnownLog_arrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetKnownLog_arrayB);
			return cb_getKnownLog_arrayB;
		}

		/// <summary>
		/// Builds a managed byte array from the Java array and calls the implementation, then
		/// copies the array back so Java sees any changes.
		/// </summary>
		static unsafe IntPtr n_GetKnownLog_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Conscrypt.CT.ICTLogStore __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.ICTLogStore> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetKnownLog (p0));
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}

		public unsafe global::Org.Conscrypt.CT.CTLogInfo GetKnownLog (byte[] p0)
		{
			// The method ID is resolved once for each instance and cached, since it stays zero
			// until the first call.
			if (id_getKnownLog_arrayB == IntPtr.Zero)
				id_getKnownLog_arrayB = JNIEnv.GetMethodID (class_ref, "getKnownLog", "([B)Lorg/conscrypt/ct/CTLogInfo;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Org.Conscrypt.CT.CTLogInfo __ret = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.CTLogInfo> (JNIEnv.CallObjectMethod (Handle, id_getKnownLog_arrayB, __args), JniHandleOwnership.TransferLocalRef);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/conscrypt/ct/CTLogStore", typeof (ICTLogStoreInvoker));
	}
}
