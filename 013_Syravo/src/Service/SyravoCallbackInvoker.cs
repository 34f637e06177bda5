/*
 * Concrete SyravoCallback that wraps Java objects whose onError and onSuccess are written in Java,
 * forwarding both calls back into Java.
 */
using System;
using Android.Runtime;
using Android.Util;
using Java.Interop;

namespace Syravo.Service
{
    [global::Android.Runtime.Register ("com/syravo/service/SyravoCallback", DoNotGenerateAcw=true)]
	internal class SyravoCallbackInvoker : SyravoCallback {

		/// <summary>
		/// Only wraps an existing reference. This class has no constructor that creates a Java
		/// object.
		/// </summary>
		public SyravoCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("onError", "(Lcom/syravo/service/ErrorResponse;)V", "GetOnError_Lcom_syravo_service_ErrorResponse_Handler")]
		public override unsafe void OnError (global::Syravo.Service.IErrorResponse p0)
		{
			const string __id = "onError.(Lcom/syravo/service/ErrorResponse;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// InvokeAbstractVoidMethod always makes a virtual JNI call, so the wrapped object's
			// own Java implementation runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			GC.KeepAlive (p0);
		}

		[global::Android.Runtime.Register ("onSuccess", "(Ljava/lang/Object;)V", "GetOnSuccess_Ljava_lang_Object_Handler")]
		public override unsafe void OnSuccess (global::Java.Lang.Object p0)
		{
			const string __id = "onSuccess.(Ljava/lang/Object;)V";
			// A fresh local reference is made for the argument and freed in finally, even if the
			// Java call throws.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Uses the same Java class name as SyravoCallback, paired with this invoker as the managed
		/// type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/syravo/service/SyravoCallback", typeof (SyravoCallbackInvoker));
	}
}
