/*
 * Wraps a Java location-request class so C# code can start a current-location request, ask whether
 * it is still running and cancel it, with every call forwarded through JNI by "name.signature" id
 * via one shared peer-members table. RequestCurrentLocation passes the handles of the context, key
 * and listener, plus optional timeout and max-age longs, to a Java static method and wraps the
 * Java object it returns. Results come back through ILocationRequestListener. Java calls into the
 * static n_ callbacks, which find the managed peer and call OnResult or OnError. The invoker
 * forwards managed calls the other way, and the implementor turns callbacks into EventHandler
 * calls carrying ErrorEventArgs or ResultEventArgs.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Location {
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/location/LocationRequest", DoNotGenerateAcw=true)]
	public partial class LocationRequest : global::Java.Lang.Object {
		
		/// <summary>
		/// Maps the JNI class name to this managed type and caches method and field lookups by the
		/// id strings used below; every outer-class member reaches Java through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/location/LocationRequest", typeof (global::Selnora.Meridian.Location.LocationRequest));

		/// <summary>
		/// Raw JNI handle of the Java class; `new` hides the inherited member so code naming this
		/// type gets this class's handle rather than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this class's member table, so calls made through the
		/// base use this class's lookups.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java handle and managed type to the
		/// base class, which uses them when choosing how to dispatch virtual calls on this type and
		/// its subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over the
		/// reference (TransferLocalRef) or leaves it with the caller (DoNotTransfer). It is
		/// protected, so other code gets instances through GetObject, as RequestCurrentLocation
		/// does.
		/// </summary>
		protected LocationRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the isRunning callback, built once on first request and then reused;
		/// the Register attribute on IsRunning names GetIsRunningHandler so Java can reach a
		/// managed override.
		/// </summary>
		static Delegate cb_isRunning;
		static Delegate GetIsRunningHandler ()
		{
			if (cb_isRunning == null)
				cb_isRunning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsRunning);
			return cb_isRunning;
		}

		/// <summary>
		/// Entry point from Java: it looks up the managed peer for native__this without taking the
		/// reference (Java still owns it for the call) and reads the virtual property, so a C#
		/// override supplies the answer.
		/// </summary>
		static bool n_IsRunning (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsRunning;
		}

		public virtual unsafe bool IsRunning {
			[Register ("isRunning", "()Z", "GetIsRunningHandler")]
			get {
				// Signature "()Z" means no arguments and a Java boolean result; the id must match
				// the Java method exactly or the lookup fails.
				const string __id = "isRunning.()Z";
			
				// Null argument pointer because the method takes no parameters; a virtual call
				// lets a Java subclass's isRunning run.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Same lazy delegate caching as cb_isRunning, for the cancel callback named in Cancel's
		/// Register attribute.
		/// </summary>
		static Delegate cb_cancel;
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Cancel);
			return cb_cancel;
		}

		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the existing managed peer without taking ownership and calls the virtual
			// Cancel, so a managed override runs when Java calls cancel.
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Cancel ();
		}

		[Register ("cancel", "()V", "GetCancelHandler")]
		public virtual unsafe void Cancel ()
		{
			// "()V" is a no-argument, void Java method.
			const string __id = "cancel.()V";
		
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='LocationRequest']/method[@name='requestCurrentLocation' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.arubanetworks.meridian.editor.EditorKey'] and parameter[3][@type='com.arubanetworks.meridian.location.LocationRequest.LocationRequestListener']]"
		[Register ("requestCurrentLocation", "(Landroid/content/Context;Lcom/arubanetworks/meridian/editor/EditorKey;Lcom/arubanetworks/meridian/location/LocationRequest$LocationRequestListener;)Lcom/arubanetworks/meridian/location/LocationRequest;", "")]
		public unsafe static global::Selnora.Meridian.Location.LocationRequest RequestCurrentLocation (global::Android.Content.Context context, global::Selnora.Meridian.Editor.EditorKey appKey, global::Selnora.Meridian.Location.LocationRequest.ILocationRequestListener responseListener)
		{
			// The three overloads differ only in their trailing "J" (long) parameters; each id
			// must name its exact Java overload.
			const string __id = "requestCurrentLocation.(Landroid/content/Context;Lcom/arubanetworks/meridian/editor/EditorKey;Lcom/arubanetworks/meridian/location/LocationRequest$LocationRequestListener;)Lcom/arubanetworks/meridian/location/LocationRequest;";
			try {
				// Argument block lives on the stack and is gone when the method returns, so
				// nothing needs freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument becomes IntPtr.Zero, which Java receives as null. The casts to
				// Java.Lang.Object reach Handle; a listener that implements the interface without
				// deriving from Java.Lang.Object makes the cast throw InvalidCastException.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((appKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appKey).Handle);
				__args [2] = new JniArgumentValue ((responseListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) responseListener).Handle);
				// Static call; the result is a JNI local reference to the returned Java object.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef makes the wrapper take over and release the local reference; a
				// zero handle from Java comes back as null.
				return global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the three wrappers reachable until the Java call has returned, so none can
				// be collected and release a handle that Java is still reading from __args.
				GC.KeepAlive (context);
				GC.KeepAlive (appKey);
				GC.KeepAlive (responseListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='LocationRequest']/method[@name='requestCurrentLocation' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.arubanetworks.meridian.editor.EditorKey'] and parameter[3][@type='com.arubanetworks.meridian.location.LocationRequest.LocationRequestListener'] and parameter[4][@type='long']]"
		[Register ("requestCurrentLocation", "(Landroid/content/Context;Lcom/arubanetworks/meridian/editor/EditorKey;Lcom/arubanetworks/meridian/location/LocationRequest$LocationRequestListener;J)Lcom/arubanetworks/meridian/location/LocationRequest;", "")]
		public unsafe static global::Selnora.Meridian.Location.LocationRequest RequestCurrentLocation (global::Android.Content.Context context, global::Selnora.Meridian.Editor.EditorKey appKey, global::Selnora.Meridian.Location.LocationRequest.ILocationRequestListener responseListener, long timeOutInMilliseconds)
		{
			const string __id = "requestCurrentLocation.(Landroid/content/Context;Lcom/arubanetworks/meridian/editor/EditorKey;Lcom/arubanetworks/meridian/location/LocationRequest$LocationRequestListener;J)Lcom/arubanetworks/meridian/location/LocationRequest;";
			try {
				// Four slots: the three object handles and the timeout.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((appKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appKey).Handle);
				__args [2] = new JniArgumentValue ((responseListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) responseListener).Handle);
				// Passed as a JNI long, matching the "J" in the signature.
				__args [3] = new JniArgumentValue (timeOutInMilliseconds);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (appKey);
				GC.KeepAlive (responseListener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='LocationRequest']/method[@name='requestCurrentLocation' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.arubanetworks.meridian.editor.EditorKey'] and parameter[3][@type='com.arubanetworks.meridian.location.LocationRequest.LocationRequestListener'] and parameter[4][@type='long'] and parameter[5][@type='long']]"
		[Register ("requestCurrentLocation", "(Landroid/content/Context;Lcom/arubanetworks/meridian/editor/EditorKey;Lcom/arubanetworks/meridian/location/LocationRequest$LocationRequestListener;JJ)Lcom/arubanetworks/meridian/location/LocationRequest;", "")]
		public unsafe static global::Selnora.Meridian.Location.LocationRequest RequestCurrentLocation (global::Android.Content.Context context, global::Selnora.Meridian.Editor.EditorKey appKey, global::Selnora.Meridian.Location.LocationRequest.ILocationRequestListener responseListener, long timeOutInMilliseconds, long maxAgeInMilliseconds)
		{
			const string __id = "requestCurrentLocation.(Landroid/content/Context;Lcom/arubanetworks/meridian/editor/EditorKey;Lcom/arubanetworks/meridian/location/LocationRequest$LocationRequestListener;JJ)Lcom/arubanetworks/meridian/location/LocationRequest;";
			try {
				// Five slots: the three object handles, the timeout and the max age, in the Java
				// parameter order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((appKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appKey).Handle);
				__args [2] = new JniArgumentValue ((responseListener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) responseListener).Handle);
				__args [3] = new JniArgumentValue (timeOutInMilliseconds);
				// Second long, matching the second "J"; swapping the two arguments would go
				// unnoticed, since both are longs.
				__args [4] = new JniArgumentValue (maxAgeInMilliseconds);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (appKey);
				GC.KeepAlive (responseListener);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='LocationRequest.ErrorType']"
		[global::Android.Runtime.Register ("com/arubanetworks/meridian/location/LocationRequest$ErrorType", DoNotGenerateAcw=true)]
		public sealed partial class ErrorType : global::Java.Lang.Enum {

			/// <summary>
			/// Nested enum with its own member table; "$" in the JNI name marks a Java nested
			/// class.
			/// </summary>
			private static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/location/LocationRequest$ErrorType", typeof (global::Selnora.Meridian.Location.LocationRequest.ErrorType));

			[Register ("BAD_APP_KEY")]
			public static global::Selnora.Meridian.Location.LocationRequest.ErrorType BadAppKey {
				get {
					const string __id = "BAD_APP_KEY.Lcom/arubanetworks/meridian/location/LocationRequest$ErrorType;";
					// Reads the Java static field on every access, with no managed caching, and
					// wraps the constant it returns.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationRequest.ErrorType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("BLUETOOTH_REQUEST")]
			public static global::Selnora.Meridian.Location.LocationRequest.ErrorType BluetoothRequest {
				get {
					const string __id = "BLUETOOTH_REQUEST.Lcom/arubanetworks/meridian/location/LocationRequest$ErrorType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationRequest.ErrorType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("CANCELED")]
			public static global::Selnora.Meridian.Location.LocationRequest.ErrorType Canceled {
				get {
					const string __id = "CANCELED.Lcom/arubanetworks/meridian/location/LocationRequest$ErrorType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationRequest.ErrorType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("GPS_REQUEST")]
			public static global::Selnora.Meridian.Location.LocationRequest.ErrorType GpsRequest {
				get {
					const string __id = "GPS_REQUEST.Lcom/arubanetworks/meridian/location/LocationRequest$ErrorType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationRequest.ErrorType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("TIME_OUT")]
			public static global::Selnora.Meridian.Location.LocationRequest.ErrorType TimeOut {
				get {
					const string __id = "TIME_OUT.Lcom/arubanetworks/meridian/location/LocationRequest$ErrorType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationRequest.ErrorType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("WIFI_REQUEST")]
			public static global::Selnora.Meridian.Location.LocationRequest.ErrorType WifiRequest {
				get {
					const string __id = "WIFI_REQUEST.Lcom/arubanetworks/meridian/location/LocationRequest$ErrorType;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationRequest.ErrorType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Handle of the nested enum's own Java class, not the outer class's.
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
			/// Internal, so code outside this assembly gets ErrorType instances only from these
			/// properties, ValueOf or Values.
			/// </summary>
			internal ErrorType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='LocationRequest.ErrorType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/arubanetworks/meridian/location/LocationRequest$ErrorType;", "")]
			public static unsafe global::Selnora.Meridian.Location.LocationRequest.ErrorType ValueOf (string name)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/arubanetworks/meridian/location/LocationRequest$ErrorType;";
				// Builds a Java string local reference; the finally below deletes it whether the
				// call returns or throws. Java's Enum.valueOf throws IllegalArgumentException for
				// a name that matches no constant.
				var native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationRequest.ErrorType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the string's local reference so repeated calls don't fill the JNI
					// local reference table.
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='LocationRequest.ErrorType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/arubanetworks/meridian/location/LocationRequest$ErrorType;", "")]
			public static unsafe global::Selnora.Meridian.Location.LocationRequest.ErrorType[] Values ()
			{
				const string __id = "values.()[Lcom/arubanetworks/meridian/location/LocationRequest$ErrorType;";
				// No arguments; the result is a local reference to a Java array of the constants.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the Java array into a managed array of ErrorType wrappers and takes
				// ownership of the array's local reference.
				return (global::Selnora.Meridian.Location.LocationRequest.ErrorType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Selnora.Meridian.Location.LocationRequest.ErrorType));
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.arubanetworks.meridian.location']/interface[@name='LocationRequest.LocationRequestListener']"
		[Register ("com/arubanetworks/meridian/location/LocationRequest$LocationRequestListener", "", "Selnora.Meridian.Location.LocationRequest/ILocationRequestListenerInvoker")]
		public partial interface ILocationRequestListener : IJavaObject, IJavaPeerable {

			/// <summary>
			/// Links onError to a handler getter on the invoker class, which builds the callback
			/// Java uses to reach a C# implementation.
			/// </summary>
			[Register ("onError", "(Lcom/arubanetworks/meridian/location/LocationRequest$ErrorType;)V", "GetOnError_Lcom_arubanetworks_meridian_location_LocationRequest_ErrorType_Handler:Selnora.Meridian.Location.LocationRequest/ILocationRequestListenerInvoker, Selnora.Meridian")]
			void OnError (global::Selnora.Meridian.Location.LocationRequest.ErrorType p0);

			/// <summary>
			/// Same linkage for onResult, whose MeridianLocation argument is wrapped on the managed
			/// side before OnResult runs.
			/// </summary>
			[Register ("onResult", "(Lcom/arubanetworks/meridian/location/MeridianLocation;)V", "GetOnResult_Lcom_arubanetworks_meridian_location_MeridianLocation_Handler:Selnora.Meridian.Location.LocationRequest/ILocationRequestListenerInvoker, Selnora.Meridian")]
			void OnResult (global::Selnora.Meridian.Location.MeridianLocation p0);

		}

		[global::Android.Runtime.Register ("com/arubanetworks/meridian/location/LocationRequest$LocationRequestListener", DoNotGenerateAcw=true)]
		internal partial class ILocationRequestListenerInvoker : global::Java.Lang.Object, global::Selnora.Meridian.Location.LocationRequest.ILocationRequestListener {
			/// <summary>
			/// Member table for the listener interface's Java type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/location/LocationRequest$LocationRequestListener", typeof (global::Selnora.Meridian.Location.LocationRequest.ILocationRequestListenerInvoker));
			/// <summary>
			/// Handle of the interface type, used only by Validate; differs from the instance field
			/// class_ref, which holds the wrapped object's concrete class.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the concrete class of the wrapped object rather than the interface type.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete Java class; the method ids below
			/// are looked up on it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Finds or creates the managed wrapper for a Java listener handle, letting transfer
			/// decide ownership of the reference.
			/// </summary>
			public static global::Selnora.Meridian.Location.LocationRequest.ILocationRequestListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationRequest.ILocationRequestListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, before the wrapper takes the handle, so an
			/// object that does not implement the Java interface is rejected first.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.arubanetworks.meridian.location.LocationRequest.LocationRequestListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference once; zeroing it keeps a second Dispose from
			/// deleting it again before the base cleanup runs.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ILocationRequestListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, valid only for the current JNI call
				// frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Promoted to a global reference so the class handle outlives this call and can be
				// used by later OnError and OnResult calls.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Delegate for Java-to-managed onError calls, created on first request and reused
			/// after.
			/// </summary>
			static Delegate cb_onError_Lcom_arubanetworks_meridian_location_LocationRequest_ErrorType_;
#pragma warning disable 0169
			static Delegate GetOnError_Lcom_arubanetworks_meridian_location_LocationRequest_ErrorType_Handler ()
			{
				if (cb_onError_Lcom_arubanetworks_meridian_location_LocationRequest_ErrorType_ == null)
					cb_onError_Lcom_arubanetworks_meridian_location_LocationRequest_ErrorType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnError_Lcom_arubanetworks_meridian_location_LocationRequest_ErrorType_);
				return cb_onError_Lcom_arubanetworks_meridian_location_LocationRequest_ErrorType_;
			}

			/// <summary>
			/// Called from Java: wraps both the listener and the error constant without taking
			/// their references, then dispatches to the managed implementation.
			/// </summary>
			static void n_OnError_Lcom_arubanetworks_meridian_location_LocationRequest_ErrorType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationRequest.ILocationRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Selnora.Meridian.Location.LocationRequest.ErrorType p0 = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationRequest.ErrorType> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnError (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method id cached per invoker after its first OnError call; it is looked up on the
			/// concrete class in class_ref.
			/// </summary>
			IntPtr id_onError_Lcom_arubanetworks_meridian_location_LocationRequest_ErrorType_;
			public unsafe void OnError (global::Selnora.Meridian.Location.LocationRequest.ErrorType p0)
			{
				if (id_onError_Lcom_arubanetworks_meridian_location_LocationRequest_ErrorType_ == IntPtr.Zero)
					id_onError_Lcom_arubanetworks_meridian_location_LocationRequest_ErrorType_ = JNIEnv.GetMethodID (class_ref, "onError", "(Lcom/arubanetworks/meridian/location/LocationRequest$ErrorType;)V");
				JValue* __args = stackalloc JValue [1];
				// A null error becomes a Java null.
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Non-static call on the wrapped Java listener object.
				JNIEnv.CallVoidMethod  (Handle, id_onError_Lcom_arubanetworks_meridian_location_LocationRequest_ErrorType_, __args);
			}

			/// <summary>
			/// Delegate for Java-to-managed onResult calls, built lazily like the onError one.
			/// </summary>
			static Delegate cb_onResult_Lcom_arubanetworks_meridian_location_MeridianLocation_;
#pragma warning disable 0169
			static Delegate GetOnResult_Lcom_arubanetworks_meridian_location_MeridianLocation_Handler ()
			{
				if (cb_onResult_Lcom_arubanetworks_meridian_location_MeridianLocation_ == null)
					cb_onResult_Lcom_arubanetworks_meridian_location_MeridianLocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnResult_Lcom_arubanetworks_meridian_location_MeridianLocation_);
				return cb_onResult_Lcom_arubanetworks_meridian_location_MeridianLocation_;
			}

			/// <summary>
			/// Wraps the listener and the location without taking their references, then calls the
			/// managed OnResult.
			/// </summary>
			static void n_OnResult_Lcom_arubanetworks_meridian_location_MeridianLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationRequest.ILocationRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Selnora.Meridian.Location.MeridianLocation p0 = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnResult (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the onResult method id, filled on first use.
			/// </summary>
			IntPtr id_onResult_Lcom_arubanetworks_meridian_location_MeridianLocation_;
			public unsafe void OnResult (global::Selnora.Meridian.Location.MeridianLocation p0)
			{
				if (id_onResult_Lcom_arubanetworks_meridian_location_MeridianLocation_ == IntPtr.Zero)
					id_onResult_Lcom_arubanetworks_meridian_location_MeridianLocation_ = JNIEnv.GetMethodID (class_ref, "onResult", "(Lcom/arubanetworks/meridian/location/MeridianLocation;)V");
				JValue* __args = stackalloc JValue [1];
				// A null location becomes a Java null.
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onResult_Lcom_arubanetworks_meridian_location_MeridianLocation_, __args);
			}

		}

		/* event args */
		public partial class ErrorEventArgs : global::System.EventArgs {
			/// <summary>
			/// Carries the error constant passed to OnError into an OnErrorHandler call.
			/// </summary>
			public ErrorEventArgs (global::Selnora.Meridian.Location.LocationRequest.ErrorType p0)
			{
				this.p0 = p0;
			}
			global::Selnora.Meridian.Location.LocationRequest.ErrorType p0;
			public global::Selnora.Meridian.Location.LocationRequest.ErrorType P0 {
				get { return p0; }
			}
		}
		public partial class ResultEventArgs : global::System.EventArgs {
			/// <summary>
			/// Carries the location passed to OnResult into an OnResultHandler call.
			/// </summary>
			public ResultEventArgs (global::Selnora.Meridian.Location.MeridianLocation p0)
			{
				this.p0 = p0;
			}
			global::Selnora.Meridian.Location.MeridianLocation p0;
			public global::Selnora.Meridian.Location.MeridianLocation P0 {
				get { return p0; }
			}
		}

		[global::Android.Runtime.Register ("mono/com/arubanetworks/meridian/location/LocationRequest_LocationRequestListenerImplementor")]
		internal sealed partial class ILocationRequestListenerImplementor : global::Java.Lang.Object, IJavaObject, IJavaPeerable, global::Selnora.Meridian.Location.LocationRequest.ILocationRequestListener {

			/// <summary>
			/// Passed as the sender argument to every handler call, so subscribers see this object
			/// rather than the implementor.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java implementor object in two steps around the base constructor, so
			/// this wrapper owns the handle before the Java no-argument constructor finishes.
			/// </summary>
			public ILocationRequestListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/arubanetworks/meridian/location/LocationRequest_LocationRequestListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}


			/// <summary>
			/// Public delegate field; OnError reads it into a local before the null check, so a
			/// handler removed between check and call can't cause a NullReferenceException.
			/// </summary>
			public global::System.EventHandler<global::Selnora.Meridian.Location.LocationRequest.ErrorEventArgs> OnErrorHandler;
			/// <summary>
			/// With no handler attached, the error is silently dropped.
			/// </summary>
			public void OnError (global::Selnora.Meridian.Location.LocationRequest.ErrorType p0)
			{
				var __h = OnErrorHandler;
				if (__h != null)
					__h (sender, new global::Selnora.Meridian.Location.LocationRequest.ErrorEventArgs (p0));
			}

			public global::System.EventHandler<global::Selnora.Meridian.Location.LocationRequest.ResultEventArgs> OnResultHandler;
			/// <summary>
			/// A result is dropped the same way when OnResultHandler is null.
			/// </summary>
			public void OnResult (global::Selnora.Meridian.Location.MeridianLocation p0)
			{
				var __h = OnResultHandler;
				if (__h != null)
					__h (sender, new global::Selnora.Meridian.Location.LocationRequest.ResultEventArgs (p0));
			}

			/// <summary>
			/// True only when both handlers are null; with only OnResultHandler set it returns
			/// false.
			/// </summary>
			internal static bool __IsEmpty (global::Selnora.Meridian.Location.LocationRequest.ILocationRequestListenerImplementor value)
			{
				return value.OnErrorHandler == null && value.OnResultHandler == null;
			}
		}

		// The following are fields from: com.arubanetworks.meridian.location.LocationRequest
		[Register ("DEFAULT_MAX_AGE")]
		public const long DefaultMaxAge = (long) 30000;

		/// <summary>
		/// These are compile-time constants, so their values are copied into calling assemblies at
		/// build time; a change on the Java side has to be made here too.
		/// </summary>
		[Register ("DEFAULT_TIME_OUT")]
		public const long DefaultTimeOut = (long) 5000;
	}
}
