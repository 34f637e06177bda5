/*
 * Lets managed code build, parse, encode and inspect Java
 * org.conscrypt.ct.SignedCertificateTimestamp objects and their three nested Java enums through
 * JNI. Calls into Java turn managed arguments into JNI handles or Java arrays. They then invoke
 * the Java member named by an id string of the form "name.signature" through the static _members
 * table, and wrap the returned local reference as a managed object, freeing temporary references
 * in finally blocks. Calls from Java into managed overrides go the other way: a Get...Handler
 * method hands out a cached delegate to an n_ callback. That callback finds the managed instance
 * behind the JNI handle, calls the virtual member and converts the result back into a JNI handle.
 * Each nested enum class has its own _members table and only reads Java static fields or calls
 * valueOf and values.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Org.Conscrypt.CT {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='SignedCertificateTimestamp']"
	[global::Android.Runtime.Register ("org/conscrypt/ct/SignedCertificateTimestamp", DoNotGenerateAcw=true)]
	public class SignedCertificateTimestamp : global::Java.Lang.Object {
		/// <summary>
		/// Cached callback delegates, one per overridable Java method; each stays null until its
		/// Get...Handler method is first called and is reused after that.
		/// </summary>
		static System.Delegate cb_getSignature;
		static System.Delegate cb_getTimestamp;
		static System.Delegate cb_encodeTBS_Ljava_io_OutputStream_Lorg_conscrypt_ct_CertificateEntry_;
		static System.Delegate cb_encodeTBS_Lorg_conscrypt_ct_CertificateEntry_;
		static System.Delegate cb_getExtensions;
		static System.Delegate cb_getLogID;
		static System.Delegate cb_getOrigin;
		static System.Delegate cb_getVersion;
		/// <summary>
		/// JNI handle of the Java class this type wraps, taken from the _members table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the shared table makes the base Java.Lang.Object machinery resolve every
		/// member lookup against org/conscrypt/ct/SignedCertificateTimestamp.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's own Java class handle to the base type; the nested enum classes
		/// override it with their own.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass, read from the same _members table.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// given reference or leaves it with the caller.
		/// </summary>
		protected SignedCertificateTimestamp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object from the six parts. The byte arrays are passed as Java copies
		/// and copied back afterwards, and null managed objects are passed as null Java references.
		/// </summary>
		[Register (".ctor", "(Lorg/conscrypt/ct/SignedCertificateTimestamp$Version;[BJ[BLorg/conscrypt/ct/DigitallySigned;Lorg/conscrypt/ct/SignedCertificateTimestamp$Origin;)V", "")]
		public unsafe SignedCertificateTimestamp (global::Org.Conscrypt.CT.SignedCertificateTimestamp.Version version, byte[] logId, long timestamp, byte[] extensions, global::Org.Conscrypt.CT.DigitallySigned signature, global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin origin)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already bound to this instance, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Each managed array gets a Java array with the same contents; the finally block only
			// copies back and frees an array whose managed source was non-null.
			IntPtr native_logId = JNIEnv.NewArray (logId);
			IntPtr native_extensions = JNIEnv.NewArray (extensions);
			// This signature must match the Java constructor exactly: Version, byte[], long,
			// byte[], DigitallySigned, Origin, returning void.
			const string __id = "(Lorg/conscrypt/ct/SignedCertificateTimestamp$Version;[BJ[BLorg/conscrypt/ct/DigitallySigned;Lorg/conscrypt/ct/SignedCertificateTimestamp$Origin;)V";
			try {
				// Six argument slots on the stack, filled in the same order as the parameters in
				// the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				// An object argument is passed as its JNI handle, or as IntPtr.Zero (a Java null)
				// when the managed argument is null.
				__args [0] = new JniArgumentValue ((version == null) ? IntPtr.Zero : ((global::Java.Lang.Object) version).Handle);
				__args [1] = new JniArgumentValue (native_logId);
				__args [2] = new JniArgumentValue (timestamp);
				__args [3] = new JniArgumentValue (native_extensions);
				__args [4] = new JniArgumentValue ((signature == null) ? IntPtr.Zero : ((global::Java.Lang.Object) signature).Handle);
				__args [5] = new JniArgumentValue ((origin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) origin).Handle);
				// The Java object is created for this.GetType(), so a managed subclass gets a Java
				// object of its matching type rather than the base class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, this.GetType (), __args);
				// This wrapper takes ownership of the new local reference. It is bound before
				// FinishCreateInstance, so the instance already has its handle when creation
				// completes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Copying the Java array back makes any change Java made to the log ID visible in
				// the caller's array. Deleting the local reference afterwards keeps JNI local
				// references from piling up.
				if (logId != null) {
					JNIEnv.CopyArray (native_logId, logId);
					JNIEnv.DeleteLocalRef (native_logId);
				}
				// Same copy-back and release for the extensions array.
				if (extensions != null) {
					JNIEnv.CopyArray (native_extensions, extensions);
					JNIEnv.DeleteLocalRef (native_extensions);
				}
				// Keeps each managed argument reachable until the JNI work is done, so none is
				// collected while Java still uses its handle.
				GC.KeepAlive (version);
				GC.KeepAlive (logId);
				GC.KeepAlive (extensions);
				GC.KeepAlive (signature);
				GC.KeepAlive (origin);
			}
		}

		/// <summary>
		/// Named in the Register attribute of Signature; renaming it without updating that
		/// attribute breaks dispatch from Java to managed overrides.
		/// </summary>
		static Delegate GetGetSignatureHandler ()
		{
			if (cb_getSignature == null)
				cb_getSignature = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSignature);
			return cb_getSignature;
		}

		/// <summary>
		/// Java-to-managed callback. The instance is looked up with DoNotTransfer because Java
		/// still owns native__this; the virtual Signature getter runs, so an override is honored,
		/// and its result goes back as a new local reference.
		/// </summary>
		static IntPtr n_GetSignature (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Conscrypt.CT.SignedCertificateTimestamp __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Signature);
		}

		public virtual unsafe global::Org.Conscrypt.CT.DigitallySigned Signature {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='SignedCertificateTimestamp']/method[@name='getSignature' and count(parameter)=0]"
			[Register ("getSignature", "()Lorg/conscrypt/ct/DigitallySigned;", "GetGetSignatureHandler")]
			get {
				// The id joins the Java method name and its JNI signature with a dot; both parts
				// must match the Java declaration.
				const string __id = "getSignature.()Lorg/conscrypt/ct/DigitallySigned;";
				// Virtual call with no arguments; the returned local reference is handed to the
				// wrapper created on the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.DigitallySigned> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy caching as GetGetSignatureHandler, for getTimestamp.
		/// </summary>
		static Delegate GetGetTimestampHandler ()
		{
			if (cb_getTimestamp == null)
				cb_getTimestamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimestamp);
			return cb_getTimestamp;
		}

		/// <summary>
		/// The long result is a JNI primitive, so it is returned directly with no handle
		/// conversion.
		/// </summary>
		static long n_GetTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Conscrypt.CT.SignedCertificateTimestamp __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Timestamp;
		}

		public virtual unsafe long Timestamp {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='SignedCertificateTimestamp']/method[@name='getTimestamp' and count(parameter)=0]"
			[Register ("getTimestamp", "()J", "GetGetTimestampHandler")]
			get {
				const string __id = "getTimestamp.()J";
				// getTimestamp returns a primitive Java long, read with the Int64 variant of the
				// virtual call.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Static parser: the input bytes are copied into a Java array, Java decodes them with the
		/// given origin, and the result is wrapped as a new instance.
		/// </summary>
		[Register ("decode", "([BLorg/conscrypt/ct/SignedCertificateTimestamp$Origin;)Lorg/conscrypt/ct/SignedCertificateTimestamp;", "")]
		public static unsafe global::Org.Conscrypt.CT.SignedCertificateTimestamp Decode (byte[] input, global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin origin)
		{
			// The finally block copies this Java array back into input and frees it, but only when
			// input was non-null.
			IntPtr native_input = JNIEnv.NewArray (input);
			const string __id = "decode.([BLorg/conscrypt/ct/SignedCertificateTimestamp$Origin;)Lorg/conscrypt/ct/SignedCertificateTimestamp;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_input);
				__args [1] = new JniArgumentValue ((origin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) origin).Handle);
				// Static call, so no instance is passed; the returned local reference is owned by
				// the wrapper made next.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (input != null) {
					JNIEnv.CopyArray (native_input, input);
					JNIEnv.DeleteLocalRef (native_input);
				}
				GC.KeepAlive (input);
				GC.KeepAlive (origin);
			}
		}

		/// <summary>
		/// Stream overload of Decode: Java reads the encoded timestamp from the managed stream
		/// instead of from a byte array.
		/// </summary>
		[Register ("decode", "(Ljava/io/InputStream;Lorg/conscrypt/ct/SignedCertificateTimestamp$Origin;)Lorg/conscrypt/ct/SignedCertificateTimestamp;", "")]
		public static unsafe global::Org.Conscrypt.CT.SignedCertificateTimestamp Decode (global::System.IO.Stream input, global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin origin)
		{
			// Exposes the managed Stream to Java as a java.io.InputStream local reference; unlike
			// the array overload, this reference is deleted in finally whatever input was.
			IntPtr native_input = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (input);
			const string __id = "decode.(Ljava/io/InputStream;Lorg/conscrypt/ct/SignedCertificateTimestamp$Origin;)Lorg/conscrypt/ct/SignedCertificateTimestamp;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_input);
				__args [1] = new JniArgumentValue ((origin == null) ? IntPtr.Zero : ((global::Java.Lang.Object) origin).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_input);
				GC.KeepAlive (input);
				GC.KeepAlive (origin);
			}
		}

		/// <summary>
		/// Lazy delegate cache for the stream form of encodeTBS, named in that method's Register
		/// attribute.
		/// </summary>
		static Delegate GetEncodeTBS_Ljava_io_OutputStream_Lorg_conscrypt_ct_CertificateEntry_Handler ()
		{
			if (cb_encodeTBS_Ljava_io_OutputStream_Lorg_conscrypt_ct_CertificateEntry_ == null)
				cb_encodeTBS_Ljava_io_OutputStream_Lorg_conscrypt_ct_CertificateEntry_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_EncodeTBS_Ljava_io_OutputStream_Lorg_conscrypt_ct_CertificateEntry_);
			return cb_encodeTBS_Ljava_io_OutputStream_Lorg_conscrypt_ct_CertificateEntry_;
		}

		/// <summary>
		/// Java-to-managed callback. The Java OutputStream is wrapped as a managed Stream without
		/// taking ownership, and the certificate entry is looked up before the virtual EncodeTBS
		/// runs.
		/// </summary>
		static void n_EncodeTBS_Ljava_io_OutputStream_Lorg_conscrypt_ct_CertificateEntry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_output, IntPtr native_certEntry)
		{
			global::Org.Conscrypt.CT.SignedCertificateTimestamp __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.IO.Stream output = (global::System.IO.Stream)global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_output, JniHandleOwnership.DoNotTransfer);
			global::Org.Conscrypt.CT.CertificateEntry certEntry = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.CertificateEntry> (native_certEntry, JniHandleOwnership.DoNotTransfer);
			__this.EncodeTBS (output, certEntry);
		}

		/// <summary>
		/// Writes the encoded form of this timestamp for certEntry into output; Java writes its
		/// bytes through the adapter created below.
		/// </summary>
		[Register ("encodeTBS", "(Ljava/io/OutputStream;Lorg/conscrypt/ct/CertificateEntry;)V", "GetEncodeTBS_Ljava_io_OutputStream_Lorg_conscrypt_ct_CertificateEntry_Handler")]
		public virtual unsafe void EncodeTBS (global::System.IO.Stream output, global::Org.Conscrypt.CT.CertificateEntry certEntry)
		{
			// Wraps the managed Stream as a java.io.OutputStream local reference, freed in finally
			// after the call.
			IntPtr native_output = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (output);
			const string __id = "encodeTBS.(Ljava/io/OutputStream;Lorg/conscrypt/ct/CertificateEntry;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_output);
				__args [1] = new JniArgumentValue ((certEntry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certEntry).Handle);
				// Void virtual call; whatever Java writes reaches the managed stream through the
				// adapter.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_output);
				GC.KeepAlive (output);
				GC.KeepAlive (certEntry);
			}
		}

		/// <summary>
		/// Lazy delegate cache for the byte-array form of encodeTBS.
		/// </summary>
		static Delegate GetEncodeTBS_Lorg_conscrypt_ct_CertificateEntry_Handler ()
		{
			if (cb_encodeTBS_Lorg_conscrypt_ct_CertificateEntry_ == null)
				cb_encodeTBS_Lorg_conscrypt_ct_CertificateEntry_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_EncodeTBS_Lorg_conscrypt_ct_CertificateEntry_);
			return cb_encodeTBS_Lorg_conscrypt_ct_CertificateEntry_;
		}

		/// <summary>
		/// Java-to-managed callback for the array form: the managed override's byte[] result is
		/// turned into a new Java byte array for the caller.
		/// </summary>
		static IntPtr n_EncodeTBS_Lorg_conscrypt_ct_CertificateEntry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_certEntry)
		{
			global::Org.Conscrypt.CT.SignedCertificateTimestamp __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Conscrypt.CT.CertificateEntry certEntry = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.CertificateEntry> (native_certEntry, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.EncodeTBS (certEntry);
			return JNIEnv.NewArray (__ret);
		}

		/// <summary>
		/// Same encoding as the stream overload, but Java returns the bytes as an array.
		/// </summary>
		[Register ("encodeTBS", "(Lorg/conscrypt/ct/CertificateEntry;)[B", "GetEncodeTBS_Lorg_conscrypt_ct_CertificateEntry_Handler")]
		public virtual unsafe byte[] EncodeTBS (global::Org.Conscrypt.CT.CertificateEntry certEntry)
		{
			const string __id = "encodeTBS.(Lorg/conscrypt/ct/CertificateEntry;)[B";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((certEntry == null) ? IntPtr.Zero : ((global::Java.Lang.Object) certEntry).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java byte array is converted into a managed byte[], and its local
				// reference is given up through TransferLocalRef.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				GC.KeepAlive (certEntry);
			}
		}

		/// <summary>
		/// Lazy delegate cache for getExtensions.
		/// </summary>
		static Delegate GetGetExtensionsHandler ()
		{
			if (cb_getExtensions == null)
				cb_getExtensions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExtensions);
			return cb_getExtensions;
		}

		/// <summary>
		/// Returns the managed override's extension bytes to Java as a new Java byte array.
		/// </summary>
		static IntPtr n_GetExtensions (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Conscrypt.CT.SignedCertificateTimestamp __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.GetExtensions ();
			return JNIEnv.NewArray (__ret);
		}

		/// <summary>
		/// Reads the extensions field of the Java object as a managed byte array.
		/// </summary>
		[Register ("getExtensions", "()[B", "GetGetExtensionsHandler")]
		public virtual unsafe byte[] GetExtensions ()
		{
			const string __id = "getExtensions.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Same array conversion and reference release as in EncodeTBS.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Lazy delegate cache for getLogID.
		/// </summary>
		static Delegate GetGetLogIDHandler ()
		{
			if (cb_getLogID == null)
				cb_getLogID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLogID);
			return cb_getLogID;
		}

		/// <summary>
		/// Returns the managed override's log ID bytes to Java as a new Java byte array.
		/// </summary>
		static IntPtr n_GetLogID (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Conscrypt.CT.SignedCertificateTimestamp __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] __ret = __this.GetLogID ();
			return JNIEnv.NewArray (__ret);
		}

		/// <summary>
		/// Reads the log ID of the Java object as a managed byte array.
		/// </summary>
		[Register ("getLogID", "()[B", "GetGetLogIDHandler")]
		public virtual unsafe byte[] GetLogID ()
		{
			const string __id = "getLogID.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Lazy delegate cache for getOrigin.
		/// </summary>
		static Delegate GetGetOriginHandler ()
		{
			if (cb_getOrigin == null)
				cb_getOrigin = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOrigin);
			return cb_getOrigin;
		}

		/// <summary>
		/// Returns the managed override's Origin to Java as a local reference, or a null handle if
		/// it returned null.
		/// </summary>
		static IntPtr n_GetOrigin (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Conscrypt.CT.SignedCertificateTimestamp __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetOrigin ());
		}

		/// <summary>
		/// Gets the Origin value stored in the Java object, wrapped as the nested managed enum
		/// type.
		/// </summary>
		[Register ("getOrigin", "()Lorg/conscrypt/ct/SignedCertificateTimestamp$Origin;", "GetGetOriginHandler")]
		public virtual unsafe global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin GetOrigin ()
		{
			const string __id = "getOrigin.()Lorg/conscrypt/ct/SignedCertificateTimestamp$Origin;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Lazy delegate cache for getVersion.
		/// </summary>
		static Delegate GetGetVersionHandler ()
		{
			if (cb_getVersion == null)
				cb_getVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVersion);
			return cb_getVersion;
		}

		/// <summary>
		/// Returns the managed override's Version to Java as a local reference.
		/// </summary>
		static IntPtr n_GetVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Conscrypt.CT.SignedCertificateTimestamp __this = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetVersion ());
		}

		/// <summary>
		/// Gets the Version value stored in the Java object, wrapped as the nested managed enum
		/// type.
		/// </summary>
		[Register ("getVersion", "()Lorg/conscrypt/ct/SignedCertificateTimestamp$Version;", "GetGetVersionHandler")]
		public virtual unsafe global::Org.Conscrypt.CT.SignedCertificateTimestamp.Version GetVersion ()
		{
			const string __id = "getVersion.()Lorg/conscrypt/ct/SignedCertificateTimestamp$Version;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp.Version> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Ties this managed type to its Java class by JNI name; every id string above is resolved
		/// against this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/conscrypt/ct/SignedCertificateTimestamp", typeof (global::Org.Conscrypt.CT.SignedCertificateTimestamp));

		// Metadata.xml XPath class reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='SignedCertificateTimestamp.Origin']"
		[global::Android.Runtime.Register ("org/conscrypt/ct/SignedCertificateTimestamp$Origin", DoNotGenerateAcw=true)]
		public sealed class Origin : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='SignedCertificateTimestamp.Origin']/field[@name='EMBEDDED']"
			[Register ("EMBEDDED")]
			public static global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin Embedded {
				// Each read fetches the Java static field EMBEDDED through JNI and wraps the
				// reference it gets.
				get {
					const string __id = "EMBEDDED.Lorg/conscrypt/ct/SignedCertificateTimestamp$Origin;";
					var __z = _members.StaticFields.GetObjectValue (__id);
					var __o = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin> (__z.Handle, JniHandleOwnership.TransferLocalRef);
					return __o;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='SignedCertificateTimestamp.Origin']/field[@name='OCSP_RESPONSE']"
			[Register ("OCSP_RESPONSE")]
			public static global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin OcspResponse {
				// Same field read as Embedded, for the OCSP_RESPONSE constant.
				get {
					const string __id = "OCSP_RESPONSE.Lorg/conscrypt/ct/SignedCertificateTimestamp$Origin;";
					var __z = _members.StaticFields.GetObjectValue (__id);
					var __o = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin> (__z.Handle, JniHandleOwnership.TransferLocalRef);
					return __o;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='SignedCertificateTimestamp.Origin']/field[@name='TLS_EXTENSION']"
			[Register ("TLS_EXTENSION")]
			public static global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin TlsExtension {
				// Same field read, for the TLS_EXTENSION constant.
				get {
					const string __id = "TLS_EXTENSION.Lorg/conscrypt/ct/SignedCertificateTimestamp$Origin;";
					var __z = _members.StaticFields.GetObjectValue (__id);
					var __o = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin> (__z.Handle, JniHandleOwnership.TransferLocalRef);
					return __o;
				}
			}
			/// <summary>
			/// Uses Origin's own _members, so it is the handle of the nested Java class, not the
			/// outer one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Origin's own member table, separate from the outer class's table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports Origin's own Java class handle to the base type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed counterpart, Origin, from the same table.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal constructor, so callers get Origin instances only from the static
			/// properties, ValueOf or Values.
			/// </summary>
			internal Origin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Looks a constant up by its exact Java name. For example, "EMBEDDED" gives Embedded,
			/// but "Embedded" matches no constant, and Java's enum valueOf rejects it with an
			/// exception.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lorg/conscrypt/ct/SignedCertificateTimestamp$Origin;", "")]
			public static unsafe global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin ValueOf (string name)
			{
				// The managed string becomes a Java string local reference, which is deleted in
				// finally even if valueOf throws.
				IntPtr native_name = JNIEnv.NewString (name);
				const string __id = "valueOf.(Ljava/lang/String;)Lorg/conscrypt/ct/SignedCertificateTimestamp$Origin;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// Returns every constant in Java declaration order, converted from the Java array into
			/// a managed Origin[].
			/// </summary>
			[Register ("values", "()[Lorg/conscrypt/ct/SignedCertificateTimestamp$Origin;", "")]
			public static unsafe global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin[] Values ()
			{
				const string __id = "values.()[Lorg/conscrypt/ct/SignedCertificateTimestamp$Origin;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin));
			}

			/// <summary>
			/// Member table for the nested Java class Origin, named with the $ separator JNI uses
			/// for nested classes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/conscrypt/ct/SignedCertificateTimestamp$Origin", typeof (global::Org.Conscrypt.CT.SignedCertificateTimestamp.Origin));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='SignedCertificateTimestamp.SignatureType']"
		[global::Android.Runtime.Register ("org/conscrypt/ct/SignedCertificateTimestamp$SignatureType", DoNotGenerateAcw=true)]
		public sealed class SignatureType : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='SignedCertificateTimestamp.SignatureType']/field[@name='CERTIFICATE_TIMESTAMP']"
			[Register ("CERTIFICATE_TIMESTAMP")]
			public static global::Org.Conscrypt.CT.SignedCertificateTimestamp.SignatureType CertificateTimestamp {
				// Each read fetches the Java static field CERTIFICATE_TIMESTAMP through JNI and
				// wraps it.
				get {
					const string __id = "CERTIFICATE_TIMESTAMP.Lorg/conscrypt/ct/SignedCertificateTimestamp$SignatureType;";
					var __z = _members.StaticFields.GetObjectValue (__id);
					var __o = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp.SignatureType> (__z.Handle, JniHandleOwnership.TransferLocalRef);
					return __o;
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='SignedCertificateTimestamp.SignatureType']/field[@name='TREE_HASH']"
			[Register ("TREE_HASH")]
			public static global::Org.Conscrypt.CT.SignedCertificateTimestamp.SignatureType TreeHash {
				// Same field read, for the TREE_HASH constant.
				get {
					const string __id = "TREE_HASH.Lorg/conscrypt/ct/SignedCertificateTimestamp$SignatureType;";
					var __z = _members.StaticFields.GetObjectValue (__id);
					var __o = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp.SignatureType> (__z.Handle, JniHandleOwnership.TransferLocalRef);
					return __o;
				}
			}
			/// <summary>
			/// JNI handle of the nested Java class SignatureType.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// SignatureType's own member table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports SignatureType's own Java class handle to the base type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed counterpart, SignatureType.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so instances come only from the static properties, ValueOf or Values.
			/// </summary>
			internal SignatureType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Exact-name lookup. "TREE_HASH" gives TreeHash, while a name matching no constant
			/// makes Java's valueOf throw.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lorg/conscrypt/ct/SignedCertificateTimestamp$SignatureType;", "")]
			public static unsafe global::Org.Conscrypt.CT.SignedCertificateTimestamp.SignatureType ValueOf (string name)
			{
				// The Java string is freed in finally whatever the outcome of the lookup.
				IntPtr native_name = JNIEnv.NewString (name);
				const string __id = "valueOf.(Ljava/lang/String;)Lorg/conscrypt/ct/SignedCertificateTimestamp$SignatureType;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp.SignatureType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// All SignatureType constants in declaration order, as a managed array.
			/// </summary>
			[Register ("values", "()[Lorg/conscrypt/ct/SignedCertificateTimestamp$SignatureType;", "")]
			public static unsafe global::Org.Conscrypt.CT.SignedCertificateTimestamp.SignatureType[] Values ()
			{
				const string __id = "values.()[Lorg/conscrypt/ct/SignedCertificateTimestamp$SignatureType;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Org.Conscrypt.CT.SignedCertificateTimestamp.SignatureType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Conscrypt.CT.SignedCertificateTimestamp.SignatureType));
			}

			/// <summary>
			/// Member table for the nested Java class SignatureType.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/conscrypt/ct/SignedCertificateTimestamp$SignatureType", typeof (global::Org.Conscrypt.CT.SignedCertificateTimestamp.SignatureType));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='SignedCertificateTimestamp.Version']"
		[global::Android.Runtime.Register ("org/conscrypt/ct/SignedCertificateTimestamp$Version", DoNotGenerateAcw=true)]
		public sealed class Version : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='org.conscrypt.ct']/class[@name='SignedCertificateTimestamp.Version']/field[@name='V1']"
			[Register ("V1")]
			public static global::Org.Conscrypt.CT.SignedCertificateTimestamp.Version V1 {
				// Reads the Java static field V1 on each access.
				get {
					const string __id = "V1.Lorg/conscrypt/ct/SignedCertificateTimestamp$Version;";
					var __z = _members.StaticFields.GetObjectValue (__id);
					var __o = global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp.Version> (__z.Handle, JniHandleOwnership.TransferLocalRef);
					return __o;
				}
			}
			/// <summary>
			/// JNI handle of the nested Java class Version.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Version's own member table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports Version's own Java class handle to the base type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed counterpart, Version.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so instances come only from V1, ValueOf or Values.
			/// </summary>
			internal Version (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Exact-name lookup: "V1" gives the V1 constant, while any other name makes Java's
			/// valueOf throw.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lorg/conscrypt/ct/SignedCertificateTimestamp$Version;", "")]
			public static unsafe global::Org.Conscrypt.CT.SignedCertificateTimestamp.Version ValueOf (string name)
			{
				// The Java string is freed in finally after the lookup.
				IntPtr native_name = JNIEnv.NewString (name);
				const string __id = "valueOf.(Ljava/lang/String;)Lorg/conscrypt/ct/SignedCertificateTimestamp$Version;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Conscrypt.CT.SignedCertificateTimestamp.Version> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			/// <summary>
			/// All Version constants in declaration order, as a managed array.
			/// </summary>
			[Register ("values", "()[Lorg/conscrypt/ct/SignedCertificateTimestamp$Version;", "")]
			public static unsafe global::Org.Conscrypt.CT.SignedCertificateTimestamp.Version[] Values ()
			{
				const string __id = "values.()[Lorg/conscrypt/ct/SignedCertificateTimestamp$Version;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Org.Conscrypt.CT.SignedCertificateTimestamp.Version[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Org.Conscrypt.CT.SignedCertificateTimestamp.Version));
			}

			/// <summary>
			/// Member table for the nested Java class Version, the type the public constructor
			/// takes as its first argument.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("org/conscrypt/ct/SignedCertificateTimestamp$Version", typeof (global::Org.Conscrypt.CT.SignedCertificateTimestamp.Version));
		}
	}
}
