/*
 * Managed wrappers let C# code call Java classes in the syravo/support package over JNI, and let
 * Java call into managed implementations of SupportSdkComponent and Streams.Use. Each wrapper
 * class keeps one static JniPeerMembers keyed by its JNI class name, and resolves methods through
 * "name.signature" strings. Outgoing calls pack object handles into stack-allocated argument
 * arrays, with null becoming a null Java reference, and then invoke the method. Returned local
 * references are wrapped with TransferLocalRef, so the new wrapper takes ownership of them. The
 * two invoker classes wrap existing Java objects, hold a global reference to their runtime class
 * until Dispose, and look up method IDs lazily on first use, while their static n_ callbacks carry
 * calls from Java into the managed interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support
{
	/// <summary>
	/// Wraps a Java object whose class implements syravo/support/SupportSdkComponent so managed
	/// code can use it as ISupportSdkComponent; DoNotGenerateAcw means no Java-side class is
	/// produced for this wrapper, since it only fronts objects that already exist in Java.
	/// </summary>
	[global::Android.Runtime.Register ("syravo/support/SupportSdkComponent", DoNotGenerateAcw=true)]
	internal class ISupportSdkComponentInvoker : global::Java.Lang.Object, global::Syravo.Support.ISupportSdkComponent
	{
		/// <summary>
		/// Keyed by the interface's JNI name, so its class reference is the interface itself;
		/// Validate checks against it, while calls go through the instance's own class_ref.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("syravo/support/SupportSdkComponent", typeof (ISupportSdkComponentInvoker));

		/// <summary>
		/// The interface class, used only for the instance-of check in Validate.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the wrapped object's concrete class rather than the interface, matching the
		/// class that method IDs below are looked up on.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, created in the constructor and
		/// deleted in Dispose; it is IntPtr.Zero once disposed.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the base GetObject so callers receive the peer typed as the interface, reusing an
		/// existing peer for the handle when one is registered.
		/// </summary>
		public static new global::Syravo.Support.ISupportSdkComponent GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Syravo.Support.ISupportSdkComponent> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong Java type throws
		/// InvalidCastException before any wrapper state is set up; the message names the handle's
		/// actual class and the expected Java name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "syravo.support.SupportSdkComponent"));
			return handle;
		}

		/// <summary>
		/// Deletes the class global reference only when one is held and then zeroes it, so a second
		/// Dispose call does not delete the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISupportSdkComponentInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference that is only valid in the current JNI frame,
			// so it is promoted to a global reference that lives as long as the wrapper, and the
			// local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed inject(DeepLinkingBroadcastReceiver) call, built
		/// on first request and shared by all instances.
		/// </summary>
		static Delegate cb_inject_Lsyravo_support_DeepLinkingBroadcastReceiver_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once; _JniMarshal_PPL_V matches n_Inject's shape of environment
		/// pointer, this handle and one object handle with no return value, and CreateDelegate
		/// wraps it so it can be called from native code.
		/// </summary>
		static Delegate GetInject_Lsyravo_support_DeepLinkingBroadcastReceiver_Handler ()
		{
			if (cb_inject_Lsyravo_support_DeepLinkingBroadcastReceiver_ == null)
				cb_inject_Lsyravo_support_DeepLinkingBroadcastReceiver_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Inject_Lsyravo_support_DeepLinkingBroadcastReceiver_));
			return cb_inject_Lsyravo_support_DeepLinkingBroadcastReceiver_;
		}

		/// <summary>
		/// Entry point when Java calls inject on a managed implementation; both handles use
		/// DoNotTransfer because the local references belong to the calling Java frame, and the
		/// call is dispatched to the DeepLinkingBroadcastReceiver overload of Inject.
		/// </summary>
		static void n_Inject_Lsyravo_support_DeepLinkingBroadcastReceiver_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.ISupportSdkComponent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Syravo.Support.DeepLinkingBroadcastReceiver> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Inject (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the inject(SdkDependencyProvider) overload, built on first request
		/// like the one above.
		/// </summary>
		static Delegate cb_inject_Lsyravo_support_SdkDependencyProvider_;
#pragma warning disable 0169
		static Delegate GetInject_Lsyravo_support_SdkDependencyProvider_Handler ()
		{
			if (cb_inject_Lsyravo_support_SdkDependencyProvider_ == null)
				cb_inject_Lsyravo_support_SdkDependencyProvider_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Inject_Lsyravo_support_SdkDependencyProvider_));
			return cb_inject_Lsyravo_support_SdkDependencyProvider_;
		}

		/// <summary>
		/// Same as the receiver callback, but the argument is wrapped as SdkDependencyProvider,
		/// which selects the other Inject overload.
		/// </summary>
		static void n_Inject_Lsyravo_support_SdkDependencyProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.ISupportSdkComponent> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Syravo.Support.SdkDependencyProvider> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Inject (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache, because the ID is looked up on this object's own
		/// class_ref; IntPtr.Zero means not looked up yet.
		/// </summary>
		IntPtr id_inject_Lsyravo_support_DeepLinkingBroadcastReceiver_;
		/// <summary>
		/// Both Java overloads share the name inject and differ only in their JNI signature, so the
		/// signature string picks which method ID is resolved; a null p0 is passed to Java as a
		/// null reference.
		/// </summary>
		public unsafe void Inject (global::Syravo.Support.DeepLinkingBroadcastReceiver p0)
		{
			if (id_inject_Lsyravo_support_DeepLinkingBroadcastReceiver_ == IntPtr.Zero)
				id_inject_Lsyravo_support_DeepLinkingBroadcastReceiver_ = JNIEnv.GetMethodID (class_ref, "inject", "(Lsyravo/support/DeepLinkingBroadcastReceiver;)V");
			// One-slot argument array on the stack, valid only for the duration of this call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_inject_Lsyravo_support_DeepLinkingBroadcastReceiver_, __args);
		}

		/// <summary>
		/// Method ID cache for the SdkDependencyProvider overload, filled on first call just like
		/// the one above.
		/// </summary>
		IntPtr id_inject_Lsyravo_support_SdkDependencyProvider_;
		/// <summary>
		/// Managed-to-Java path for the provider overload: resolve inject with the provider
		/// signature once, then call it with the provider's handle or a null reference.
		/// </summary>
		public unsafe void Inject (global::Syravo.Support.SdkDependencyProvider p0)
		{
			if (id_inject_Lsyravo_support_SdkDependencyProvider_ == IntPtr.Zero)
				id_inject_Lsyravo_support_SdkDependencyProvider_ = JNIEnv.GetMethodID (class_ref, "inject", "(Lsyravo/support/SdkDependencyProvider;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_inject_Lsyravo_support_SdkDependencyProvider_, __args);
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support']/class[@name='PicassoTransformations']"
	[global::Android.Runtime.Register ("syravo/support/PicassoTransformations", DoNotGenerateAcw=true)]
	public class PicassoTransformations : global::Java.Lang.Object
	{
		/// <summary>
		/// Exposes only the Java type and a protected wrapping constructor, with no callable Java
		/// members, so it serves as a type for wrapped instances or managed subclasses.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("syravo/support/PicassoTransformations", typeof (global::Syravo.Support.PicassoTransformations));

		/// <summary>
		/// Handle of the Java class for PicassoTransformations; "new" hides the base member of the
		/// same name.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report to the base Java.Lang.Object which Java class
		/// and managed type this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer decides whether the wrapper takes
		/// ownership of that reference.
		/// </summary>
		protected PicassoTransformations (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support']/class[@name='RequestCreator']"
	[global::Android.Runtime.Register ("syravo/support/RequestCreator", DoNotGenerateAcw=true)]
	public class RequestCreator : global::Java.Lang.Object
	{
		/// <summary>
		/// Like PicassoTransformations, this exposes only the Java type and a protected wrapping
		/// constructor.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("syravo/support/RequestCreator", typeof (global::Syravo.Support.RequestCreator));

		internal new static IntPtr class_ref {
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

		protected RequestCreator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support']/class[@name='SdkDependencyProvider']"
	[global::Android.Runtime.Register ("syravo/support/SdkDependencyProvider", DoNotGenerateAcw=true)]
	public sealed class SdkDependencyProvider : global::Java.Lang.Enum {
		/// <summary>
		/// Wraps the Java enum SdkDependencyProvider; it is sealed and its constructor is internal,
		/// so instances come only from Java through Instance, ValueOf or Values.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("syravo/support/SdkDependencyProvider", typeof (global::Syravo.Support.SdkDependencyProvider));
		[Register ("INSTANCE")]
		public static global::Syravo.Support.SdkDependencyProvider Instance {
			get {
				// Reads the static INSTANCE field on every access; the field read returns a local
				// reference that the wrapper takes over, and GetObject reuses an existing peer for
				// that Java object when one is registered.
				return Java.Lang.Object.GetObject<global::Syravo.Support.SdkDependencyProvider> (_members.StaticFields.GetObjectValue ("INSTANCE.Lsyravo/support/SdkDependencyProvider;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal new static IntPtr class_ref {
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
		/// Used when wrapping enum references returned from Java; transfer says who owns the
		/// reference.
		/// </summary>
		internal SdkDependencyProvider (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe bool IsInitialized {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='SdkDependencyProvider']/method[@name='isInitialized' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isInitialized", "()Z", "")]
			get {
				// Calls isInitialized() with no arguments, dispatched virtually on this Java
				// object, and returns its boolean result.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isInitialized.()Z", this, null);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='SdkDependencyProvider']/method[@name='provideSupportSdkComponent' and count(parameter)=0]"
		[Register ("provideSupportSdkComponent", "()Lsyravo/support/SupportSdkComponent;", "")]
		public unsafe global::Syravo.Support.ISupportSdkComponent ProvideSupportSdkComponent ()
		{
			const string __id = "provideSupportSdkComponent.()Lsyravo/support/SupportSdkComponent;";
			try {
				// Java's result is wrapped as ISupportSdkComponent, so Inject calls made on the
				// returned object go back into Java; a null Java result comes back as null.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Syravo.Support.ISupportSdkComponent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='SdkDependencyProvider']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lsyravo/support/SdkDependencyProvider;", "")]
		public static unsafe global::Syravo.Support.SdkDependencyProvider ValueOf (string name)
		{
			// The managed string becomes a Java string local reference, which the finally block
			// frees whether or not the call throws; an unknown name makes Java's enum valueOf
			// throw, and that error reaches the caller.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				const string __id = "valueOf.(Ljava/lang/String;)Lsyravo/support/SdkDependencyProvider;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned enum reference is a new local reference, which the wrapper takes
				// ownership of.
				return global::Java.Lang.Object.GetObject<global::Syravo.Support.SdkDependencyProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='SdkDependencyProvider']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lsyravo/support/SdkDependencyProvider;", "")]
		public static unsafe global::Syravo.Support.SdkDependencyProvider[] Values ()
		{
			const string __id = "values.()[Lsyravo/support/SdkDependencyProvider;";
			try {
				// values() returns a Java array; GetArray copies it into a managed array of
				// wrappers and takes ownership of the array's local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Syravo.Support.SdkDependencyProvider[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Syravo.Support.SdkDependencyProvider));
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='syravo.support']/class[@name='SdkDependencyProvider']/field[@name='NOT_INITIALIZED_LOG']"
		[Register ("NOT_INITIALIZED_LOG")]
		public const string NotInitializedLog = (string) "Syravo is not initialized or no identity was set. Make sure Syravo.INSTANCE.init(...), Syravo.INSTANCE.setIdentity(...), Support.INSTANCE.init(...) was called ";
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support']/class[@name='Streams']"
	[global::Android.Runtime.Register ("syravo/support/Streams", DoNotGenerateAcw=true)]
	public class Streams : global::Java.Lang.Object
	{
		/// <summary>
		/// Wraps syravo/support/Streams, whose static helpers below take Java Closeable, Okio
		/// Source/Sink and Gson objects by handle and return wrapped results.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("syravo/support/Streams", typeof (global::Syravo.Support.Streams));

		internal new static IntPtr class_ref {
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
		/// Wraps an existing Java Streams reference; the public parameterless constructor further
		/// down creates a new one.
		/// </summary>
		protected Streams (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath interface reference: path="/api/package[@name='syravo.support']/interface[@name='Streams.Use']"
		[Register ("syravo/support/Streams$Use", "", "Syravo.Support.Streams/IUseInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R", "P extends java.io.Closeable"})]
		public interface IUse : IJavaObject, IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/interface[@name='Streams.Use']/method[@name='use' and count(parameter)=1 and parameter[1][@type='P']]"
			[Register ("use", "(Ljava/io/Closeable;)Ljava/lang/Object;", "GetUse_Ljava_io_Closeable_Handler:Syravo.Support.Streams/IUseInvoker, Syravo.Support")]
			global::Java.Lang.Object Use (global::Java.Lang.Object p0);
		}

		/// <summary>
		/// Wraps a Java object implementing Streams$Use; it follows the same Validate, class_ref
		/// and Dispose pattern as ISupportSdkComponentInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("syravo/support/Streams$Use", DoNotGenerateAcw=true)]
		internal class IUseInvoker : global::Java.Lang.Object, global::Syravo.Support.Streams.IUse
		{
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("syravo/support/Streams$Use", typeof (global::Syravo.Support.Streams.IUseInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// Returns this instance's concrete class, the class that the use method ID is
				// looked up on.
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's class, released and zeroed in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static new global::Syravo.Support.Streams.IUse GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Syravo.Support.Streams.IUse> (handle, transfer);
			}

			/// <summary>
			/// Rejects handles whose Java object is not a Streams$Use before the base constructor
			/// stores them.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "syravo.support.Streams.Use"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference only if one is still held, so repeated disposal
			/// does not delete it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IUseInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Promotes the class's local reference to a global one so that it outlives this
				// JNI frame, then frees the local.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_use_Ljava_io_Closeable_;
#pragma warning disable 0169
			/// <summary>
			/// This name matches the connector string in IUse.Use's Register attribute, which is
			/// how a managed IUse implementation gets its Java use method bound to
			/// n_Use_Ljava_io_Closeable_.
			/// </summary>
			static Delegate GetUse_Ljava_io_Closeable_Handler ()
			{
				if (cb_use_Ljava_io_Closeable_ == null)
					cb_use_Ljava_io_Closeable_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_Use_Ljava_io_Closeable_));
				return cb_use_Ljava_io_Closeable_;
			}

			/// <summary>
			/// Java-to-managed path for use; the incoming handles belong to Java's frame
			/// (DoNotTransfer), and the managed result goes back as a new local reference, with
			/// null becoming a null Java reference.
			/// </summary>
			static IntPtr n_Use_Ljava_io_Closeable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Streams.IUse> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Use (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the use method ID on this object's class; zero until the first
			/// call.
			/// </summary>
			IntPtr id_use_Ljava_io_Closeable_;
			/// <summary>
			/// Because of the generic parameters, the argument and the result are both plain
			/// Java.Lang.Object, so callers cast the result to the R they expect.
			/// </summary>
			public unsafe global::Java.Lang.Object Use (global::Java.Lang.Object p0)
			{
				if (id_use_Ljava_io_Closeable_ == IntPtr.Zero)
					id_use_Ljava_io_Closeable_ = JNIEnv.GetMethodID (class_ref, "use", "(Ljava/io/Closeable;)Ljava/lang/Object;");
				// ToLocalJniHandle makes a fresh local reference for p0, which this method must
				// free after the call.
				IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The returned object's local reference is taken over by the wrapper before the
				// argument reference is freed.
				var __rm = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_use_Ljava_io_Closeable_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __rm;
			}

		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='Streams']/constructor[@name='Streams' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Streams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already bound to this peer, so creating a
			// second one must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing this object's runtime type lets a managed subclass get an instance of its
			// own Java class; SetHandle binds the peer between the start and finish steps, so the
			// object is registered before Java construction completes.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='Streams']/method[@name='closeQuietly' and count(parameter)=1 and parameter[1][@type='java.io.Closeable']]"
		[Register ("closeQuietly", "(Ljava/io/Closeable;)V", "")]
		public static unsafe void CloseQuietly (global::Java.IO.ICloseable closeable)
		{
			// A null closeable is passed to Java as a null reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) closeable) == null ? IntPtr.Zero : ((global::Java.Lang.Object) closeable).Handle);
			const string __id = "closeQuietly.(Ljava/io/Closeable;)V";
			_members.StaticMethods.InvokeVoidMethod (__id, __args);

			// After its Handle is read, nothing else references closeable, so KeepAlive stops the
			// wrapper from being collected, and its reference released, while Java still uses it.
			GC.KeepAlive (closeable);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='Streams']/method[@name='fromJson' and count(parameter)=3 and parameter[1][@type='com.google.gson.Gson'] and parameter[2][@type='okio.Source'] and parameter[3][@type='java.lang.reflect.Type']]"
		[Register ("fromJson", "(Lcom/google/gson/Gson;Lokio/Source;Ljava/lang/reflect/Type;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public static unsafe global::Java.Lang.Object FromJson (global::GoogleGson.Gson gson, global::Square.OkIO.ISource source, global::Java.Lang.Reflect.IType type)
		{
			// Three handles in the order the fromJson signature expects, each becoming a null
			// reference when its argument is null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) gson) == null ? IntPtr.Zero : ((global::Java.Lang.Object) gson).Handle);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) source) == null ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
			__args [2] = new JniArgumentValue (((global::Java.Lang.Object) type) == null ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
			const string __id = "fromJson.(Lcom/google/gson/Gson;Lokio/Source;Ljava/lang/reflect/Type;)Ljava/lang/Object;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The parsed value has the erased type T, so it comes back as Java.Lang.Object and the
			// caller casts it to the type described by type.
			var __r = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);

			// Each argument is kept alive until after the call so its Java reference stays valid
			// for the whole invocation.
			GC.KeepAlive (gson);
			GC.KeepAlive (source);
			GC.KeepAlive (type);
			return __r;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='Streams']/method[@name='toJson' and count(parameter)=3 and parameter[1][@type='com.google.gson.Gson'] and parameter[2][@type='okio.Sink'] and parameter[3][@type='java.lang.Object']]"
		[Register ("toJson", "(Lcom/google/gson/Gson;Lokio/Sink;Ljava/lang/Object;)V", "")]
		public static unsafe void ToJson (global::GoogleGson.Gson gson, global::Square.OkIO.ISink sink, global::Java.Lang.Object data)
		{
			// Arguments follow the toJson signature order: gson, sink, then the object to
			// serialize.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) gson) == null ? IntPtr.Zero : ((global::Java.Lang.Object) gson).Handle);
			__args [1] = new JniArgumentValue (((global::Java.Lang.Object) sink) == null ? IntPtr.Zero : ((global::Java.Lang.Object) sink).Handle);
			__args [2] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
			const string __id = "toJson.(Lcom/google/gson/Gson;Lokio/Sink;Ljava/lang/Object;)V";
			_members.StaticMethods.InvokeVoidMethod (__id, __args);

			// Keeps all three wrappers reachable until the void call has returned.
			GC.KeepAlive (gson);
			GC.KeepAlive (sink);
			GC.KeepAlive (data);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='Streams']/method[@name='toReader' and count(parameter)=1 and parameter[1][@type='okio.Source']]"
		[Register ("toReader", "(Lokio/Source;)Ljava/io/Reader;", "")]
		public static unsafe global::Java.IO.Reader ToReader (global::Square.OkIO.ISource source)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) source) == null ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
			const string __id = "toReader.(Lokio/Source;)Ljava/io/Reader;";
			// Java returns a new Reader over the source; the managed wrapper owns that reference,
			// while source stays owned by the caller.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Java.IO.Reader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);

			GC.KeepAlive (source);
			return __r;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='Streams']/method[@name='toWriter' and count(parameter)=1 and parameter[1][@type='okio.Sink']]"
		[Register ("toWriter", "(Lokio/Sink;)Ljava/io/Writer;", "")]
		public static unsafe global::Java.IO.Writer ToWriter (global::Square.OkIO.ISink sink)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) sink) == null ? IntPtr.Zero : ((global::Java.Lang.Object) sink).Handle);
			const string __id = "toWriter.(Lokio/Sink;)Ljava/io/Writer;";
			// Mirrors ToReader for writing: the wrapper takes ownership of the returned Writer
			// reference, while sink stays owned by the caller.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			var __r = global::Java.Lang.Object.GetObject<global::Java.IO.Writer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);

			GC.KeepAlive (sink);
			return __r;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='Streams']/method[@name='use' and count(parameter)=2 and parameter[1][@type='java.io.Closeable'] and parameter[2][@type='syravo.support.Streams.Use']]"
		[Register ("use", "(Ljava/io/Closeable;Lsyravo/support/Streams$Use;)Ljava/lang/Object;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R","P extends java.io.Closeable"})]
		public static unsafe global::Java.Lang.Object Use (global::Java.Lang.Object closable, global::Syravo.Support.Streams.IUse useFunction)
		{
			// closable is typed as Java.Lang.Object because of P, so its reference is made with
			// ToLocalJniHandle and freed in the finally block even when the call throws.
			IntPtr native_closable = JNIEnv.ToLocalJniHandle (closable);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_closable);
				// If useFunction is a managed IUse implementation, Java's call to its use method
				// reaches it through n_Use_Ljava_io_Closeable_.
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object) useFunction) == null ? IntPtr.Zero : ((global::Java.Lang.Object) useFunction).Handle);
				const string __id = "use.(Ljava/io/Closeable;Lsyravo/support/Streams$Use;)Ljava/lang/Object;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The object Java's use returns, which has the erased type R, is wrapped with
				// ownership of its local reference.
				var __r = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);

				GC.KeepAlive (closable);
				GC.KeepAlive (useFunction);
				return __r;
			} finally {
				JNIEnv.DeleteLocalRef (native_closable);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support']/class[@name='SupportEngineModule_EmailValidatorFactory']"
	[global::Android.Runtime.Register ("syravo/support/SupportEngineModule_EmailValidatorFactory", DoNotGenerateAcw=true)]
	public sealed class SupportEngineModule_EmailValidatorFactory : global::Java.Lang.Object, global::Dagger.Internal.IFactory, global::JavaX.Inject.IProvider {
		/// <summary>
		/// Wraps a Java Dagger factory that also implements javax Provider; the constructor is
		/// internal, so instances come only from Java.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("syravo/support/SupportEngineModule_EmailValidatorFactory", typeof (global::Syravo.Support.SupportEngineModule_EmailValidatorFactory));

		internal new static IntPtr class_ref {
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
		/// Wraps a factory reference handed over from Java.
		/// </summary>
		internal SupportEngineModule_EmailValidatorFactory (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='SupportEngineModule_EmailValidatorFactory']/method[@name='get' and count(parameter)=0]"
		[Register ("get", "()Ljava/lang/Object;", "")]
		public unsafe global::Java.Lang.Object Get ()
		{
			const string __id = "get.()Ljava/lang/Object;";
			try {
				// Calls get() virtually on the Java factory; the provided object has an erased
				// type, so it is returned as Java.Lang.Object for the caller to cast.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support']/class[@name='SupportEngineModule_Proxy']"
	[global::Android.Runtime.Register ("syravo/support/SupportEngineModule_Proxy", DoNotGenerateAcw=true)]
	public sealed class SupportEngineModule_Proxy : global::Java.Lang.Object {
		/// <summary>
		/// Wraps a Java class whose only exposed member is the static NewInstance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("syravo/support/SupportEngineModule_Proxy", typeof (global::Syravo.Support.SupportEngineModule_Proxy));

		internal new static IntPtr class_ref {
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

		internal SupportEngineModule_Proxy (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='SupportEngineModule_Proxy']/method[@name='newInstance' and count(parameter)=0]"
		[Register ("newInstance", "()Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object NewInstance ()
		{
			const string __id = "newInstance.()Ljava/lang/Object;";
			try {
				// A static call with no arguments; the new Java object is wrapped as plain
				// Java.Lang.Object, and the wrapper owns the returned reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support']/class[@name='SupportEngineModule_SupportEngineModelFactory']"
	[global::Android.Runtime.Register ("syravo/support/SupportEngineModule_SupportEngineModelFactory", DoNotGenerateAcw=true)]
	public sealed class SupportEngineModule_SupportEngineModelFactory : global::Java.Lang.Object, global::Dagger.Internal.IFactory, global::JavaX.Inject.IProvider {
		/// <summary>
		/// Another Dagger factory wrapper, with the same shape as the EmailValidator factory.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("syravo/support/SupportEngineModule_SupportEngineModelFactory", typeof (global::Syravo.Support.SupportEngineModule_SupportEngineModelFactory));

		internal new static IntPtr class_ref {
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

		internal SupportEngineModule_SupportEngineModelFactory (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='SupportEngineModule_SupportEngineModelFactory']/method[@name='get' and count(parameter)=0]"
		[Register ("get", "()Ljava/lang/Object;", "")]
		public unsafe global::Java.Lang.Object Get ()
		{
			const string __id = "get.()Ljava/lang/Object;";
			try {
				// Gets the provided object from Java through a virtual call and returns it
				// untyped, with the wrapper owning its reference.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support']/class[@name='SupportSdkModule_Proxy']"
	[global::Android.Runtime.Register ("syravo/support/SupportSdkModule_Proxy", DoNotGenerateAcw=true)]
	public sealed class SupportSdkModule_Proxy : global::Java.Lang.Object {
		/// <summary>
		/// Wraps a Java class that exposes only a static NewInstance, like
		/// SupportEngineModule_Proxy.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("syravo/support/SupportSdkModule_Proxy", typeof (global::Syravo.Support.SupportSdkModule_Proxy));

		internal new static IntPtr class_ref {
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

		internal SupportSdkModule_Proxy (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support']/class[@name='SupportSdkModule_Proxy']/method[@name='newInstance' and count(parameter)=0]"
		[Register ("newInstance", "()Ljava/lang/Object;", "")]
		public static unsafe global::Java.Lang.Object NewInstance ()
		{
			const string __id = "newInstance.()Ljava/lang/Object;";
			try {
				// Creates the object on the Java side and returns it as Java.Lang.Object, and the
				// wrapper takes over the returned local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
