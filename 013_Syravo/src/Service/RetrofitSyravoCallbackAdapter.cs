/*
 * Wraps a Java class that implements Retrofit's Callback and is built from a SyravoCallback,
 * optionally with a RequestExtractor. The constructors ask the Java runtime to create the matching
 * Java object through the shared _members table. OnResponse and OnFailure forward calls into Java
 * by their JNI signatures. When Java calls those methods on a managed subclass, the static n_
 * handlers named in each Register attribute wrap the raw handles and call the virtual override.
 * The nested invoker lets a Java object implementing RequestExtractor be used as the managed
 * IRequestExtractor interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Service
{
    [Register ("com/syravo/service/RetrofitSyravoCallbackAdapter", DoNotGenerateAcw=true)]
    [global::Java.Interop.JavaTypeParametersAttribute (new string[] { "E", "F" })]
    public class RetrofitSyravoCallbackAdapter : global::Java.Lang.Object, global::Square.Retrofit2.ICallback {

            // Reads the Java static field DEFAULT_EXTRACTOR afresh on every access.
            // TransferLocalRef hands the returned local reference to the wrapper, so the getter
            // leaves no reference behind.
            [global::Android.Runtime.Register("DEFAULT_EXTRACTOR")]
		protected static global::Syravo.Service.RetrofitSyravoCallbackAdapter.IRequestExtractor DefaultExtractor {
			get {
				return global::Java.Lang.Object.GetObject<global::Syravo.Service.RetrofitSyravoCallbackAdapter.IRequestExtractor> (_members.StaticFields.GetObjectValue ("DEFAULT_EXTRACTOR.Lcom/syravo/service/RetrofitSyravoCallbackAdapter$RequestExtractor;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// JNI class handle for this Java class, resolved through _members. The nested invoker
		// declares its own class_ref field, which hides this one inside that class.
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
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		// Used by the runtime to wrap an existing Java object without creating a new one. The
		// transfer value says whether the wrapper takes over the given reference.
		protected RetrofitSyravoCallbackAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/syravo/service/SyravoCallback;)V", "")]
		public unsafe RetrofitSyravoCallbackAdapter (global::Syravo.Service.SyravoCallback callback)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this wrapper, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null callback reaches Java as a null reference rather than being rejected here.
			// The cast cannot fail because SyravoCallback derives from Java.Lang.Object.
			__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			// Creation is split so that SetHandle can bind the new Java object to this wrapper
			// between allocation and the Java constructor call. GetType passes the runtime type,
			// so a managed subclass gets its own Java class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syravo/service/SyravoCallback;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/syravo/service/SyravoCallback;)V", this, __args);
			// Keeps the callback wrapper reachable until Java has used its handle, so a collection
			// cannot release the reference during the call.
			GC.KeepAlive (callback);
		}

		[Register (".ctor", "(Lcom/syravo/service/SyravoCallback;Lcom/syravo/service/RetrofitSyravoCallbackAdapter$RequestExtractor;)V", "")]
		public unsafe RetrofitSyravoCallbackAdapter (global::Syravo.Service.SyravoCallback callback, global::Syravo.Service.RetrofitSyravoCallbackAdapter.IRequestExtractor extractor)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			// The extractor must be a Java.Lang.Object, such as a managed subclass or the invoker
			// below. Any other IRequestExtractor implementation makes this cast throw
			// InvalidCastException.
			__args [1] = new JniArgumentValue ((extractor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extractor).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/syravo/service/SyravoCallback;Lcom/syravo/service/RetrofitSyravoCallbackAdapter$RequestExtractor;)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/syravo/service/SyravoCallback;Lcom/syravo/service/RetrofitSyravoCallbackAdapter$RequestExtractor;)V", this, __args);
			GC.KeepAlive (callback);
			GC.KeepAlive (extractor);
		}

		// Delegate handed to JNI for onFailure, created on first request and then reused.
		static Delegate cb_onFailure_Lretrofit2_Call_Ljava_lang_Throwable_;
#pragma warning disable 0169
		// The Register attribute on OnFailure names this method, which is how the runtime finds
		// the native entry point.
		static Delegate GetOnFailure_Lretrofit2_Call_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onFailure_Lretrofit2_Call_Ljava_lang_Throwable_ == null)
				cb_onFailure_Lretrofit2_Call_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnFailure_Lretrofit2_Call_Ljava_lang_Throwable_);
			return cb_onFailure_Lretrofit2_Call_Ljava_lang_Throwable_;
		}

		// Runs when Java calls onFailure on a managed subclass. DoNotTransfer is used because JNI
		// still owns these local references. The call goes through the virtual OnFailure, so the
		// override runs.
		static void n_OnFailure_Lretrofit2_Call_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_call, IntPtr native_t)
		{
			global::Syravo.Service.RetrofitSyravoCallbackAdapter __this = global::Java.Lang.Object.GetObject<global::Syravo.Service.RetrofitSyravoCallbackAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Square.Retrofit2.ICall call = global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICall> (native_call, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable t = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_t, JniHandleOwnership.DoNotTransfer);
			__this.OnFailure (call, t);
		}
#pragma warning restore 0169

		[Register ("onFailure", "(Lretrofit2/Call;Ljava/lang/Throwable;)V", "GetOnFailure_Lretrofit2_Call_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void OnFailure (global::Square.Retrofit2.ICall call, global::Java.Lang.Throwable t)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
			__args [1] = new JniArgumentValue ((t == null) ? IntPtr.Zero : ((global::Java.Lang.Object) t).Handle);

			// When this is a managed subclass, InvokeVirtualVoidMethod makes a non-virtual JNI
			// call. That way, base.OnFailure called from an override reaches the Java code instead
			// of looping back into the override.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onFailure.(Lretrofit2/Call;Ljava/lang/Throwable;)V", this, __args);
			GC.KeepAlive (call);
			GC.KeepAlive (t);
		}

		// Delegate for onResponse, lazily created in the same way as the onFailure one.
		static Delegate cb_onResponse_Lretrofit2_Call_Lretrofit2_Response_;
#pragma warning disable 0169
		static Delegate GetOnResponse_Lretrofit2_Call_Lretrofit2_Response_Handler ()
		{
			if (cb_onResponse_Lretrofit2_Call_Lretrofit2_Response_ == null)
				cb_onResponse_Lretrofit2_Call_Lretrofit2_Response_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnResponse_Lretrofit2_Call_Lretrofit2_Response_);
			return cb_onResponse_Lretrofit2_Call_Lretrofit2_Response_;
		}

		// Same route as the onFailure handler. The Response wrapper is built without taking
		// ownership of its local reference.
		static void n_OnResponse_Lretrofit2_Call_Lretrofit2_Response_ (IntPtr jnienv, IntPtr native__this, IntPtr native_call, IntPtr native_response)
		{
			global::Syravo.Service.RetrofitSyravoCallbackAdapter __this = global::Java.Lang.Object.GetObject<global::Syravo.Service.RetrofitSyravoCallbackAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Square.Retrofit2.ICall call = global::Java.Lang.Object.GetObject<global::Square.Retrofit2.ICall> (native_call, JniHandleOwnership.DoNotTransfer);
			global::Square.Retrofit2.Response response = global::Java.Lang.Object.GetObject<global::Square.Retrofit2.Response> (native_response, JniHandleOwnership.DoNotTransfer);
			__this.OnResponse (call, response);
		}
#pragma warning restore 0169

		[Register ("onResponse", "(Lretrofit2/Call;Lretrofit2/Response;)V", "GetOnResponse_Lretrofit2_Call_Lretrofit2_Response_Handler")]
		public virtual unsafe void OnResponse (global::Square.Retrofit2.ICall call, global::Square.Retrofit2.Response response)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((call == null) ? IntPtr.Zero : ((global::Java.Lang.Object) call).Handle);
			__args [1] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);

			// Uses the same virtual or non-virtual dispatch rule as OnFailure, so an override can
			// call base.OnResponse to run the Java implementation.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onResponse.(Lretrofit2/Call;Lretrofit2/Response;)V", this, __args);
			GC.KeepAlive (call);
			GC.KeepAlive (response);
		}

		// Every property and call above resolves through this table, so the class-name string must
		// match the Java class exactly.
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravo/service/RetrofitSyravoCallbackAdapter", typeof (RetrofitSyravoCallbackAdapter));

		// Wraps a Java object that implements RequestExtractor when that object must appear in
		// managed code as IRequestExtractor. The interface's Register attribute names this class
		// as its invoker.
		[global::Android.Runtime.Register ("com/syravo/service/RetrofitSyravoCallbackAdapter$RequestExtractor", DoNotGenerateAcw=true)]
		internal class IRequestExtractorInvoker : global::Java.Lang.Object, global::Syravo.Service.RetrofitSyravoCallbackAdapter.IRequestExtractor {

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

			/// <summary>
			/// Global reference to the wrapped object's concrete class. Extract looks up its method
			/// ID against this class, and ThresholdClass returns it.
			/// </summary>
			IntPtr class_ref;

			public static global::Syravo.Service.RetrofitSyravoCallbackAdapter.IRequestExtractor GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Syravo.Service.RetrofitSyravoCallbackAdapter.IRequestExtractor> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle of the wrong Java type throws
			/// InvalidCastException before the wrapper takes it over.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.syravo.service.RetrofitSyravoCallbackAdapter.RequestExtractor"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference before base disposal. Zeroing the field makes a
			/// second Dispose skip the delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IRequestExtractorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which would die when the current JNI
				// frame returns. It is promoted to a global reference, and the local one is freed
				// at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate for extract, created on first request and reused.
			/// </summary>
			static Delegate cb_extract_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetExtract_Ljava_lang_Object_Handler ()
			{
				if (cb_extract_Ljava_lang_Object_ == null)
					cb_extract_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Extract_Ljava_lang_Object_);
				return cb_extract_Ljava_lang_Object_;
			}

			/// <summary>
			/// Runs when Java calls extract on a managed IRequestExtractor. The managed result is
			/// turned into a new local reference, which JNI takes as the method's return value.
			/// </summary>
			static IntPtr n_Extract_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Syravo.Service.RetrofitSyravoCallbackAdapter.IRequestExtractor __this = global::Java.Lang.Object.GetObject<global::Syravo.Service.RetrofitSyravoCallbackAdapter.IRequestExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Extract (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// The method ID is cached per instance on the first Extract call and looked up on this
			/// object's own class.
			/// </summary>
			IntPtr id_extract_Ljava_lang_Object_;
			public unsafe global::Java.Lang.Object Extract (global::Java.Lang.Object p0)
			{
				if (id_extract_Ljava_lang_Object_ == IntPtr.Zero)
					id_extract_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "extract", "(Ljava/lang/Object;)Ljava/lang/Object;");
				// The argument gets its own local reference for the call, which is freed
				// afterwards. TransferLocalRef gives the result's local reference to the returned
				// wrapper.
				IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
				global::Java.Lang.Object __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_extract_Ljava_lang_Object_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravo/service/RetrofitSyravoCallbackAdapter$RequestExtractor", typeof (IRequestExtractorInvoker));
		}

		// Extract takes and returns plain Java.Lang.Object because the E and F type parameters are
		// erased in the JNI signature, so callers must cast the result.
		[global::Android.Runtime.Register ("com/syravo/service/RetrofitSyravoCallbackAdapter$RequestExtractor", "", "Syravo.Service.RetrofitSyravoCallbackAdapter/IRequestExtractorInvoker")]
		[Java.Interop.JavaTypeParametersAttribute (new string[] { "E", "F" })]
		public interface IRequestExtractor : IJavaObject, IDisposable, IJavaPeerable
					{
						[global::Android.Runtime.Register ("extract", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetExtract_Ljava_lang_Object_Handler:Syravo.Service.RetrofitSyravoCallbackAdapter/IRequestExtractorInvoker, Syravo.Common")]
						global::Java.Lang.Object Extract (global::Java.Lang.Object p0);
					}

	}
}
