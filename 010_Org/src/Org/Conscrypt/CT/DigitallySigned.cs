/*
 * Exposes a Java object that carries a hash algorithm, a signature algorithm and a signature byte
 * array to managed code, with every call routed through JNI. The static _members table is shared
 * by all instances: constructors, getters and the static Decode methods look up Java members in it
 * with "name.signature" keys. Byte arrays and streams are turned into JNI references before each
 * call, and those references are released in finally blocks. The n_ callbacks and their cached
 * delegates carry calls from Java back into managed overrides of the virtual getters. Two nested
 * enum peers read Java enum constants as static fields and wrap them.
 */
using System;
using System.IO;
using Android.Runtime;
using Java.Interop;
using Java.IO;

namespace Org.Conscrypt.CT {

	/// <summary>
	/// Binds the Java class named in the attribute; DoNotGenerateAcw means no Java callable wrapper
	/// is produced for this type, because the Java class already exists.
	/// </summary>
	[Register ("org/conscrypt/ct/DigitallySigned", DoNotGenerateAcw=true)]
	public class DigitallySigned : Java.Lang.Object {

		/// <summary>
		/// Delegate cache for the Java-to-managed path: each field starts null, is filled by its
		/// Get...Handler on first request, and is then reused.
		/// </summary>
		static Delegate cb_getAlgorithm;
		static Delegate cb_getHashAlgorithm;
		static Delegate cb_getSignature;
		static Delegate cb_getSignatureAlgorithm;
		/// <summary>
		/// Raw JNI class handle for the bound Java class, taken from _members so every member of
		/// this type resolves against the same class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base peer the member table that its method and field lookups use.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold class and type let the base peer tell an instance of exactly this bound type
		/// apart from a managed subclass, so virtual calls can dispatch to the right target.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference instead of creating a Java object; transfer states
		/// whether this peer takes ownership of that reference.
		/// </summary>
		protected DigitallySigned (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a Java object from the two algorithms given as plain ints, matching the Java
		/// constructor signature (II[B)V.
		/// </summary>
		[Register (".ctor", "(II[B)V", "")]
		public unsafe DigitallySigned (int hashAlgorithm, int signatureAlgorithm, byte[] signature)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when a subclass or the runtime has bound this peer, so a
			// second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed signature into a new Java byte array, held as a local reference
			// until the finally block.
			IntPtr native_signature = JNIEnv.NewArray (signature);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (hashAlgorithm);
				__args [1] = new JniArgumentValue (signatureAlgorithm);
				__args [2] = new JniArgumentValue (native_signature);
				// Passing GetType() lets a managed subclass be instantiated through its own Java
				// type instead of always the base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(II[B)V", GetType (), __args);
				// The peer takes over the new local reference before the Java constructor runs, so
				// FinishCreateInstance can use this.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(II[B)V", this, __args);
			} finally {
				// Copies the Java array back into the caller's array, so any change the Java
				// constructor made shows up in signature, and then frees the local reference.
				if (signature != null) {
					JNIEnv.CopyArray (native_signature, signature);
					JNIEnv.DeleteLocalRef (native_signature);
					GC.KeepAlive (signature);
				}
			}
		}

		/// <summary>
		/// Same creation path as the int overload, but the algorithms are passed as Java enum
		/// objects.
		/// </summary>
		[Register (".ctor", "(Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;[B)V", "")]
		public unsafe DigitallySigned (global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm hashAlgorithm, global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm signatureAlgorithm, byte[] signature)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_signature = JNIEnv.NewArray (signature);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null enum argument becomes IntPtr.Zero and reaches Java as null; otherwise the
				// peer's existing handle is passed without making a new reference.
				__args [0] = new JniArgumentValue (hashAlgorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) hashAlgorithm).Handle);
				__args [1] = new JniArgumentValue (signatureAlgorithm == null ? IntPtr.Zero : ((global::Java.Lang.Object) signatureAlgorithm).Handle);
				__args [2] = new JniArgumentValue (native_signature);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;[B)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;[B)V", this, __args);
			} finally {
				if (signature != null) {
					JNIEnv.CopyArray (native_signature, signature);
					JNIEnv.DeleteLocalRef (native_signature);
					// KeepAlive keeps the managed peers reachable until this point, so their Java
					// handles are not collected while the constructor call is in flight.
					GC.KeepAlive (hashAlgorithm);
					GC.KeepAlive (signatureAlgorithm);
					GC.KeepAlive (signature);
				}
			}
		}

		/// <summary>
		/// Named in the Register attribute on Algorithm; the runtime calls it to get the delegate
		/// it binds to the native getAlgorithm method.
		/// </summary>
		private static Delegate GetGetAlgorithmHandler ()
		{
			if (cb_getAlgorithm == null)
				cb_getAlgorithm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAlgorithm);
			return cb_getAlgorithm;
		}

		/// <summary>
		/// Runs when Java calls getAlgorithm on this object: it finds the managed peer without
		/// taking ownership of the handle, then returns the managed result to Java as a new Java
		/// string.
		/// </summary>
		static IntPtr n_GetAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Conscrypt.CT.DigitallySigned __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Algorithm);
		}

		public unsafe virtual string Algorithm {
			[Register ("getAlgorithm", "()Ljava/lang/String;", "GetGetAlgorithmHandler")]
			get {
				const string __id = "getAlgorithm.()Ljava/lang/String;";
				// The returned local reference is converted to a managed string, and
				// TransferLocalRef means that reference is released after the conversion.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='DigitallySigned']/method[@name='decode' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("decode", "([B)Lorg/conscrypt/ct/DigitallySigned;", "")]
		public static unsafe global::Org.Conscrypt.CT.DigitallySigned Decode (byte[] input)
		{
			// Parses a DigitallySigned from a byte array through the Java static decode method;
			// failures surface as whatever the Java method throws.
			IntPtr native_input = JNIEnv.NewArray (input);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_input);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("decode.([B)Lorg/conscrypt/ct/DigitallySigned;", __args);
				// GetObject wraps the returned reference and takes ownership of it; it returns an
				// existing peer if this Java object already has one.
				return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The Java array is copied back into input and then deleted; KeepAlive runs even
				// when input is null.
				if (input != null) {
					JNIEnv.CopyArray (native_input, input);
					JNIEnv.DeleteLocalRef (native_input);
				}
				GC.KeepAlive (input);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='DigitallySigned']/method[@name='decode' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("decode", "(Ljava/io/InputStream;)Lorg/conscrypt/ct/DigitallySigned;", "")]
		public static unsafe global::Org.Conscrypt.CT.DigitallySigned Decode (global::System.IO.Stream input)
		{
			const string __id = "decode.(Ljava/io/InputStream;)Lorg/conscrypt/ct/DigitallySigned;";
			// Wraps the managed stream as a Java InputStream local reference, so the Java decode
			// reads from the stream during the call.
			IntPtr native_input = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (input);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_input);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				 // Deletes only the adapter reference; the managed stream is not closed here, and
				 // its position after the call depends on how much Java read.
				 JNIEnv.DeleteLocalRef (native_input);
				 GC.KeepAlive (input);
			}
		}

		/// <summary>
		/// Same lazy delegate caching as GetGetAlgorithmHandler, for getHashAlgorithm.
		/// </summary>
		private static Delegate GetGetHashAlgorithmHandler ()
		{
			if (cb_getHashAlgorithm == null)
				cb_getHashAlgorithm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHashAlgorithm);
			return cb_getHashAlgorithm;
		}

		static IntPtr n_GetHashAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Conscrypt.CT.DigitallySigned __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a fresh local reference to the enum value's Java object, which Java receives
			// as the method result.
			return JNIEnv.ToLocalJniHandle (__this.GetHashAlgorithm ());
		}

		[Register ("getHashAlgorithm", "()Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;", "GetGetHashAlgorithmHandler")]
		public unsafe virtual global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm GetHashAlgorithm ()
		{
			const string __id = "getHashAlgorithm.()Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;";
			// Calls getHashAlgorithm virtually on the Java object, then wraps the enum constant
			// and releases the returned local reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		private static Delegate GetGetSignatureHandler ()
		{
			if (cb_getSignature == null)
				cb_getSignature = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSignature);
			return cb_getSignature;
		}

		static IntPtr n_GetSignature (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Conscrypt.CT.DigitallySigned __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed byte array is copied into a new Java array for the Java caller.
			return JNIEnv.NewArray (__this.GetSignature ());
		}

		[Register ("getSignature", "()[B", "GetGetSignatureHandler")]
		public unsafe virtual byte[] GetSignature ()
		{
			const string __id = "getSignature.()[B";
			// Converts the returned Java byte array into a managed byte[] and releases the local
			// reference.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		private static Delegate GetGetSignatureAlgorithmHandler ()
		{
			if (cb_getSignatureAlgorithm == null)
				cb_getSignatureAlgorithm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSignatureAlgorithm);
			return cb_getSignatureAlgorithm;
		}

		/// <summary>
		/// Java-to-managed entry for getSignatureAlgorithm; it follows the same pattern as
		/// n_GetHashAlgorithm.
		/// </summary>
		static IntPtr n_GetSignatureAlgorithm (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Conscrypt.CT.DigitallySigned __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSignatureAlgorithm ());
		}

		[Register ("getSignatureAlgorithm", "()Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;", "GetGetSignatureAlgorithmHandler")]
		public unsafe virtual global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm GetSignatureAlgorithm ()
		{
			const string __id = "getSignatureAlgorithm.()Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		
		/// <summary>
		/// Member table for the outer Java class; every JNI lookup in DigitallySigned goes through
		/// it, and the nested enums declare their own tables.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/conscrypt/ct/DigitallySigned", typeof (DigitallySigned));

		/// <summary>
		/// Peer for the nested Java enum HashAlgorithm; each constant is read fresh from a Java
		/// static field on every property access.
		/// </summary>
		[global::Android.Runtime.Register ("org/conscrypt/ct/DigitallySigned$HashAlgorithm", DoNotGenerateAcw=true)]
		public sealed class HashAlgorithm : global::Java.Lang.Enum {


			[Register ("MD5")]
			public static global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm Md5 {
				get {
					// The key is the field name plus the enum's own type signature, which is how
					// _members finds the static field.
					const string __id = "MD5.Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("NONE")]
			public static global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm None {
				get {
					const string __id = "NONE.Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("SHA1")]
			public static global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm Sha1 {
				get {
					const string __id = "SHA1.Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("SHA224")]
			public static global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm Sha224 {
				get {
					const string __id = "SHA224.Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("SHA256")]
			public static global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm Sha256 {
				get {
					const string __id = "SHA256.Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("SHA384")]
			public static global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm Sha384 {
				get {
					const string __id = "SHA384.Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("SHA512")]
			public static global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm Sha512 {
				get {
					const string __id = "SHA512.Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
			/// <summary>
			/// Resolves against this enum's own _members, so it returns the nested class handle and
			/// not the outer one.
			/// </summary>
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

			/// <summary>
			/// Internal only: instances come from wrapping Java enum constants, never from managed
			/// construction.
			/// </summary>
			internal HashAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : 
					base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='DigitallySigned.HashAlgorithm']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("valueOf", "(I)Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;", "")]
			public static unsafe global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm ValueOf (int ord)
			{
				// Calls the Java static valueOf(int) on the enum class, so an out-of-range value
				// fails in whatever way that Java method does.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (ord);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(I)Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='DigitallySigned.HashAlgorithm']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;", "")]
			public static unsafe global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm ValueOf (string name)
			{
				// The name is passed as a new Java string that the finally block deletes, whether
				// valueOf returns or throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;", __args);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='DigitallySigned.HashAlgorithm']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;", "")]
			public static unsafe global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm[] Values ()
			{
				const string __id = "values.()[Lorg/conscrypt/ct/DigitallySigned$HashAlgorithm;";
				// values() is called with no arguments; the returned Java array is converted into
				// a managed array of enum peers, and its local reference is released.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Conscrypt.CT.DigitallySigned.HashAlgorithm));
			}
			
				/// <summary>
				/// This table shadows the outer _members inside HashAlgorithm, so its static field
				/// and method lookups target the nested Java class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("org/conscrypt/ct/DigitallySigned$HashAlgorithm", typeof (HashAlgorithm));
		}
		/// <summary>
		/// Peer for the nested Java enum SignatureAlgorithm, built the same way as HashAlgorithm
		/// but with its own member table.
		/// </summary>
		[global::Android.Runtime.Register ("org/conscrypt/ct/DigitallySigned$SignatureAlgorithm", DoNotGenerateAcw=true)]
		public sealed class SignatureAlgorithm : global::Java.Lang.Enum {


			[Register ("ANONYMOUS")]
			public static global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm Anonymous {
				get {
					// Each access reads the ANONYMOUS static field again and wraps the result; the
					// other constants below work the same way.
					const string __id = "ANONYMOUS.Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("DSA")]
			public static global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm Dsa {
				get {
					const string __id = "DSA.Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("ECDSA")]
			public static global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm Ecdsa {
				get {
					const string __id = "ECDSA.Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("RSA")]
			public static global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm Rsa {
				get {
					const string __id = "RSA.Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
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

			/// <summary>
			/// Wraps an existing Java enum constant; this type is never constructed directly.
			/// </summary>
			internal SignatureAlgorithm (IntPtr javaReference, JniHandleOwnership transfer) : 
					base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='DigitallySigned.SignatureAlgorithm']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("valueOf", "(I)Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;", "")]
			public static unsafe global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm ValueOf (int ord)
			{
				// Passes ord as a Java int to the Java static valueOf(int) of SignatureAlgorithm.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (ord);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(I)Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='DigitallySigned.SignatureAlgorithm']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;", "")]
			public static unsafe global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm ValueOf (string name)
			{
				// A JNI string is created from name and released in finally, even if the Java
				// lookup throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;", __args);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='DigitallySigned.SignatureAlgorithm']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;", "")]
			public static unsafe global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm[] Values ()
			{
				// Converts the Java array of constants into a managed SignatureAlgorithm array.
				const string __id = "values.()[Lorg/conscrypt/ct/DigitallySigned$SignatureAlgorithm;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Conscrypt.CT.DigitallySigned.SignatureAlgorithm));
			}
			
				/// <summary>
				/// Shadows the outer _members so that all lookups in SignatureAlgorithm target its
				/// own Java class.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("org/conscrypt/ct/DigitallySigned$SignatureAlgorithm", typeof (SignatureAlgorithm));
		}
	}
}
