/*
 * Wraps a Java location manager class and its nested listener interface so .NET code can use them
 * through JNI. Managed members pass calls on to the Java methods by looking them up as
 * "name.signature" strings in the shared static _members table. The static n_* callbacks go the
 * other way: Java calls on a managed subclass or managed listener reach the managed overrides
 * through them, and each is found by the handler-getter name in a Register attribute. A Java
 * listener is wrapped in an invoker that caches its class and method IDs. A managed listener can
 * be an implementor that turns each callback into an EventHandler call with a fixed sender.
 * Constructors create the Java object first and then bind its handle to the managed peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Location {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/location/MeridianLocationManager", DoNotGenerateAcw=true)]
	public class MeridianLocationManager : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class, read from the shared peer table; it is the same value
		/// ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the static peer table, which resolves and caches method IDs for every
		/// InstanceMethods call in this class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, lets the runtime tell this wrapper from a managed subclass, so a
		/// subclass that overrides a method and calls base reaches the Java implementation instead
		/// of looping into its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected MeridianLocationManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached marshaling delegate for the getLastLocation callback, built on first request and
		/// then reused.
		/// </summary>
		static Delegate? cb_getLastLocation;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the LastLocation getter; the runtime calls it when it
		/// registers native methods for a managed subclass that overrides the property.
		/// </summary>
		static Delegate GetGetLastLocationHandler ()
		{
			if (cb_getLastLocation == null)
				cb_getLastLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastLocation);
			return cb_getLastLocation;
		}

		/// <summary>
		/// Java-to-managed entry point: finds the managed peer for the Java receiver, reads
		/// LastLocation, which may be an override, and returns the result to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetLastLocation (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the receiver reference belongs to the current JNI call frame
			// and must not be released here.
			global::Selnora.Meridian.Location.MeridianLocationManager __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.LastLocation);
		}
#pragma warning restore 0169

		static Delegate? cb_resetLocationManager;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter for resetLocationManager; built once and reused, like the other getters
		/// in this class.
		/// </summary>
		static Delegate GetResetLocationManagerHandler ()
		{
			if (cb_resetLocationManager == null)
				cb_resetLocationManager = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ResetLocationManager);
			return cb_resetLocationManager;
		}

		/// <summary>
		/// Runs a managed override of ResetLocationManager when Java calls resetLocationManager on
		/// a managed subclass instance.
		/// </summary>
		static void n_ResetLocationManager (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.MeridianLocationManager __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ResetLocationManager ();
		}
#pragma warning restore 0169

		static Delegate? cb_setListener_Lcom_arubanetworks_meridian_location_MeridianLocationManager_LocationUpdateListener_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate that Java uses to call a managed override of SetListener.
		/// </summary>
		static Delegate GetSetListener_Lcom_arubanetworks_meridian_location_MeridianLocationManager_LocationUpdateListener_Handler ()
		{
			if (cb_setListener_Lcom_arubanetworks_meridian_location_MeridianLocationManager_LocationUpdateListener_ == null)
				cb_setListener_Lcom_arubanetworks_meridian_location_MeridianLocationManager_LocationUpdateListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_arubanetworks_meridian_location_MeridianLocationManager_LocationUpdateListener_);
			return cb_setListener_Lcom_arubanetworks_meridian_location_MeridianLocationManager_LocationUpdateListener_;
		}

		/// <summary>
		/// Turns the raw listener handle into the managed interface before the call; a Java object
		/// that has no managed peer is wrapped in the invoker named on the interface's Register
		/// attribute.
		/// </summary>
		static void n_SetListener_Lcom_arubanetworks_meridian_location_MeridianLocationManager_LocationUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Selnora.Meridian.Location.MeridianLocationManager __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener? listener = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
			__this.SetListener (listener);
		}
#pragma warning restore 0169

		static Delegate? cb_startListeningForLocation;
#pragma warning disable 0169
		static Delegate GetStartListeningForLocationHandler ()
		{
			if (cb_startListeningForLocation == null)
				cb_startListeningForLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_StartListeningForLocation);
			return cb_startListeningForLocation;
		}

		/// <summary>
		/// The managed bool goes straight back to Java as the JNI boolean result.
		/// </summary>
		static bool n_StartListeningForLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.MeridianLocationManager __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StartListeningForLocation ();
		}
#pragma warning restore 0169

		static Delegate? cb_stopListeningForLocation;
#pragma warning disable 0169
		static Delegate GetStopListeningForLocationHandler ()
		{
			if (cb_stopListeningForLocation == null)
				cb_stopListeningForLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_StopListeningForLocation);
			return cb_stopListeningForLocation;
		}

		/// <summary>
		/// Runs a managed override of StopListeningForLocation when Java calls
		/// stopListeningForLocation on a managed subclass instance.
		/// </summary>
		static void n_StopListeningForLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.MeridianLocationManager __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StopListeningForLocation ();
		}
#pragma warning restore 0169

		/// <summary>
		/// One table per Java class, keyed by its JNI name; every instance call below resolves its
		/// method ID through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/location/MeridianLocationManager", typeof (MeridianLocationManager));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']/constructor[@name='MeridianLocationManager' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.arubanetworks.meridian.editor.EditorKey']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/arubanetworks/meridian/editor/EditorKey;)V", "")]
		public unsafe MeridianLocationManager (global::Android.Content.Context? context, global::Selnora.Meridian.Editor.EditorKey? editorKey) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when the Java side created the object and activated this
			// managed peer, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument array lives on the stack for this call only; a null context or
				// editorKey is passed to Java as a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((editorKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) editorKey).Handle);
				// Allocates the Java object; when GetType() is a managed subclass, the runtime
				// uses that subclass's Java type instead of the base class.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/arubanetworks/meridian/editor/EditorKey;)V", this.GetType (), __args);
				// The handle is bound before the finish step, so the managed peer can already be
				// found if the Java constructor calls back into overridden methods.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/arubanetworks/meridian/editor/EditorKey;)V", this, __args);
			} finally {
				// Keeps the argument wrappers reachable until the JNI calls return, so no
				// finalizer frees a handle that __args still holds.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (editorKey);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']/constructor[@name='MeridianLocationManager' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.arubanetworks.meridian.editor.EditorKey'] and parameter[3][@type='com.arubanetworks.meridian.location.MeridianLocationManager.LocationUpdateListener']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/arubanetworks/meridian/editor/EditorKey;Lcom/arubanetworks/meridian/location/MeridianLocationManager$LocationUpdateListener;)V", "")]
		public unsafe MeridianLocationManager (global::Android.Content.Context? context, global::Selnora.Meridian.Editor.EditorKey? editorKey, MeridianLocationManager.ILocationUpdateListener? listener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same activation check as in the two-argument constructor: skip creation when Java
			// already made the object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((editorKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) editorKey).Handle);
				// A null listener is allowed and passes a null reference, so the Java object
				// starts with no listener.
				__args [2] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/arubanetworks/meridian/editor/EditorKey;Lcom/arubanetworks/meridian/location/MeridianLocationManager$LocationUpdateListener;)V", this.GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				 _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/arubanetworks/meridian/editor/EditorKey;Lcom/arubanetworks/meridian/location/MeridianLocationManager$LocationUpdateListener;)V", this, __args);
			} finally {
				// As in the other constructor, each argument stays alive until the Java
				// constructor has finished.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (editorKey);
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']/method[@name='getLastLocation' and count(parameter)=0]"
		public virtual unsafe Selnora.Meridian.Location.MeridianLocation? LastLocation {
			// Register names the handler getter that lets a managed subclass override
			// getLastLocation.
			[Register ("getLastLocation", "()Lcom/arubanetworks/meridian/location/MeridianLocation;", "GetGetLastLocationHandler")]
			get {
				const string __id = "getLastLocation.()Lcom/arubanetworks/meridian/location/MeridianLocation;";
				// Returns a local reference, or a null one when Java returns null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference to GetObject, which releases it and
				// reuses the existing managed peer if there is one.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']/method[@name='resetLocationManager' and count(parameter)=0]"
		[Register ("resetLocationManager", "()V", "GetResetLocationManagerHandler")]
		public virtual unsafe void ResetLocationManager ()
		{
			const string __id = "resetLocationManager.()V";
			try {
				// The empty finally is harmless; there are no arguments to keep alive.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.location.MeridianLocationManager.LocationUpdateListener']]"
		[Register ("setListener", "(Lcom/arubanetworks/meridian/location/MeridianLocationManager$LocationUpdateListener;)V", "GetSetListener_Lcom_arubanetworks_meridian_location_MeridianLocationManager_LocationUpdateListener_Handler")]
		public virtual unsafe void SetListener (MeridianLocationManager.ILocationUpdateListener? listener)
		{
			const string __id = "setListener.(Lcom/arubanetworks/meridian/location/MeridianLocationManager$LocationUpdateListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast fails with InvalidCastException when a listener's type does not derive
				// from Java.Lang.Object, so a managed listener must be a Java-backed object.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the listener wrapper alive until Java has taken its own reference during
				// the call.
				global::System.GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']/method[@name='startListeningForLocation' and count(parameter)=0]"
		[Register ("startListeningForLocation", "()Z", "GetStartListeningForLocationHandler")]
		public virtual unsafe bool StartListeningForLocation ()
		{
			const string __id = "startListeningForLocation.()Z";
			try {
				// Returns the Java boolean unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']/method[@name='stopListeningForLocation' and count(parameter)=0]"
		[Register ("stopListeningForLocation", "()V", "GetStopListeningForLocationHandler")]
		public virtual unsafe void StopListeningForLocation ()
		{
			const string __id = "stopListeningForLocation.()V";
			try {
				// Void virtual call with no arguments, so null is passed for the argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Builds an event-based listener whose events report this manager as their sender.
		/// </summary>
		MeridianLocationManager.ILocationUpdateListenerImplementor __CreateILocationUpdateListenerImplementor ()
		{
			return new MeridianLocationManager.ILocationUpdateListenerImplementor (this);
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']/interface[@name='MeridianLocationManager.LocationUpdateListener']"
		[Register ("com/arubanetworks/meridian/location/MeridianLocationManager$LocationUpdateListener", DoNotGenerateAcw=true)]
		internal class ILocationUpdateListenerInvoker : global::Java.Lang.Object, ILocationUpdateListener {

			/// <summary>
			/// The invoker's own table, keyed by the listener interface rather than the manager
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/location/MeridianLocationManager$LocationUpdateListener", typeof (ILocationUpdateListenerInvoker));

			/// <summary>
			/// Interface class handle, used only by Validate to check handles before they are
			/// wrapped.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				// Returns the concrete class of the wrapped Java object, which is what the
				// per-instance method IDs below are looked up on.
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's runtime class; it is set in the constructor
			/// and released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the existing managed peer for a handle if there is one; otherwise the
			/// runtime creates a wrapper for it.
			/// </summary>
			public static ILocationUpdateListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle, so a wrong object is rejected
			/// before it is wrapped; the error message names the object's actual class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.arubanetworks.meridian.location.MeridianLocationManager.LocationUpdateListener"));
				return handle;
			}

			/// <summary>
			/// Frees the class reference and then zeroes it, so a second Dispose does not delete
			/// the same global reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ILocationUpdateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is only valid in the current JNI
				// frame.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Made global so the class handle stays valid across later calls from any frame
				// and thread.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local copy is no longer needed once it has been made global, so it is freed
				// to save local-reference table space.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for onEnableBluetoothRequest; the interface's Register attribute
			/// points at this getter for managed implementations.
			/// </summary>
			static Delegate? cb_onEnableBluetoothRequest;
#pragma warning disable 0169
			static Delegate GetOnEnableBluetoothRequestHandler ()
			{
				if (cb_onEnableBluetoothRequest == null)
					cb_onEnableBluetoothRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnEnableBluetoothRequest);
				return cb_onEnableBluetoothRequest;
			}

			/// <summary>
			/// Lets Java call a managed implementation of the listener; the receiver handle is
			/// resolved without taking ownership.
			/// </summary>
			static void n_OnEnableBluetoothRequest (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnEnableBluetoothRequest ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker instance; it stays zero until the first call looks it
			/// up.
			/// </summary>
			IntPtr id_onEnableBluetoothRequest;
			/// <summary>
			/// Calls the Java listener's method through JNI.
			/// </summary>
			public void OnEnableBluetoothRequest ()
			{
				if (id_onEnableBluetoothRequest == IntPtr.Zero)
					id_onEnableBluetoothRequest = JNIEnv.GetMethodID (class_ref, "onEnableBluetoothRequest", "()V");
				 // The method ID comes from class_ref, so it belongs to the wrapped object's
				 // class.
				 JNIEnv.CallVoidMethod (Handle, id_onEnableBluetoothRequest);
			}

			static Delegate? cb_onEnableGPSRequest;
#pragma warning disable 0169
			/// <summary>
			/// Handler getter for onEnableGPSRequest, built once and then reused.
			/// </summary>
			static Delegate GetOnEnableGPSRequestHandler ()
			{
				if (cb_onEnableGPSRequest == null)
					cb_onEnableGPSRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnEnableGPSRequest);
				return cb_onEnableGPSRequest;
			}

			/// <summary>
			/// Runs a managed implementation of OnEnableGPSRequest when Java calls
			/// onEnableGPSRequest.
			/// </summary>
			static void n_OnEnableGPSRequest (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnEnableGPSRequest ();
			}
#pragma warning restore 0169

			IntPtr id_onEnableGPSRequest;
			/// <summary>
			/// Looks up the method ID on first use and then calls the Java method with no
			/// arguments.
			/// </summary>
			public void OnEnableGPSRequest ()
			{
				if (id_onEnableGPSRequest == IntPtr.Zero)
					id_onEnableGPSRequest = JNIEnv.GetMethodID (class_ref, "onEnableGPSRequest", "()V");
				 JNIEnv.CallVoidMethod (Handle, id_onEnableGPSRequest);
			}

			static Delegate? cb_onEnableWiFiRequest;
#pragma warning disable 0169
			/// <summary>
			/// Handler getter for onEnableWiFiRequest, built once and then reused.
			/// </summary>
			static Delegate GetOnEnableWiFiRequestHandler ()
			{
				if (cb_onEnableWiFiRequest == null)
					cb_onEnableWiFiRequest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnEnableWiFiRequest);
				return cb_onEnableWiFiRequest;
			}

			/// <summary>
			/// Runs a managed implementation of OnEnableWiFiRequest when Java calls
			/// onEnableWiFiRequest.
			/// </summary>
			static void n_OnEnableWiFiRequest (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnEnableWiFiRequest ();
			}
#pragma warning restore 0169

			IntPtr id_onEnableWiFiRequest;
			/// <summary>
			/// Looks up the method ID on first use and then calls the Java method with no
			/// arguments.
			/// </summary>
			public void OnEnableWiFiRequest ()
			{
				if (id_onEnableWiFiRequest == IntPtr.Zero)
					id_onEnableWiFiRequest = JNIEnv.GetMethodID (class_ref, "onEnableWiFiRequest", "()V");
				 JNIEnv.CallVoidMethod (Handle, id_onEnableWiFiRequest);
			}

			static Delegate? cb_onLocationError_Ljava_lang_Throwable_;
#pragma warning disable 0169
			static Delegate GetOnLocationError_Ljava_lang_Throwable_Handler ()
			{
				if (cb_onLocationError_Ljava_lang_Throwable_ == null)
					cb_onLocationError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLocationError_Ljava_lang_Throwable_);
				return cb_onLocationError_Ljava_lang_Throwable_;
			}

			/// <summary>
			/// The Throwable is wrapped without taking ownership and may come out null; it is
			/// passed on as it is.
			/// </summary>
			static void n_OnLocationError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_e)
			{
				global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Throwable? e = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_e, JniHandleOwnership.DoNotTransfer);
				__this.OnLocationError (e);
			}
#pragma warning restore 0169

			IntPtr id_onLocationError_Ljava_lang_Throwable_;
			/// <summary>
			/// Java-bound call: the managed Throwable's handle is put into a one-element JValue
			/// array, and null becomes a null reference.
			/// </summary>
			public unsafe void OnLocationError (global::Java.Lang.Throwable? e)
			{
				if (id_onLocationError_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_onLocationError_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onLocationError", "(Ljava/lang/Throwable;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((e == null) ? IntPtr.Zero : e.Handle);
				JNIEnv.CallVoidMethod (Handle, id_onLocationError_Ljava_lang_Throwable_, __args);
			}

			static Delegate? cb_onLocationUpdate_Lcom_arubanetworks_meridian_location_MeridianLocation_;
#pragma warning disable 0169
			static Delegate GetOnLocationUpdate_Lcom_arubanetworks_meridian_location_MeridianLocation_Handler ()
			{
				if (cb_onLocationUpdate_Lcom_arubanetworks_meridian_location_MeridianLocation_ == null)
					cb_onLocationUpdate_Lcom_arubanetworks_meridian_location_MeridianLocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLocationUpdate_Lcom_arubanetworks_meridian_location_MeridianLocation_);
				return cb_onLocationUpdate_Lcom_arubanetworks_meridian_location_MeridianLocation_;
			}

			/// <summary>
			/// Wraps the location handle without taking ownership; a null location reaches the
			/// managed implementation as null.
			/// </summary>
			static void n_OnLocationUpdate_Lcom_arubanetworks_meridian_location_MeridianLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location)
			{
				global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Selnora.Meridian.Location.MeridianLocation? location = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (native_location, JniHandleOwnership.DoNotTransfer);
				__this.OnLocationUpdate (location);
			}
#pragma warning restore 0169

			IntPtr id_onLocationUpdate_Lcom_arubanetworks_meridian_location_MeridianLocation_;
			/// <summary>
			/// Looks up the method ID on first use and passes the location handle, or a null
			/// reference, as the only argument.
			/// </summary>
			public unsafe void OnLocationUpdate (global::Selnora.Meridian.Location.MeridianLocation? location)
			{
				if (id_onLocationUpdate_Lcom_arubanetworks_meridian_location_MeridianLocation_ == IntPtr.Zero)
					id_onLocationUpdate_Lcom_arubanetworks_meridian_location_MeridianLocation_ = JNIEnv.GetMethodID (class_ref, "onLocationUpdate", "(Lcom/arubanetworks/meridian/location/MeridianLocation;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((location == null) ? IntPtr.Zero : location.Handle);
				JNIEnv.CallVoidMethod (Handle, id_onLocationUpdate_Lcom_arubanetworks_meridian_location_MeridianLocation_, __args);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']/interface[@name='MeridianLocationManager.LocationUpdateListener']"
		[Register ("com/arubanetworks/meridian/location/MeridianLocationManager$LocationUpdateListener", "", "Selnora.Meridian.Location.MeridianLocationManager/ILocationUpdateListenerInvoker")]
		public interface ILocationUpdateListener : IJavaObject, IJavaPeerable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']/interface[@name='MeridianLocationManager.LocationUpdateListener']/method[@name='onEnableBluetoothRequest' and count(parameter)=0]"
			[Register ("onEnableBluetoothRequest", "()V", "GetOnEnableBluetoothRequestHandler:Selnora.Meridian.Location.MeridianLocationManager/ILocationUpdateListenerInvoker, Selnora.Meridian")]
			void OnEnableBluetoothRequest ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']/interface[@name='MeridianLocationManager.LocationUpdateListener']/method[@name='onEnableGPSRequest' and count(parameter)=0]"
			[Register ("onEnableGPSRequest", "()V", "GetOnEnableGPSRequestHandler:Selnora.Meridian.Location.MeridianLocationManager/ILocationUpdateListenerInvoker, Selnora.Meridian")]
			void OnEnableGPSRequest ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']/interface[@name='MeridianLocationManager.LocationUpdateListener']/method[@name='onEnableWiFiRequest' and count(parameter)=0]"
			[Register ("onEnableWiFiRequest", "()V", "GetOnEnableWiFiRequestHandler:Selnora.Meridian.Location.MeridianLocationManager/ILocationUpdateListenerInvoker, Selnora.Meridian")]
			void OnEnableWiFiRequest ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']/interface[@name='MeridianLocationManager.LocationUpdateListener']/method[@name='onLocationError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
			[Register ("onLocationError", "(Ljava/lang/Throwable;)V", "GetOnLocationError_Ljava_lang_Throwable_Handler:Selnora.Meridian.Location.MeridianLocationManager/ILocationUpdateListenerInvoker, Selnora.Meridian")]
			void OnLocationError (global::Java.Lang.Throwable? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianLocationManager']/interface[@name='MeridianLocationManager.LocationUpdateListener']/method[@name='onLocationUpdate' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.location.MeridianLocation']]"
			[Register ("onLocationUpdate", "(Lcom/arubanetworks/meridian/location/MeridianLocation;)V", "GetOnLocationUpdate_Lcom_arubanetworks_meridian_location_MeridianLocation_Handler:Selnora.Meridian.Location.MeridianLocationManager/ILocationUpdateListenerInvoker, Selnora.Meridian")]
			void OnLocationUpdate (global::Selnora.Meridian.Location.MeridianLocation? p0);
		}

		/// <summary>
		/// Event data for one location error; it holds the Throwable passed to OnLocationError.
		/// </summary>
		public class LocationErrorEventArgs : global::System.EventArgs {

			global::Java.Lang.Throwable? p0;

			public LocationErrorEventArgs (global::Java.Lang.Throwable? e)
			{
				this.p0 = e;
			}
		}

		/// <summary>
		/// Event data for one location update; it holds the location passed to OnLocationUpdate.
		/// </summary>
		public class LocationUpdateEventArgs : global::System.EventArgs {

			global::Selnora.Meridian.Location.MeridianLocation? p0;

			public LocationUpdateEventArgs (global::Selnora.Meridian.Location.MeridianLocation? location)
			{
				this.p0 = location;
			}
		}
		/// <summary>
		/// Java-visible class under its own JNI name; its instance sends each listener callback to
		/// the matching method below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/arubanetworks/meridian/location/MeridianLocationManager_LocationUpdateListenerImplementor")]
		internal sealed class ILocationUpdateListenerImplementor : global::Java.Lang.Object, IJavaObject, global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener {
			/// <summary>
			/// Object reported as the sender of every event this implementor raises.
			/// </summary>
			object sender;

			/// <summary>
			/// The base constructor gets a newly allocated Java instance and takes over its local
			/// reference.
			/// </summary>
			public ILocationUpdateListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/arubanetworks/meridian/location/MeridianLocationManager_LocationUpdateListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java no-argument constructor on the instance the base constructor
				// already allocated.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			public void OnEnableBluetoothRequest ()
			{
				// Copying the field first means an unsubscribe between the null check and the call
				// cannot turn the field null under the call; with no handlers, the callback does
				// nothing.
				var __h = OnEnableBluetoothRequestHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			public void OnEnableGPSRequest ()
			{
				// Same copy-then-check pattern; each call raises the event with a new, empty
				// EventArgs.
				var __h = OnEnableGPSRequestHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			public void OnEnableWiFiRequest ()
			{
				// Same copy-then-check pattern for the WiFi request callback.
				var __h = OnEnableWiFiRequestHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			public void OnLocationError (global::Java.Lang.Throwable? e)
			{
				// The Throwable reaches subscribers wrapped in a new LocationErrorEventArgs for
				// each call.
				var __h = OnLocationErrorHandler;
				if (__h != null)
					__h (sender, new MeridianLocationManager.LocationErrorEventArgs (e));
			}

			public void OnLocationUpdate (global::Selnora.Meridian.Location.MeridianLocation? location)
			{
				// Each update creates a new LocationUpdateEventArgs that holds the location, which
				// may be null.
				var __h = OnLocationUpdateHandler;
				if (__h != null)
					__h (sender, new MeridianLocationManager.LocationUpdateEventArgs (location));
			}

			/// <summary>
			/// True only when all five handler fields are null; for example, with only
			/// OnLocationUpdateHandler set, it returns false at the last check.
			/// </summary>
			internal static bool __IsEmpty (ILocationUpdateListenerImplementor value)
			{
				if (value.OnEnableBluetoothRequestHandler != null)
					return false;
				if (value.OnEnableGPSRequestHandler != null)
					return false;
				if (value.OnEnableWiFiRequestHandler != null)
					return false;
				if (value.OnLocationErrorHandler != null)
					return false;
				if (value.OnLocationUpdateHandler != null)
					return false;
				return true;
			}

			/// <summary>
			/// Public multicast fields that callers add to with +=; each callback method reads its
			/// field once per call.
			/// </summary>
			public System.EventHandler? OnEnableBluetoothRequestHandler;
			public System.EventHandler? OnEnableGPSRequestHandler;
			public System.EventHandler? OnEnableWiFiRequestHandler;
			/// <summary>
			/// The error and update handlers take typed event data; the three request handlers take
			/// plain EventArgs.
			/// </summary>
			public System.EventHandler<global::Selnora.Meridian.Location.MeridianLocationManager.LocationErrorEventArgs>? OnLocationErrorHandler;
			public System.EventHandler<global::Selnora.Meridian.Location.MeridianLocationManager.LocationUpdateEventArgs>? OnLocationUpdateHandler;
		}
	}
}
