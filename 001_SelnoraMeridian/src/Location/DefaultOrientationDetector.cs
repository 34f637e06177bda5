/*
 * Wraps a Java orientation detector class so managed code can call it and Java can call back into
 * managed overrides. Each public method packs its arguments as JNI handles and invokes the Java
 * method by name and signature through the shared _members table. Each static n_ method does the
 * reverse: it turns the raw handles it receives into managed objects and calls the virtual method,
 * so an override in a managed subclass runs. The Get…Handler methods named in the Register
 * attributes create and cache the delegates that route those Java calls into the n_ methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Location {

	[global::Android.Runtime.Register ("com/arubanetworks/meridian/location/DefaultOrientationDetector", DoNotGenerateAcw=true)]
	public class DefaultOrientationDetector : global::Java.Lang.Object, global::Selnora.Meridian.Location.IOrientationDetector {
		/// <summary>
		/// Handle of the Java class, read from the peer type that _members resolved from the class
		/// name.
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
		/// This property and ThresholdType report the same Java class and managed type held in
		/// _members, which the base object uses when it dispatches method calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the
		/// reference or leaves it with the caller.
		/// </summary>
		protected DefaultOrientationDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every Java call in this class goes through this table, which is keyed by the JNI class
		/// name and this managed type and looks up members by their "name.signature" ids.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/arubanetworks/meridian/location/DefaultOrientationDetector", typeof (DefaultOrientationDetector));

		[Register (".ctor", "()V", "")]
		public unsafe DefaultOrientationDetector ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, so a second one must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() lets a managed subclass get its own Java counterpart instead of
			// the base class; the call returns a local reference.
			JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle has to be set before FinishCreateInstance runs the Java constructor
			// against this object; TransferLocalRef hands the local reference over to the wrapper.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls to checkOrientation; it stays null until the handler is
		/// first requested.
		/// </summary>
		static Delegate cb_checkOrientation_Lcom_arubanetworks_meridian_location_MeridianLocation_Lcom_arubanetworks_meridian_location_MeridianOrientation_Lcom_arubanetworks_meridian_maps_directions_RouteStep_;
#pragma warning disable 0169
		static Delegate GetCheckOrientation_Lcom_arubanetworks_meridian_location_MeridianLocation_Lcom_arubanetworks_meridian_location_MeridianOrientation_Lcom_arubanetworks_meridian_maps_directions_RouteStep_Handler ()
		{
			// The delegate is built only once and then reused for every later request.
			if (cb_checkOrientation_Lcom_arubanetworks_meridian_location_MeridianLocation_Lcom_arubanetworks_meridian_location_MeridianOrientation_Lcom_arubanetworks_meridian_maps_directions_RouteStep_ == null)
				cb_checkOrientation_Lcom_arubanetworks_meridian_location_MeridianLocation_Lcom_arubanetworks_meridian_location_MeridianOrientation_Lcom_arubanetworks_meridian_maps_directions_RouteStep_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_CheckOrientation_Lcom_arubanetworks_meridian_location_MeridianLocation_Lcom_arubanetworks_meridian_location_MeridianOrientation_Lcom_arubanetworks_meridian_maps_directions_RouteStep_);
			return cb_checkOrientation_Lcom_arubanetworks_meridian_location_MeridianLocation_Lcom_arubanetworks_meridian_location_MeridianOrientation_Lcom_arubanetworks_meridian_maps_directions_RouteStep_;
		}

		static void n_CheckOrientation_Lcom_arubanetworks_meridian_location_MeridianLocation_Lcom_arubanetworks_meridian_location_MeridianOrientation_Lcom_arubanetworks_meridian_maps_directions_RouteStep_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userLocation, IntPtr native_userOrientation, IntPtr native_currentRouteStep)
		{
			// DoNotTransfer leaves each reference owned by the Java caller, so looking up or
			// wrapping it does not release it.
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.DefaultOrientationDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var userLocation = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.MeridianLocation> (native_userLocation, JniHandleOwnership.DoNotTransfer);
			var userOrientation = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.MeridianOrientation> (native_userOrientation, JniHandleOwnership.DoNotTransfer);
			var currentRouteStep = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.RouteStep> (native_currentRouteStep, JniHandleOwnership.DoNotTransfer);
			__this.CheckOrientation (userLocation, userOrientation, currentRouteStep);
		}
#pragma warning restore 0169

		/// <summary>
		/// The third Register value names the handler method above, which ties this Java signature
		/// to n_CheckOrientation.
		/// </summary>
		[Register ("checkOrientation", "(Lcom/arubanetworks/meridian/location/MeridianLocation;Lcom/arubanetworks/meridian/location/MeridianOrientation;Lcom/arubanetworks/meridian/maps/directions/RouteStep;)V", "GetCheckOrientation_Lcom_arubanetworks_meridian_location_MeridianLocation_Lcom_arubanetworks_meridian_location_MeridianOrientation_Lcom_arubanetworks_meridian_maps_directions_RouteStep_Handler")]
		public virtual unsafe void CheckOrientation (global::Selnora.Meridian.Location.MeridianLocation userLocation, global::Selnora.Meridian.Location.MeridianOrientation userOrientation, global::Selnora.Meridian.Maps.Directions.RouteStep currentRouteStep)
		{
			// The id joins the Java method name and its JNI signature, and that string is the key
			// used to find the method in _members.
			const string __id = "checkOrientation.(Lcom/arubanetworks/meridian/location/MeridianLocation;Lcom/arubanetworks/meridian/location/MeridianOrientation;Lcom/arubanetworks/meridian/maps/directions/RouteStep;)V";
			// One stack slot per argument; a null argument is sent as IntPtr.Zero, which Java
			// receives as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (userLocation == null ? IntPtr.Zero : ((global::Java.Lang.Object) userLocation).Handle);
			__args [1] = new JniArgumentValue (userOrientation == null ? IntPtr.Zero : ((global::Java.Lang.Object) userOrientation).Handle);
			__args [2] = new JniArgumentValue (currentRouteStep == null ? IntPtr.Zero : ((global::Java.Lang.Object) currentRouteStep).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// These calls keep the managed wrappers, and with them the handles passed in __args,
			// alive until the Java call has returned.
			GC.KeepAlive (userLocation);
			GC.KeepAlive (userOrientation);
			GC.KeepAlive (currentRouteStep);
		}

		/// <summary>
		/// Cached delegate for Java calls to reset, built on first request by GetResetHandler.
		/// </summary>
		static Delegate cb_reset;
#pragma warning disable 0169
		static Delegate GetResetHandler ()
		{
			if (cb_reset == null)
				cb_reset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Reset);
			return cb_reset;
		}

		static void n_Reset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.DefaultOrientationDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method, so a managed override of Reset runs in place of the Java
			// one.
			__this.Reset ();
		}
#pragma warning restore 0169

		[Register ("reset", "()V", "GetResetHandler")]
		public virtual unsafe void Reset ()
		{
			const string __id = "reset.()V";
			// reset takes no arguments, so no argument array is passed.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for Java calls to setListener.
		/// </summary>
		static Delegate cb_setListener_Lcom_arubanetworks_meridian_location_OrientationDetector_Listener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lcom_arubanetworks_meridian_location_OrientationDetector_Listener_Handler ()
		{
			if (cb_setListener_Lcom_arubanetworks_meridian_location_OrientationDetector_Listener_ == null)
				cb_setListener_Lcom_arubanetworks_meridian_location_OrientationDetector_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_arubanetworks_meridian_location_OrientationDetector_Listener_);
			return cb_setListener_Lcom_arubanetworks_meridian_location_OrientationDetector_Listener_;
		}

		static void n_SetListener_Lcom_arubanetworks_meridian_location_OrientationDetector_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.DefaultOrientationDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener is looked up as the managed listener interface, not as a concrete
			// class.
			var listener = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.IOrientationDetectorListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (listener);
		}
#pragma warning restore 0169

		[Register ("setListener", "(Lcom/arubanetworks/meridian/location/OrientationDetector$Listener;)V", "GetSetListener_Lcom_arubanetworks_meridian_location_OrientationDetector_Listener_Handler")]
		public virtual unsafe void SetListener (global::Selnora.Meridian.Location.IOrientationDetectorListener listener)
		{
			const string __id = "setListener.(Lcom/arubanetworks/meridian/location/OrientationDetector$Listener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is sent to Java as null.
			__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the listener wrapper alive until setListener has returned, so its handle stays
			// valid for the whole call.
			GC.KeepAlive (listener);
		}

		/// <summary>
		/// Creates a listener implementor bound to this detector.
		/// </summary>
		IOrientationDetectorListenerImplementor __CreateIOrientationDetectorListenerImplementor ()
		{
			return new IOrientationDetectorListenerImplementor (this);
		}
	}
}
