/*
 * Lets managed code drive a Java map fragment and its nested builder, and lets Java call back into
 * managed overrides. Each bound Java method has up to three parts: a static cached delegate, a
 * static n_ callback that Java enters when a managed subclass overrides the method, and the public
 * virtual member that calls Java through the shared _members table. Outgoing calls pack arguments
 * into stack-allocated slots; incoming callbacks wrap raw handles with GetObject before
 * dispatching. The C# events build on SetMapClickEventListener and SetMapEventListener, with one
 * weak implementor reference per listener interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps {
// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']"
[global::Android.Runtime.Register ("com/sysanex/meridian/maps/MapFragment", DoNotGenerateAcw=true)]
public class MapFragment : global::AndroidX.Fragment.App.Fragment, global::Selnora.Meridian.Location.IOrientationDetectorListener, global::Selnora.Meridian.Maps.MapView.IMapClickEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListener {
	/// <summary>
	/// One peer-member table serves the whole outer class. It binds the JNI class name to this
	/// managed type and caches the Java class reference. Each "name.signature" id used below is
	/// resolved to a JNI method ID through it on first use. The nested Builder has its own table,
	/// so its ids are looked up on the nested Java class instead.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/MapFragment", typeof (MapFragment));

	/// <summary>
	/// Raw JNI class handle read from the shared table. The new modifier hides the same-named
	/// member of the base fragment binding, so code in this class gets this Java class and not the
	/// base one.
	/// </summary>
	internal new static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Giving the runtime this type's table makes base-class plumbing resolve members against this
	/// Java class rather than the AndroidX fragment it extends.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Together with the peer table, ThresholdClass and ThresholdType mark where this binding ends.
	/// The invoke helpers use that boundary to choose virtual or non-virtual Java calls. That
	/// choice lets a managed subclass reach the Java implementation from a base call instead of
	/// re-entering its own override.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// This is the managed type paired with the Java class. An instance whose runtime type differs
	/// from it is a managed subclass.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java instance that already exists, such as the fragment returned by Builder.Build.
	/// The ownership flag says whether this wrapper takes over the incoming reference or leaves it
	/// with its owner.
	/// </summary>
	protected MapFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/constructor[@name='MapFragment' and count(parameter)=0]"
	[Register (".ctor", "()V", "")]
	public unsafe MapFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle at this point means a Java instance is already bound to this object,
		// for example when the Java side created it first. Returning early keeps a second Java
		// object from being created and left unowned.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// The "()V" id is the JNI signature of the Java constructor: no parameters and a void
		// result.
		const string __id = "()V";
		// The runtime type is passed on purpose. For a plain MapFragment this allocates the bound
		// Java class. For a managed subclass it allocates that subclass's own Java type, so
		// Java-side calls on it can be routed back to the managed overrides.
		var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
		// TransferLocalRef makes this wrapper own the new local reference, keeping its own
		// reference and releasing the local one. The handle must be set before
		// FinishCreateInstance so that the constructor call has a target.
		SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
		// Finishes construction by running the Java no-argument constructor on the allocated
		// object when that step still has to be done. The null argument list matches the empty
		// "()V" parameter list.
		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
	}

	/// <summary>
	/// Delegate cache for the getDirectionsOptions callback. It is filled on the first request and
	/// reused afterwards. Holding it in a static field keeps the delegate reachable for as long as
	/// Java may call the function pointer made from it.
	/// </summary>
	static Delegate cb_getDirectionsOptions;
#pragma warning disable 0169
	/// <summary>
	/// Connector named in the Register attribute on the getter below. The runtime asks it for a
	/// delegate when it registers Java-side overrides for a managed subclass. JNINativeWrapper
	/// wraps n_GetDirectionsOptions so that a managed exception goes to the runtime's handler and
	/// does not unwind across the JNI boundary.
	/// </summary>
	static Delegate GetGetDirectionsOptionsHandler ()
	{
		if (cb_getDirectionsOptions == null)
			cb_getDirectionsOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDirectionsOptions);
		return cb_getDirectionsOptions;
	}

	/// <summary>
	/// Entry point from Java. jnienv is the calling thread's JNI environment and native__this is
	/// the Java receiver. The result goes back as a fresh local reference, or as a zero handle when
	/// the managed getter yields null, which Java sees as null.
	/// </summary>
	static IntPtr n_GetDirectionsOptions (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer is used because the incoming reference belongs to the JNI caller and is
		// valid only for this call. GetObject finds or creates the managed peer without taking
		// ownership of the reference.
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.DirectionsOptions);
	}
#pragma warning restore 0169

	/// <summary>
	/// Delegate cache for the setter callback. The field name carries the JNI parameter type as a
	/// suffix, so a setter with a different parameter type would get a separate field and
	/// connector.
	/// </summary>
	static Delegate cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_;
#pragma warning disable 0169
	static Delegate GetSetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_Handler ()
	{
		if (cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_ == null)
			cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_);
		return cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_;
	}

	/// <summary>
	/// Called from Java when setDirectionsOptions runs on a managed subclass. The options handle is
	/// the third argument, after the environment and the receiver.
	/// </summary>
	static void n_SetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The options handle is also owned by the caller and is wrapped with DoNotTransfer. A zero
		// handle yields null, and that null is passed to the setter unchanged because nothing here
		// checks it.
		Selnora.Meridian.Maps.Directions.DirectionsOptions options = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsOptions> (native_options, JniHandleOwnership.DoNotTransfer);
		__this.DirectionsOptions = options;
	}
#pragma warning restore 0169

	/// <summary>
	/// Property bound to the Java getDirectionsOptions/setDirectionsOptions pair, which the
	/// Register attributes on the accessors tie to the two n_ callbacks above. A managed subclass
	/// that overrides the property is what Java reaches when it calls either method on that
	/// subclass.
	/// </summary>
	public virtual unsafe global::Selnora.Meridian.Maps.Directions.DirectionsOptions DirectionsOptions {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='getDirectionsOptions' and count(parameter)=0]"
		[Register ("getDirectionsOptions", "()Lcom/sysanex/meridian/maps/directions/DirectionsOptions;", "GetGetDirectionsOptionsHandler")]
		get {
			// The id is the method name, a dot, then the JNI signature. "()" followed by an object
			// type means no parameters and an object result, which selects exactly this getter.
			const string __id = "getDirectionsOptions.()Lcom/sysanex/meridian/maps/directions/DirectionsOptions;";
			try {
				// No arguments are sent, hence null. The helper chooses virtual or non-virtual
				// dispatch according to whether this is exactly MapFragment or a subclass. It
				// returns a local reference that may be zero.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned local reference to GetObject, which releases
				// it after wrapping, so no DeleteLocalRef is needed here. A zero handle comes back
				// as null.
				return global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='setDirectionsOptions' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.directions.DirectionsOptions']]"
		[Register ("setDirectionsOptions", "(Lcom/sysanex/meridian/maps/directions/DirectionsOptions;)V", "GetSetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_Handler")]
		set {
			const string __id = "setDirectionsOptions.(Lcom/sysanex/meridian/maps/directions/DirectionsOptions;)V";
			try {
				// One JniArgumentValue slot is reserved per Java parameter, on the stack, so a
				// call makes no heap allocation for its arguments. The pointer to these slots is
				// why the accessor is declared unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value goes to Java as a zero handle, which Java receives as null.
				// Otherwise the wrapper's existing handle is passed and no new reference is
				// created.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the raw handle is in use while the call runs, so without this the managed
				// wrapper could become unreachable and be finalized mid-call, releasing the
				// reference Java is reading. KeepAlive holds it until the call has returned or
				// thrown.
				global::System.GC.KeepAlive (value);
			}
		}
	}

	/// <summary>
	/// Callback cache for getMapOptions. It is filled lazily on first request, the same way as the
	/// directions-options pair.
	/// </summary>
	static Delegate cb_getMapOptions;
#pragma warning disable 0169
	static Delegate GetGetMapOptionsHandler ()
	{
		if (cb_getMapOptions == null)
			cb_getMapOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapOptions);
		return cb_getMapOptions;
	}

	/// <summary>
	/// Java enters here when a managed subclass overrides MapOptions. Whatever the managed getter
	/// returns, including null, is converted to a local handle for Java.
	/// </summary>
	static IntPtr n_GetMapOptions (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.MapOptions);
	}
#pragma warning restore 0169

	static Delegate cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_;
#pragma warning disable 0169
	static Delegate GetSetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_Handler ()
	{
		if (cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_ == null)
			cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_);
		return cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_;
	}

	/// <summary>
	/// Setter callback from Java. The caller-owned options handle is wrapped without taking
	/// ownership and assigned through the virtual setter, so a subclass override sees the value
	/// first.
	/// </summary>
	static void n_SetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Selnora.Meridian.Maps.MapOptions options = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapOptions> (native_options, JniHandleOwnership.DoNotTransfer);
		__this.MapOptions = options;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-write view of the Java map options, built on the getMapOptions/setMapOptions pair. It
	/// has the same call shape as DirectionsOptions; only the JNI signatures differ.
	/// </summary>
	public virtual unsafe global::Selnora.Meridian.Maps.MapOptions MapOptions {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='getMapOptions' and count(parameter)=0]"
		[Register ("getMapOptions", "()Lcom/sysanex/meridian/maps/MapOptions;", "GetGetMapOptionsHandler")]
		get {
			const string __id = "getMapOptions.()Lcom/sysanex/meridian/maps/MapOptions;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned options reference is owned here and released by GetObject after
				// wrapping. A null result from Java stays null.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='setMapOptions' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.MapOptions']]"
		[Register ("setMapOptions", "(Lcom/sysanex/meridian/maps/MapOptions;)V", "GetSetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_Handler")]
		set {
			const string __id = "setMapOptions.(Lcom/sysanex/meridian/maps/MapOptions;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null MapOptions is sent as a zero handle, so Java's setMapOptions receives
				// null rather than the managed call failing here.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the options wrapper reachable until Java has finished with its handle.
				global::System.GC.KeepAlive (value);
			}
		}
	}

	/// <summary>
	/// Callback cache for the map view getter. No setter cache exists because only getMapView is
	/// bound.
	/// </summary>
	static Delegate cb_getMapView;
#pragma warning disable 0169
	static Delegate GetGetMapViewHandler ()
	{
		if (cb_getMapView == null)
			cb_getMapView = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapView);
		return cb_getMapView;
	}

	static IntPtr n_GetMapView (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The view returned by the managed getter is turned into a new local reference for Java.
		// An override that returns null gives Java a zero handle.
		return JNIEnv.ToLocalJniHandle (__this.MapView);
	}
#pragma warning restore 0169

	/// <summary>
	/// Only a getter is bound, so this property is read-only from managed code.
	/// </summary>
	public virtual unsafe global::Selnora.Meridian.Maps.MapView MapView {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='getMapView' and count(parameter)=0]"
		[Register ("getMapView", "()Lcom/sysanex/meridian/maps/MapView;", "GetGetMapViewHandler")]
		get {
			const string __id = "getMapView.()Lcom/sysanex/meridian/maps/MapView;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java result is wrapped and its local reference released. When Java returns
				// null, the property returns null.
				return global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	/// <summary>
	/// Callback cache for endDirections. The Action&lt;IntPtr, IntPtr&gt; shape fits a void Java
	/// method whose only inputs are the environment and the receiver.
	/// </summary>
	static Delegate cb_endDirections;
#pragma warning disable 0169
	static Delegate GetEndDirectionsHandler ()
	{
		if (cb_endDirections == null)
			cb_endDirections = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EndDirections);
		return cb_endDirections;
	}

	/// <summary>
	/// Forwards Java's endDirections call to the managed override. No value is returned to Java.
	/// </summary>
	static void n_EndDirections (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.EndDirections ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='endDirections' and count(parameter)=0]"
	[Register ("endDirections", "()V", "GetEndDirectionsHandler")]
	public virtual unsafe void EndDirections ()
	{
		// The "()V" signature takes no parameters and returns nothing. The only outcome visible to
		// the caller is a Java exception, which the JNI helper raises as a managed exception.
		const string __id = "endDirections.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onDirectionsClosed. Func&lt;IntPtr, IntPtr, bool&gt; mirrors a boolean
	/// Java method with no parameters.
	/// </summary>
	static Delegate cb_onDirectionsClosed;
#pragma warning disable 0169
	static Delegate GetOnDirectionsClosedHandler ()
	{
		if (cb_onDirectionsClosed == null)
			cb_onDirectionsClosed = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnDirectionsClosed);
		return cb_onDirectionsClosed;
	}

	/// <summary>
	/// Java reaches this method for a managed subclass. The boolean that the override returns goes
	/// straight back to Java as the method's Z result.
	/// </summary>
	static bool n_OnDirectionsClosed (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.OnDirectionsClosed ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onDirectionsClosed' and count(parameter)=0]"
	[Register ("onDirectionsClosed", "()Z", "GetOnDirectionsClosedHandler")]
	public virtual unsafe bool OnDirectionsClosed ()
	{
		// Signature "()Z" means no parameters and a boolean result. The value from the boolean
		// call is returned unchanged, so the meaning of true and false is left to the Java side
		// and to any override.
		const string __id = "onDirectionsClosed.()Z";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onDirectionsError. The delegate takes a third IntPtr for the Throwable
	/// and returns the boolean result.
	/// </summary>
	static Delegate cb_onDirectionsError_Ljava_lang_Throwable_;
#pragma warning disable 0169
	static Delegate GetOnDirectionsError_Ljava_lang_Throwable_Handler ()
	{
		if (cb_onDirectionsError_Ljava_lang_Throwable_ == null)
			cb_onDirectionsError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_OnDirectionsError_Ljava_lang_Throwable_);
		return cb_onDirectionsError_Ljava_lang_Throwable_;
	}

	/// <summary>
	/// Two wrappers are made before dispatch: one for the fragment and one for the Throwable. Both
	/// references belong to the caller and are wrapped with DoNotTransfer. A zero throwable handle
	/// reaches the override as null.
	/// </summary>
	static bool n_OnDirectionsError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tr)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Java.Lang.Throwable tr = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_tr, JniHandleOwnership.DoNotTransfer);
		return __this.OnDirectionsError (tr);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onDirectionsError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
	[Register ("onDirectionsError", "(Ljava/lang/Throwable;)Z", "GetOnDirectionsError_Ljava_lang_Throwable_Handler")]
	public virtual unsafe bool OnDirectionsError (global::Java.Lang.Throwable tr)
	{
		// "(Ljava/lang/Throwable;)Z" takes one Throwable and returns a boolean. The throwable
		// travels as its raw handle in a single slot.
		const string __id = "onDirectionsError.(Ljava/lang/Throwable;)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((tr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tr).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		} finally {
			// Keeps the Throwable wrapper alive until Java has read its handle.
			global::System.GC.KeepAlive (tr);
		}
	}

	/// <summary>
	/// Callback cache for onDirectionsReroute, a void method with no parameters.
	/// </summary>
	static Delegate cb_onDirectionsReroute;
#pragma warning disable 0169
	static Delegate GetOnDirectionsRerouteHandler ()
	{
		if (cb_onDirectionsReroute == null)
			cb_onDirectionsReroute = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDirectionsReroute);
		return cb_onDirectionsReroute;
	}

	static void n_OnDirectionsReroute (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.OnDirectionsReroute ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onDirectionsReroute' and count(parameter)=0]"
	[Register ("onDirectionsReroute", "()V", "GetOnDirectionsRerouteHandler")]
	public virtual unsafe void OnDirectionsReroute ()
	{
		// Signature "()V", the same call shape as EndDirections. Only the Java method that is
		// invoked differs.
		const string __id = "onDirectionsReroute.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onDirectionsStart. It has the same boolean, no-parameter shape as
	/// onDirectionsClosed.
	/// </summary>
	static Delegate cb_onDirectionsStart;
#pragma warning disable 0169
	static Delegate GetOnDirectionsStartHandler ()
	{
		if (cb_onDirectionsStart == null)
			cb_onDirectionsStart = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnDirectionsStart);
		return cb_onDirectionsStart;
	}

	static bool n_OnDirectionsStart (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.OnDirectionsStart ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onDirectionsStart' and count(parameter)=0]"
	[Register ("onDirectionsStart", "()Z", "GetOnDirectionsStartHandler")]
	public virtual unsafe bool OnDirectionsStart ()
	{
		// The boolean that Java returns is passed through as the result. A managed override can
		// replace it, and Java then sees the override's value through n_OnDirectionsStart.
		const string __id = "onDirectionsStart.()Z";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onLocationButtonClick. It is one of four boolean click callbacks, with
	/// onLongPress, onMapClick and onOverviewButtonClick, whose names match the four click events
	/// further down.
	/// </summary>
	static Delegate cb_onLocationButtonClick;
#pragma warning disable 0169
	static Delegate GetOnLocationButtonClickHandler ()
	{
		if (cb_onLocationButtonClick == null)
			cb_onLocationButtonClick = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnLocationButtonClick);
		return cb_onLocationButtonClick;
	}

	/// <summary>
	/// Forwards a location-button click from Java to the managed override and returns the
	/// override's boolean to Java.
	/// </summary>
	static bool n_OnLocationButtonClick (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.OnLocationButtonClick ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onLocationButtonClick' and count(parameter)=0]"
	[Register ("onLocationButtonClick", "()Z", "GetOnLocationButtonClickHandler")]
	public virtual unsafe bool OnLocationButtonClick ()
	{
		// "()Z": no parameters and a boolean result. The value is returned as Java gave it.
		const string __id = "onLocationButtonClick.()Z";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onLocationUpdated. The third IntPtr carries the location object's handle.
	/// </summary>
	static Delegate cb_onLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_;
#pragma warning disable 0169
	static Delegate GetOnLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_Handler ()
	{
		if (cb_onLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_ == null)
			cb_onLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_);
		return cb_onLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_;
	}

	/// <summary>
	/// Wraps the caller-owned location handle with DoNotTransfer. A zero handle reaches
	/// OnLocationUpdated as null.
	/// </summary>
	static void n_OnLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Selnora.Meridian.Location.MeridianLocation location = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (native_location, JniHandleOwnership.DoNotTransfer);
		__this.OnLocationUpdated (location);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onLocationUpdated' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.location.MeridianLocation']]"
	[Register ("onLocationUpdated", "(Lcom/sysanex/meridian/location/MeridianLocation;)V", "GetOnLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_Handler")]
	public virtual unsafe void OnLocationUpdated (global::Selnora.Meridian.Location.MeridianLocation location)
	{
		// Forwards the location to the Java implementation in one slot. A null location travels as
		// a zero handle.
		const string __id = "onLocationUpdated.(Lcom/sysanex/meridian/location/MeridianLocation;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((location == null) ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the location wrapper alive for the duration of the JNI call.
			global::System.GC.KeepAlive (location);
		}
	}

	/// <summary>
	/// Callback cache for onLongPress. Like the other click callbacks, it takes no arguments beyond
	/// the receiver and returns a boolean.
	/// </summary>
	static Delegate cb_onLongPress;
#pragma warning disable 0169
	static Delegate GetOnLongPressHandler ()
	{
		if (cb_onLongPress == null)
			cb_onLongPress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnLongPress);
		return cb_onLongPress;
	}

	static bool n_OnLongPress (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.OnLongPress ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onLongPress' and count(parameter)=0]"
	[Register ("onLongPress", "()Z", "GetOnLongPressHandler")]
	public virtual unsafe bool OnLongPress ()
	{
		// Signature "()Z". The long press itself carries no data into this call, only the
		// receiver.
		const string __id = "onLongPress.()Z";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onMapClick, with the same boolean, no-parameter shape as the long-press
	/// callback.
	/// </summary>
	static Delegate cb_onMapClick;
#pragma warning disable 0169
	static Delegate GetOnMapClickHandler ()
	{
		if (cb_onMapClick == null)
			cb_onMapClick = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnMapClick);
		return cb_onMapClick;
	}

	static bool n_OnMapClick (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.OnMapClick ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onMapClick' and count(parameter)=0]"
	[Register ("onMapClick", "()Z", "GetOnMapClickHandler")]
	public virtual unsafe bool OnMapClick ()
	{
		// The map click carries no coordinates through this signature. "()Z" passes only the
		// receiver and returns a boolean.
		const string __id = "onMapClick.()Z";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onMapLoadFail. It is a void callback, unlike onDirectionsError, even
	/// though it also receives a Throwable.
	/// </summary>
	static Delegate cb_onMapLoadFail_Ljava_lang_Throwable_;
#pragma warning disable 0169
	static Delegate GetOnMapLoadFail_Ljava_lang_Throwable_Handler ()
	{
		if (cb_onMapLoadFail_Ljava_lang_Throwable_ == null)
			cb_onMapLoadFail_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMapLoadFail_Ljava_lang_Throwable_);
		return cb_onMapLoadFail_Ljava_lang_Throwable_;
	}

	/// <summary>
	/// Wraps the Throwable without taking ownership and hands it to the managed override. No result
	/// goes back to Java.
	/// </summary>
	static void n_OnMapLoadFail_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tr)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Java.Lang.Throwable tr = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_tr, JniHandleOwnership.DoNotTransfer);
		__this.OnMapLoadFail (tr);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onMapLoadFail' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
	[Register ("onMapLoadFail", "(Ljava/lang/Throwable;)V", "GetOnMapLoadFail_Ljava_lang_Throwable_Handler")]
	public virtual unsafe void OnMapLoadFail (global::Java.Lang.Throwable tr)
	{
		// "(Ljava/lang/Throwable;)V" takes one Throwable and returns nothing. A null throwable
		// becomes a zero handle.
		const string __id = "onMapLoadFail.(Ljava/lang/Throwable;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((tr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tr).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Holds the Throwable wrapper until the call completes.
			global::System.GC.KeepAlive (tr);
		}
	}

	/// <summary>
	/// Callback cache for onMapLoadFinish, a void method with no parameters.
	/// </summary>
	static Delegate cb_onMapLoadFinish;
#pragma warning disable 0169
	static Delegate GetOnMapLoadFinishHandler ()
	{
		if (cb_onMapLoadFinish == null)
			cb_onMapLoadFinish = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMapLoadFinish);
		return cb_onMapLoadFinish;
	}

	static void n_OnMapLoadFinish (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.OnMapLoadFinish ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onMapLoadFinish' and count(parameter)=0]"
	[Register ("onMapLoadFinish", "()V", "GetOnMapLoadFinishHandler")]
	public virtual unsafe void OnMapLoadFinish ()
	{
		// Signature "()V". The method only reports the event to the Java implementation; no data
		// is exchanged.
		const string __id = "onMapLoadFinish.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onMapLoadStart, which has the same shape as onMapLoadFinish.
	/// </summary>
	static Delegate cb_onMapLoadStart;
#pragma warning disable 0169
	static Delegate GetOnMapLoadStartHandler ()
	{
		if (cb_onMapLoadStart == null)
			cb_onMapLoadStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMapLoadStart);
		return cb_onMapLoadStart;
	}

	static void n_OnMapLoadStart (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.OnMapLoadStart ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onMapLoadStart' and count(parameter)=0]"
	[Register ("onMapLoadStart", "()V", "GetOnMapLoadStartHandler")]
	public virtual unsafe void OnMapLoadStart ()
	{
		// "()V" with no arguments. The event-based MapLoadStart below has no args type for the
		// same reason.
		const string __id = "onMapLoadStart.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onMapRenderFinish, another void, parameterless notification.
	/// </summary>
	static Delegate cb_onMapRenderFinish;
#pragma warning disable 0169
	static Delegate GetOnMapRenderFinishHandler ()
	{
		if (cb_onMapRenderFinish == null)
			cb_onMapRenderFinish = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMapRenderFinish);
		return cb_onMapRenderFinish;
	}

	static void n_OnMapRenderFinish (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.OnMapRenderFinish ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onMapRenderFinish' and count(parameter)=0]"
	[Register ("onMapRenderFinish", "()V", "GetOnMapRenderFinishHandler")]
	public virtual unsafe void OnMapRenderFinish ()
	{
		// Signature "()V", with the same call shape as the other load and render notifications.
		const string __id = "onMapRenderFinish.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onMapTransformChange. The third IntPtr is the Matrix handle.
	/// </summary>
	static Delegate cb_onMapTransformChange_Landroid_graphics_Matrix_;
#pragma warning disable 0169
	static Delegate GetOnMapTransformChange_Landroid_graphics_Matrix_Handler ()
	{
		if (cb_onMapTransformChange_Landroid_graphics_Matrix_ == null)
			cb_onMapTransformChange_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMapTransformChange_Landroid_graphics_Matrix_);
		return cb_onMapTransformChange_Landroid_graphics_Matrix_;
	}

	/// <summary>
	/// The matrix handle is owned by the caller and is valid only during this call, so it is
	/// wrapped with DoNotTransfer. An override that needs the values afterwards must read them
	/// before returning.
	/// </summary>
	static void n_OnMapTransformChange_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transform)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Android.Graphics.Matrix transform = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_transform, JniHandleOwnership.DoNotTransfer);
		__this.OnMapTransformChange (transform);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onMapTransformChange' and count(parameter)=1 and parameter[1][@type='android.graphics.Matrix']]"
	[Register ("onMapTransformChange", "(Landroid/graphics/Matrix;)V", "GetOnMapTransformChange_Landroid_graphics_Matrix_Handler")]
	public virtual unsafe void OnMapTransformChange (global::Android.Graphics.Matrix transform)
	{
		// "(Landroid/graphics/Matrix;)V" takes one Android Matrix and returns nothing. A null
		// matrix is sent as a zero handle.
		const string __id = "onMapTransformChange.(Landroid/graphics/Matrix;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((transform == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transform).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the Matrix wrapper reachable until Java has returned.
			global::System.GC.KeepAlive (transform);
		}
	}

	/// <summary>
	/// Callback cache for onOrientationRight, a void method with no parameters.
	/// </summary>
	static Delegate cb_onOrientationRight;
#pragma warning disable 0169
	static Delegate GetOnOrientationRightHandler ()
	{
		if (cb_onOrientationRight == null)
			cb_onOrientationRight = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnOrientationRight);
		return cb_onOrientationRight;
	}

	static void n_OnOrientationRight (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.OnOrientationRight ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onOrientationRight' and count(parameter)=0]"
	[Register ("onOrientationRight", "()V", "GetOnOrientationRightHandler")]
	public virtual unsafe void OnOrientationRight ()
	{
		// Signature "()V". Nothing is passed beyond the receiver.
		const string __id = "onOrientationRight.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onOrientationUpdated. The third IntPtr carries the orientation object.
	/// </summary>
	static Delegate cb_onOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_;
#pragma warning disable 0169
	static Delegate GetOnOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_Handler ()
	{
		if (cb_onOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_ == null)
			cb_onOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_);
		return cb_onOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_;
	}

	/// <summary>
	/// Wraps the orientation handle without taking ownership. A zero handle arrives as null.
	/// </summary>
	static void n_OnOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_orientation)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Selnora.Meridian.Location.MeridianOrientation orientation = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianOrientation> (native_orientation, JniHandleOwnership.DoNotTransfer);
		__this.OnOrientationUpdated (orientation);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onOrientationUpdated' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.location.MeridianOrientation']]"
	[Register ("onOrientationUpdated", "(Lcom/sysanex/meridian/location/MeridianOrientation;)V", "GetOnOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_Handler")]
	public virtual unsafe void OnOrientationUpdated (global::Selnora.Meridian.Location.MeridianOrientation orientation)
	{
		// Forwards the orientation object in one slot, sending null as a zero handle.
		const string __id = "onOrientationUpdated.(Lcom/sysanex/meridian/location/MeridianOrientation;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((orientation == null) ? IntPtr.Zero : ((global::Java.Lang.Object) orientation).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the orientation wrapper alive until the Java call ends.
			global::System.GC.KeepAlive (orientation);
		}
	}

	/// <summary>
	/// Callback cache for onOrientationWrong, the void, parameterless counterpart of
	/// onOrientationRight.
	/// </summary>
	static Delegate cb_onOrientationWrong;
#pragma warning disable 0169
	static Delegate GetOnOrientationWrongHandler ()
	{
		if (cb_onOrientationWrong == null)
			cb_onOrientationWrong = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnOrientationWrong);
		return cb_onOrientationWrong;
	}

	static void n_OnOrientationWrong (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.OnOrientationWrong ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onOrientationWrong' and count(parameter)=0]"
	[Register ("onOrientationWrong", "()V", "GetOnOrientationWrongHandler")]
	public virtual unsafe void OnOrientationWrong ()
	{
		// Signature "()V". There is no argument array, so the helper receives null.
		const string __id = "onOrientationWrong.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onOverviewButtonClick, the fourth boolean click callback.
	/// </summary>
	static Delegate cb_onOverviewButtonClick;
#pragma warning disable 0169
	static Delegate GetOnOverviewButtonClickHandler ()
	{
		if (cb_onOverviewButtonClick == null)
			cb_onOverviewButtonClick = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnOverviewButtonClick);
		return cb_onOverviewButtonClick;
	}

	static bool n_OnOverviewButtonClick (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.OnOverviewButtonClick ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onOverviewButtonClick' and count(parameter)=0]"
	[Register ("onOverviewButtonClick", "()Z", "GetOnOverviewButtonClickHandler")]
	public virtual unsafe bool OnOverviewButtonClick ()
	{
		// "()Z": no parameters and a boolean result, passed through unchanged.
		const string __id = "onOverviewButtonClick.()Z";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onPlacemarksLoadFinish, a void method with no parameters.
	/// </summary>
	static Delegate cb_onPlacemarksLoadFinish;
#pragma warning disable 0169
	static Delegate GetOnPlacemarksLoadFinishHandler ()
	{
		if (cb_onPlacemarksLoadFinish == null)
			cb_onPlacemarksLoadFinish = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPlacemarksLoadFinish);
		return cb_onPlacemarksLoadFinish;
	}

	static void n_OnPlacemarksLoadFinish (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.OnPlacemarksLoadFinish ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onPlacemarksLoadFinish' and count(parameter)=0]"
	[Register ("onPlacemarksLoadFinish", "()V", "GetOnPlacemarksLoadFinishHandler")]
	public virtual unsafe void OnPlacemarksLoadFinish ()
	{
		// Signature "()V". The event of the same name below uses a plain EventHandler to match.
		const string __id = "onPlacemarksLoadFinish.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onRouteStepIndexChange. Its delegate takes an int rather than a handle,
	/// because Java ints cross JNI by value.
	/// </summary>
	static Delegate cb_onRouteStepIndexChange_I;
#pragma warning disable 0169
	static Delegate GetOnRouteStepIndexChange_IHandler ()
	{
		if (cb_onRouteStepIndexChange_I == null)
			cb_onRouteStepIndexChange_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_OnRouteStepIndexChange_I);
		return cb_onRouteStepIndexChange_I;
	}

	/// <summary>
	/// The index arrives as a plain int, so there is nothing to wrap and no ownership to manage.
	/// The override's boolean is returned to Java.
	/// </summary>
	static bool n_OnRouteStepIndexChange_I (IntPtr jnienv, IntPtr native__this, int index)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.OnRouteStepIndexChange (index);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onRouteStepIndexChange' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("onRouteStepIndexChange", "(I)Z", "GetOnRouteStepIndexChange_IHandler")]
	public virtual unsafe bool OnRouteStepIndexChange (int index)
	{
		const string __id = "onRouteStepIndexChange.(I)Z";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// "(I)Z": one int in and a boolean out. The int is packed straight into the slot. For
			// index 3, the slot holds 3 and the boolean result of the call is returned. Nothing
			// here checks the range, so negative values are forwarded as given.
			__args [0] = new JniArgumentValue (index);
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			// No KeepAlive is needed in this method, because no managed wrapper's handle is
			// passed.
			return __rm;
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for onSourceResult. The delegate carries two handle parameters, one for the
	/// destination and one for the source.
	/// </summary>
	static Delegate cb_onSourceResult_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_Lcom_sysanex_meridian_maps_directions_DirectionsSource_;
#pragma warning disable 0169
	static Delegate GetOnSourceResult_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_Lcom_sysanex_meridian_maps_directions_DirectionsSource_Handler ()
	{
		if (cb_onSourceResult_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_Lcom_sysanex_meridian_maps_directions_DirectionsSource_ == null)
			cb_onSourceResult_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_Lcom_sysanex_meridian_maps_directions_DirectionsSource_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnSourceResult_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_Lcom_sysanex_meridian_maps_directions_DirectionsSource_);
		return cb_onSourceResult_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_Lcom_sysanex_meridian_maps_directions_DirectionsSource_;
	}

	/// <summary>
	/// Both handles belong to the caller and are each wrapped with DoNotTransfer. Either one may be
	/// zero and then reaches the override as null.
	/// </summary>
	static void n_OnSourceResult_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_Lcom_sysanex_meridian_maps_directions_DirectionsSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_destination, IntPtr native_source)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Selnora.Meridian.Maps.Directions.DirectionsDestination destination = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination> (native_destination, JniHandleOwnership.DoNotTransfer);
		global::Selnora.Meridian.Maps.Directions.DirectionsSource source = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsSource> (native_source, JniHandleOwnership.DoNotTransfer);
		__this.OnSourceResult (destination, source);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onSourceResult' and count(parameter)=2 and parameter[1][@type='com.sysanex.meridian.maps.directions.DirectionsDestination'] and parameter[2][@type='com.sysanex.meridian.maps.directions.DirectionsSource']]"
	[Register ("onSourceResult", "(Lcom/sysanex/meridian/maps/directions/DirectionsDestination;Lcom/sysanex/meridian/maps/directions/DirectionsSource;)V", "GetOnSourceResult_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_Lcom_sysanex_meridian_maps_directions_DirectionsSource_Handler")]
	protected virtual unsafe void OnSourceResult (global::Selnora.Meridian.Maps.Directions.DirectionsDestination destination, global::Selnora.Meridian.Maps.Directions.DirectionsSource source)
	{
		// This member is protected rather than public, so it can be called or overridden only from
		// MapFragment and its subclasses. Java still reaches it through the registered callback.
		const string __id = "onSourceResult.(Lcom/sysanex/meridian/maps/directions/DirectionsDestination;Lcom/sysanex/meridian/maps/directions/DirectionsSource;)V";
		try {
			// Two slots are used, one per Java parameter. Slot 0 is the destination and slot 1 the
			// source, in the order of the JNI signature. Swapping them would hand each object to a
			// parameter of the other type.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((destination == null) ? IntPtr.Zero : ((global::Java.Lang.Object) destination).Handle);
			__args [1] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Both wrappers are kept alive, because both raw handles are in use until Java
			// returns.
			global::System.GC.KeepAlive (destination);
			global::System.GC.KeepAlive (source);
		}
	}

	/// <summary>
	/// Callback cache for onUseAccessiblePathsChange, a void method with no parameters.
	/// </summary>
	static Delegate cb_onUseAccessiblePathsChange;
#pragma warning disable 0169
	static Delegate GetOnUseAccessiblePathsChangeHandler ()
	{
		if (cb_onUseAccessiblePathsChange == null)
			cb_onUseAccessiblePathsChange = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnUseAccessiblePathsChange);
		return cb_onUseAccessiblePathsChange;
	}

	static void n_OnUseAccessiblePathsChange (IntPtr jnienv, IntPtr native__this)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.OnUseAccessiblePathsChange ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='onUseAccessiblePathsChange' and count(parameter)=0]"
	[Register ("onUseAccessiblePathsChange", "()V", "GetOnUseAccessiblePathsChangeHandler")]
	public virtual unsafe void OnUseAccessiblePathsChange ()
	{
		// Signature "()V". The change is reported without any value, so the Java side holds the
		// current setting.
		const string __id = "onUseAccessiblePathsChange.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	/// <summary>
	/// Callback cache for setMapClickEventListener. The suffix encodes the nested listener
	/// interface, written with $ in its JNI name.
	/// </summary>
	static Delegate cb_setMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_;
#pragma warning disable 0169
	static Delegate GetSetMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_Handler ()
	{
		if (cb_setMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_ == null)
			cb_setMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_);
		return cb_setMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_;
	}

	/// <summary>
	/// Called when Java sets the click listener on a managed subclass. The listener is wrapped as
	/// the interface type without taking ownership.
	/// </summary>
	static void n_SetMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Selnora.Meridian.Maps.MapView.IMapClickEventListener listener = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapClickEventListener> (native_listener, JniHandleOwnership.DoNotTransfer);
		__this.SetMapClickEventListener (listener);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='setMapClickEventListener' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.MapView.MapClickEventListener']]"
	[Register ("setMapClickEventListener", "(Lcom/sysanex/meridian/maps/MapView$MapClickEventListener;)V", "GetSetMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_Handler")]
	public virtual unsafe void SetMapClickEventListener (global::Selnora.Meridian.Maps.MapView.IMapClickEventListener listener)
	{
		// The "$" in the signature marks the listener as a nested type of the map view class.
		const string __id = "setMapClickEventListener.(Lcom/sysanex/meridian/maps/MapView$MapClickEventListener;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is sent as a zero handle. The remove accessors of the click events
			// make exactly this call once their implementor reports it is empty.
			__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (listener);
		}
	}

	/// <summary>
	/// Callback cache for setMapEventListener, which follows the same scheme as the click-listener
	/// setter.
	/// </summary>
	static Delegate cb_setMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_;
#pragma warning disable 0169
	static Delegate GetSetMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_Handler ()
	{
		if (cb_setMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_ == null)
			cb_setMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_);
		return cb_setMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_;
	}

	/// <summary>
	/// Wraps the incoming map-event listener as its interface type and forwards it to the virtual
	/// setter.
	/// </summary>
	static void n_SetMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Selnora.Meridian.Maps.MapView.IMapEventListener listener = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapEventListener> (native_listener, JniHandleOwnership.DoNotTransfer);
		__this.SetMapEventListener (listener);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='setMapEventListener' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.MapView.MapEventListener']]"
	[Register ("setMapEventListener", "(Lcom/sysanex/meridian/maps/MapView$MapEventListener;)V", "GetSetMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_Handler")]
	public virtual unsafe void SetMapEventListener (global::Selnora.Meridian.Maps.MapView.IMapEventListener listener)
	{
		const string __id = "setMapEventListener.(Lcom/sysanex/meridian/maps/MapView$MapEventListener;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener becomes a zero handle. The remove accessors of the map events use
			// SetMapEventListener(null) to unregister.
			__args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (listener);
		}
	}

	/// <summary>
	/// Callback cache for startDirections. The third IntPtr is the destination handle.
	/// </summary>
	static Delegate cb_startDirections_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_;
#pragma warning disable 0169
	static Delegate GetStartDirections_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_Handler ()
	{
		if (cb_startDirections_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_ == null)
			cb_startDirections_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_StartDirections_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_);
		return cb_startDirections_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_;
	}

	/// <summary>
	/// Wraps the caller-owned destination handle and forwards it to the managed override. A zero
	/// handle becomes null.
	/// </summary>
	static void n_StartDirections_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_ (IntPtr jnienv, IntPtr native__this, IntPtr native_destination)
	{
		Selnora.Meridian.Maps.MapFragment __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Selnora.Meridian.Maps.Directions.DirectionsDestination destination = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination> (native_destination, JniHandleOwnership.DoNotTransfer);
		__this.StartDirections (destination);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment']/method[@name='startDirections' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.directions.DirectionsDestination']]"
	[Register ("startDirections", "(Lcom/sysanex/meridian/maps/directions/DirectionsDestination;)V", "GetStartDirections_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_Handler")]
	public virtual unsafe void StartDirections (global::Selnora.Meridian.Maps.Directions.DirectionsDestination destination)
	{
		// "(…DirectionsDestination;)V" takes one destination and returns nothing. A null
		// destination is sent as a zero handle.
		const string __id = "startDirections.(Lcom/sysanex/meridian/maps/directions/DirectionsDestination;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((destination == null) ? IntPtr.Zero : ((global::Java.Lang.Object) destination).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the destination wrapper alive until Java has read it.
			global::System.GC.KeepAlive (destination);
		}
	}

	/// <summary>
	/// Weak reference to the one implementor shared by the four click events. Because it is weak,
	/// this fragment does not keep the implementor alive by itself. Calling
	/// SetMapClickEventListener directly passes another listener to the same Java setter these
	/// events use.
	/// </summary>
	WeakReference weak_implementor_SetMapClickEventListener;

	/// <summary>
	/// EventHelper reuses the implementor in the weak reference if it is still alive. Otherwise it
	/// creates one with __CreateIMapClickEventListenerImplementor, registers it through
	/// SetMapClickEventListener and stores it. The lambda then adds the handler to the
	/// implementor's location-button delegate.
	/// </summary>
	public event EventHandler<MapView.LocationButtonClickEventArgs> LocationButtonClick {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<global::Selnora.Meridian.Maps.MapView.IMapClickEventListener, global::Selnora.Meridian.Maps.MapView.IMapClickEventListenerImplementor> (
					ref weak_implementor_SetMapClickEventListener,
					__CreateIMapClickEventListenerImplementor,
					SetMapClickEventListener,
					__h => __h.OnLocationButtonClickHandler += value);
		}
		// Removal first detaches the handler through the lambda. SetMapClickEventListener(null) is
		// called and the weak reference cleared only when __IsEmpty reports the shared implementor
		// empty. Because the four click events share that implementor, removing one event's last
		// handler does not by itself unregister the listener.
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<global::Selnora.Meridian.Maps.MapView.IMapClickEventListener, global::Selnora.Meridian.Maps.MapView.IMapClickEventListenerImplementor>(
					ref weak_implementor_SetMapClickEventListener,
					global::Selnora.Meridian.Maps.MapView.IMapClickEventListenerImplementor.__IsEmpty,
					__v => SetMapClickEventListener (null),
					__h => __h.OnLocationButtonClickHandler -= value);
		}
	}

	/// <summary>
	/// Uses the same shared click implementor and registration path as LocationButtonClick. Only
	/// the delegate field changes, here OnLongPressHandler.
	/// </summary>
	public event EventHandler<MapView.LongPressEventArgs> LongPress {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<global::Selnora.Meridian.Maps.MapView.IMapClickEventListener, global::Selnora.Meridian.Maps.MapView.IMapClickEventListenerImplementor> (
					ref weak_implementor_SetMapClickEventListener,
					__CreateIMapClickEventListenerImplementor,
					SetMapClickEventListener,
					__h => __h.OnLongPressHandler += value);
		}
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<global::Selnora.Meridian.Maps.MapView.IMapClickEventListener, global::Selnora.Meridian.Maps.MapView.IMapClickEventListenerImplementor>(
					ref weak_implementor_SetMapClickEventListener,
					global::Selnora.Meridian.Maps.MapView.IMapClickEventListenerImplementor.__IsEmpty,
					__v => SetMapClickEventListener (null),
					__h => __h.OnLongPressHandler -= value);
		}
	}

	/// <summary>
	/// Map clicks go through the same implementor and weak slot. The handler is attached to
	/// OnMapClickHandler.
	/// </summary>
	public event EventHandler<MapView.MapClickEventArgs> MapClick {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<global::Selnora.Meridian.Maps.MapView.IMapClickEventListener, global::Selnora.Meridian.Maps.MapView.IMapClickEventListenerImplementor> (
					ref weak_implementor_SetMapClickEventListener,
					__CreateIMapClickEventListenerImplementor,
					SetMapClickEventListener,
					__h => __h.OnMapClickHandler += value);
		}
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<global::Selnora.Meridian.Maps.MapView.IMapClickEventListener, global::Selnora.Meridian.Maps.MapView.IMapClickEventListenerImplementor>(
					ref weak_implementor_SetMapClickEventListener,
					global::Selnora.Meridian.Maps.MapView.IMapClickEventListenerImplementor.__IsEmpty,
					__v => SetMapClickEventListener (null),
					__h => __h.OnMapClickHandler -= value);
		}
	}

	/// <summary>
	/// Fourth user of the shared click implementor. Adding or removing here affects whether the
	/// Java click listener stays registered only through the __IsEmpty check on removal.
	/// </summary>
	public event EventHandler<MapView.OverviewButtonClickEventArgs> OverviewButtonClick {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<global::Selnora.Meridian.Maps.MapView.IMapClickEventListener, global::Selnora.Meridian.Maps.MapView.IMapClickEventListenerImplementor> (
					ref weak_implementor_SetMapClickEventListener,
					__CreateIMapClickEventListenerImplementor,
					SetMapClickEventListener,
					__h => __h.OnOverviewButtonClickHandler += value);
		}
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<global::Selnora.Meridian.Maps.MapView.IMapClickEventListener, global::Selnora.Meridian.Maps.MapView.IMapClickEventListenerImplementor>(
					ref weak_implementor_SetMapClickEventListener,
					global::Selnora.Meridian.Maps.MapView.IMapClickEventListenerImplementor.__IsEmpty,
					__v => SetMapClickEventListener (null),
					__h => __h.OnOverviewButtonClickHandler -= value);
		}
	}

	/// <summary>
	/// Factory passed to EventHelper. It runs only when no live implementor is held, and it builds
	/// the implementor with this fragment.
	/// </summary>
	global::Selnora.Meridian.Maps.MapView.IMapClickEventListenerImplementor __CreateIMapClickEventListenerImplementor ()
	{
		return new global::Selnora.Meridian.Maps.MapView.IMapClickEventListenerImplementor (this);
	}

	/// <summary>
	/// Weak slot for the implementor shared by the eight map events. It is separate from the click
	/// slot, so subscribing to map events registers through SetMapEventListener and never through
	/// the click-listener setter.
	/// </summary>
	WeakReference weak_implementor_SetMapEventListener;

	/// <summary>
	/// The first LocationUpdated subscriber creates and registers the map-event implementor if none
	/// is alive. Later subscribers to any of the eight map events reuse it.
	/// </summary>
	public event EventHandler<MapView.LocationUpdatedEventArgs> LocationUpdated {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor> (
					ref weak_implementor_SetMapEventListener,
					__CreateIMapEventListenerImplementor,
					SetMapEventListener,
					__h => __h.OnLocationUpdatedHandler += value);
		}
		// Detaches the location handler. The map listener is set to null only when __IsEmpty
		// reports that no handler is left on the shared implementor.
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor>(
					ref weak_implementor_SetMapEventListener,
					global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor.__IsEmpty,
					__v => SetMapEventListener (null),
					__h => __h.OnLocationUpdatedHandler -= value);
		}
	}

	/// <summary>
	/// Load failures go through the shared map-event implementor on its OnMapLoadFailHandler
	/// delegate.
	/// </summary>
	public event EventHandler<MapView.MapLoadFailEventArgs> MapLoadFail {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor> (
					ref weak_implementor_SetMapEventListener,
					__CreateIMapEventListenerImplementor,
					SetMapEventListener,
					__h => __h.OnMapLoadFailHandler += value);
		}
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor>(
					ref weak_implementor_SetMapEventListener,
					global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor.__IsEmpty,
					__v => SetMapEventListener (null),
					__h => __h.OnMapLoadFailHandler -= value);
		}
	}

	/// <summary>
	/// A plain EventHandler with no args type matches a Java callback that takes no parameters.
	/// MapLoadStart, MapRenderFinish and PlacemarksLoadFinish do the same.
	/// </summary>
	public event EventHandler MapLoadFinish {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor> (
					ref weak_implementor_SetMapEventListener,
					__CreateIMapEventListenerImplementor,
					SetMapEventListener,
					__h => __h.OnMapLoadFinishHandler += value);
		}
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor>(
					ref weak_implementor_SetMapEventListener,
					global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor.__IsEmpty,
					__v => SetMapEventListener (null),
					__h => __h.OnMapLoadFinishHandler -= value);
		}
	}

	/// <summary>
	/// Uses the same registration path as MapLoadFinish, with the handler on OnMapLoadStartHandler.
	/// </summary>
	public event EventHandler MapLoadStart {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor> (
					ref weak_implementor_SetMapEventListener,
					__CreateIMapEventListenerImplementor,
					SetMapEventListener,
					__h => __h.OnMapLoadStartHandler += value);
		}
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor>(
					ref weak_implementor_SetMapEventListener,
					global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor.__IsEmpty,
					__v => SetMapEventListener (null),
					__h => __h.OnMapLoadStartHandler -= value);
		}
	}

	/// <summary>
	/// Render completion is attached to OnMapRenderFinishHandler on the shared map-event
	/// implementor.
	/// </summary>
	public event EventHandler MapRenderFinish {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor> (
					ref weak_implementor_SetMapEventListener,
					__CreateIMapEventListenerImplementor,
					SetMapEventListener,
					__h => __h.OnMapRenderFinishHandler += value);
		}
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor>(
					ref weak_implementor_SetMapEventListener,
					global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor.__IsEmpty,
					__v => SetMapEventListener (null),
					__h => __h.OnMapRenderFinishHandler -= value);
		}
	}

	/// <summary>
	/// Transform changes carry an args type, unlike the parameterless notifications, because the
	/// Java callback receives a Matrix.
	/// </summary>
	public event EventHandler<MapView.MapTransformChangeEventArgs> MapTransformChange {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor> (
					ref weak_implementor_SetMapEventListener,
					__CreateIMapEventListenerImplementor,
					SetMapEventListener,
					__h => __h.OnMapTransformChangeHandler += value);
		}
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor>(
					ref weak_implementor_SetMapEventListener,
					global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor.__IsEmpty,
					__v => SetMapEventListener (null),
					__h => __h.OnMapTransformChangeHandler -= value);
		}
	}

	/// <summary>
	/// Orientation updates share the map-event implementor. Removing the last orientation handler
	/// leaves the Java listener set while other map events still have handlers.
	/// </summary>
	public event EventHandler<MapView.OrientationUpdatedEventArgs> OrientationUpdated {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor> (
					ref weak_implementor_SetMapEventListener,
					__CreateIMapEventListenerImplementor,
					SetMapEventListener,
					__h => __h.OnOrientationUpdatedHandler += value);
		}
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor>(
					ref weak_implementor_SetMapEventListener,
					global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor.__IsEmpty,
					__v => SetMapEventListener (null),
					__h => __h.OnOrientationUpdatedHandler -= value);
		}
	}

	/// <summary>
	/// Last of the eight map events. Its removal follows the same empty check before
	/// SetMapEventListener(null) is called.
	/// </summary>
	public event EventHandler PlacemarksLoadFinish {
		add {
			global::Java.Interop.EventHelper.AddEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor> (
					ref weak_implementor_SetMapEventListener,
					__CreateIMapEventListenerImplementor,
					SetMapEventListener,
					__h => __h.OnPlacemarksLoadFinishHandler += value);
		}
		remove {
			global::Java.Interop.EventHelper.RemoveEventHandler<global::Selnora.Meridian.Maps.MapView.IMapEventListener, global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor>(
					ref weak_implementor_SetMapEventListener,
					global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor.__IsEmpty,
					__v => SetMapEventListener (null),
					__h => __h.OnPlacemarksLoadFinishHandler -= value);
		}
	}

	/// <summary>
	/// Factory for the map-event implementor. Like the click factory, it builds the implementor
	/// with this fragment and runs only when the weak slot holds no live instance.
	/// </summary>
	global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor __CreateIMapEventListenerImplementor ()
	{
		return new global::Selnora.Meridian.Maps.MapView.IMapEventListenerImplementor (this);
	}

	/// <summary>
	/// Wrapper for the nested Java builder class, written with $Builder in its JNI name. Each
	/// setter returns a Builder, so calls can be chained, and Build returns a MapFragment wrapper.
	/// Every call goes to Java at once, and this class keeps no state besides its Java handle.
	/// </summary>
	[Register ("com/sysanex/meridian/maps/MapFragment$Builder", DoNotGenerateAcw=true)]
	public class Builder : global::Java.Lang.Object {
		/// <summary>
		/// Separate peer table bound to the nested Java class, so the builder's method ids are
		/// resolved on the builder and not on the fragment.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/MapFragment$Builder", typeof (Builder));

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
		/// Wraps an existing Java builder, for example the one a setter returns, under the given
		/// ownership rule.
		/// </summary>
		protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment.Builder']/constructor[@name='MapFragment.Builder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java builder is already bound to this object, the same guard
			// as in the fragment constructor.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The runtime type decides which Java class is allocated: the builder itself, or the
			// Java type of a managed Builder subclass.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Callback cache for build. The field and connector names are scoped to this nested class,
		/// so they do not clash with the outer class's caches.
		/// </summary>
		static Delegate cb_build;
#pragma warning disable 0169
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
			return cb_build;
		}

		/// <summary>
		/// Called from Java when a managed Builder subclass overrides Build. The fragment it
		/// returns goes back to Java as a new local reference, or as a zero handle when it is null.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			Selnora.Meridian.Maps.MapFragment.Builder __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment.Builder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lcom/sysanex/meridian/maps/MapFragment;", "GetBuildHandler")]
		public virtual unsafe global::Selnora.Meridian.Maps.MapFragment Build ()
		{
			// "()" followed by the fragment type means no parameters and a fragment result.
			const string __id = "build.()Lcom/sysanex/meridian/maps/MapFragment;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The fragment reference is wrapped with TransferLocalRef, using MapFragment's
				// (IntPtr, JniHandleOwnership) constructor when a new wrapper is needed.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapFragment> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Callback cache for setAppKey. Like every builder setter, it returns a handle, so the
		/// delegate is a Func ending in IntPtr.
		/// </summary>
		static Delegate cb_setAppKey_Lcom_sysanex_meridian_editor_EditorKey_;
#pragma warning disable 0169
		static Delegate GetSetAppKey_Lcom_sysanex_meridian_editor_EditorKey_Handler ()
		{
			if (cb_setAppKey_Lcom_sysanex_meridian_editor_EditorKey_ == null)
				cb_setAppKey_Lcom_sysanex_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetAppKey_Lcom_sysanex_meridian_editor_EditorKey_);
			return cb_setAppKey_Lcom_sysanex_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// Wraps the key without taking ownership, calls the managed setter, and returns the
		/// builder it yields to Java as a local reference.
		/// </summary>
		static IntPtr n_SetAppKey_Lcom_sysanex_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appKey)
		{
			Selnora.Meridian.Maps.MapFragment.Builder __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Editor.EditorKey appKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_appKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetAppKey (appKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment.Builder']/method[@name='setAppKey' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.editor.EditorKey']]"
		[Register ("setAppKey", "(Lcom/sysanex/meridian/editor/EditorKey;)Lcom/sysanex/meridian/maps/MapFragment$Builder;", "GetSetAppKey_Lcom_sysanex_meridian_editor_EditorKey_Handler")]
		public virtual unsafe global::Selnora.Meridian.Maps.MapFragment.Builder SetAppKey (global::Selnora.Meridian.Editor.EditorKey appKey)
		{
			// Signature: one key object in, a builder out. The returned builder is what makes
			// chaining possible.
			const string __id = "setAppKey.(Lcom/sysanex/meridian/editor/EditorKey;)Lcom/sysanex/meridian/maps/MapFragment$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((appKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The builder that Java returns is wrapped with TransferLocalRef. A chain such as
				// SetAppKey(k).SetMapKey(m) makes one JNI call per setter and wraps each returned
				// builder.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapFragment.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the key wrapper alive until the Java setter has returned.
				global::System.GC.KeepAlive (appKey);
			}
		}

		/// <summary>
		/// Callback cache for setDestination, with the same handle-in, builder-out shape as
		/// setAppKey.
		/// </summary>
		static Delegate cb_setDestination_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_;
#pragma warning disable 0169
		static Delegate GetSetDestination_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_Handler ()
		{
			if (cb_setDestination_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_ == null)
				cb_setDestination_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDestination_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_);
			return cb_setDestination_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_;
		}

		/// <summary>
		/// The destination handle is caller-owned. A zero value reaches SetDestination as null.
		/// </summary>
		static IntPtr n_SetDestination_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_ (IntPtr jnienv, IntPtr native__this, IntPtr native_destination)
		{
			Selnora.Meridian.Maps.MapFragment.Builder __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.Directions.DirectionsDestination destination = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination> (native_destination, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetDestination (destination));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment.Builder']/method[@name='setDestination' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.directions.DirectionsDestination']]"
		[Register ("setDestination", "(Lcom/sysanex/meridian/maps/directions/DirectionsDestination;)Lcom/sysanex/meridian/maps/MapFragment$Builder;", "GetSetDestination_Lcom_sysanex_meridian_maps_directions_DirectionsDestination_Handler")]
		public virtual unsafe global::Selnora.Meridian.Maps.MapFragment.Builder SetDestination (global::Selnora.Meridian.Maps.Directions.DirectionsDestination destination)
		{
			const string __id = "setDestination.(Lcom/sysanex/meridian/maps/directions/DirectionsDestination;)Lcom/sysanex/meridian/maps/MapFragment$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null destination is sent to Java as a zero handle. Nothing here rejects it.
				__args [0] = new JniArgumentValue ((destination == null) ? IntPtr.Zero : ((global::Java.Lang.Object) destination).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapFragment.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (destination);
			}
		}

		/// <summary>
		/// This cache repeats the outer class's field name, but it lives in the nested class. The
		/// two caches are therefore distinct, and each connector wraps its own n_ method.
		/// </summary>
		static Delegate cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_;
#pragma warning disable 0169
		static Delegate GetSetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_Handler ()
		{
			if (cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_ == null)
				cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_);
			return cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_;
		}

		/// <summary>
		/// Unlike the outer setter callback, this one returns a handle, because the Java builder
		/// method returns the builder.
		/// </summary>
		static IntPtr n_SetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_directionsOptions)
		{
			Selnora.Meridian.Maps.MapFragment.Builder __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.Directions.DirectionsOptions directionsOptions = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsOptions> (native_directionsOptions, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetDirectionsOptions (directionsOptions));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment.Builder']/method[@name='setDirectionsOptions' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.directions.DirectionsOptions']]"
		[Register ("setDirectionsOptions", "(Lcom/sysanex/meridian/maps/directions/DirectionsOptions;)Lcom/sysanex/meridian/maps/MapFragment$Builder;", "GetSetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_Handler")]
		public virtual unsafe global::Selnora.Meridian.Maps.MapFragment.Builder SetDirectionsOptions (global::Selnora.Meridian.Maps.Directions.DirectionsOptions directionsOptions)
		{
			const string __id = "setDirectionsOptions.(Lcom/sysanex/meridian/maps/directions/DirectionsOptions;)Lcom/sysanex/meridian/maps/MapFragment$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((directionsOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) directionsOptions).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned builder reference is owned here and released after wrapping.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapFragment.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (directionsOptions);
			}
		}

		/// <summary>
		/// Callback cache for setMapKey. It takes the same key type as setAppKey but is registered
		/// under its own Java method name.
		/// </summary>
		static Delegate cb_setMapKey_Lcom_sysanex_meridian_editor_EditorKey_;
#pragma warning disable 0169
		static Delegate GetSetMapKey_Lcom_sysanex_meridian_editor_EditorKey_Handler ()
		{
			if (cb_setMapKey_Lcom_sysanex_meridian_editor_EditorKey_ == null)
				cb_setMapKey_Lcom_sysanex_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMapKey_Lcom_sysanex_meridian_editor_EditorKey_);
			return cb_setMapKey_Lcom_sysanex_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// Wraps the map key without taking ownership and returns the resulting builder to Java.
		/// </summary>
		static IntPtr n_SetMapKey_Lcom_sysanex_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapKey)
		{
			Selnora.Meridian.Maps.MapFragment.Builder __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Editor.EditorKey mapKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_mapKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetMapKey (mapKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment.Builder']/method[@name='setMapKey' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.editor.EditorKey']]"
		[Register ("setMapKey", "(Lcom/sysanex/meridian/editor/EditorKey;)Lcom/sysanex/meridian/maps/MapFragment$Builder;", "GetSetMapKey_Lcom_sysanex_meridian_editor_EditorKey_Handler")]
		public virtual unsafe global::Selnora.Meridian.Maps.MapFragment.Builder SetMapKey (global::Selnora.Meridian.Editor.EditorKey mapKey)
		{
			const string __id = "setMapKey.(Lcom/sysanex/meridian/editor/EditorKey;)Lcom/sysanex/meridian/maps/MapFragment$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mapKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapKey).Handle);
				// The Java setMapKey is invoked with one key slot. A null key travels as a zero
				// handle.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapFragment.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (mapKey);
			}
		}

		/// <summary>
		/// Callback cache for the builder's setMapOptions, which is separate from the fragment's
		/// MapOptions setter cache.
		/// </summary>
		static Delegate cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_;
#pragma warning disable 0169
		static Delegate GetSetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_Handler ()
		{
			if (cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_ == null)
				cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_);
			return cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_;
		}

		/// <summary>
		/// Forwards the options to the managed builder override and converts the builder it returns
		/// into a local handle.
		/// </summary>
		static IntPtr n_SetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapOptions)
		{
			Selnora.Meridian.Maps.MapFragment.Builder __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.MapOptions mapOptions = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapOptions> (native_mapOptions, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetMapOptions (mapOptions));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment.Builder']/method[@name='setMapOptions' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.MapOptions']]"
		[Register ("setMapOptions", "(Lcom/sysanex/meridian/maps/MapOptions;)Lcom/sysanex/meridian/maps/MapFragment$Builder;", "GetSetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_Handler")]
		public virtual unsafe global::Selnora.Meridian.Maps.MapFragment.Builder SetMapOptions (global::Selnora.Meridian.Maps.MapOptions mapOptions)
		{
			const string __id = "setMapOptions.(Lcom/sysanex/meridian/maps/MapOptions;)Lcom/sysanex/meridian/maps/MapFragment$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mapOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapOptions).Handle);
				// Virtual or non-virtual dispatch is chosen per instance, as for the fragment's
				// members.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapFragment.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (mapOptions);
			}
		}

		/// <summary>
		/// Callback cache for setPlacemarkId, the only builder setter whose parameter is a Java
		/// string.
		/// </summary>
		static Delegate cb_setPlacemarkId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPlacemarkId_Ljava_lang_String_Handler ()
		{
			if (cb_setPlacemarkId_Ljava_lang_String_ == null)
				cb_setPlacemarkId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPlacemarkId_Ljava_lang_String_);
			return cb_setPlacemarkId_Ljava_lang_String_;
		}

		static IntPtr n_SetPlacemarkId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_placemarkId)
		{
			Selnora.Meridian.Maps.MapFragment.Builder __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java string arrives as a jstring handle and GetString turns it into a managed
			// string. A zero handle gives null.
			string placemarkId = JNIEnv.GetString (native_placemarkId, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPlacemarkId (placemarkId));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment.Builder']/method[@name='setPlacemarkId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setPlacemarkId", "(Ljava/lang/String;)Lcom/sysanex/meridian/maps/MapFragment$Builder;", "GetSetPlacemarkId_Ljava_lang_String_Handler")]
		public virtual unsafe global::Selnora.Meridian.Maps.MapFragment.Builder SetPlacemarkId (string placemarkId)
		{
			const string __id = "setPlacemarkId.(Ljava/lang/String;)Lcom/sysanex/meridian/maps/MapFragment$Builder;";
			// A managed string has no Java handle of its own, so a Java string is created
			// explicitly. NewString returns a local reference, or a zero handle for null.
			IntPtr native_placemarkId = JNIEnv.NewString (placemarkId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The slot holds the new jstring handle itself, with no cast to Java.Lang.Object.
				__args [0] = new JniArgumentValue (native_placemarkId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapFragment.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The local reference from NewString is owned by this method and is deleted
				// whether the call returned or threw. This takes the place of the GC.KeepAlive
				// used for object parameters.
				JNIEnv.DeleteLocalRef (native_placemarkId);
			}
		}

		/// <summary>
		/// Callback cache for setSource, the last of the chained builder setters.
		/// </summary>
		static Delegate cb_setSource_Lcom_sysanex_meridian_maps_directions_DirectionsSource_;
#pragma warning disable 0169
		static Delegate GetSetSource_Lcom_sysanex_meridian_maps_directions_DirectionsSource_Handler ()
		{
			if (cb_setSource_Lcom_sysanex_meridian_maps_directions_DirectionsSource_ == null)
				cb_setSource_Lcom_sysanex_meridian_maps_directions_DirectionsSource_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSource_Lcom_sysanex_meridian_maps_directions_DirectionsSource_);
			return cb_setSource_Lcom_sysanex_meridian_maps_directions_DirectionsSource_;
		}

		/// <summary>
		/// Wraps the caller-owned source handle and returns the builder from the managed override
		/// as a local reference.
		/// </summary>
		static IntPtr n_SetSource_Lcom_sysanex_meridian_maps_directions_DirectionsSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source)
		{
			Selnora.Meridian.Maps.MapFragment.Builder __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.MapFragment.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.Directions.DirectionsSource source = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsSource> (native_source, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetSource (source));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapFragment.Builder']/method[@name='setSource' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.directions.DirectionsSource']]"
		[Register ("setSource", "(Lcom/sysanex/meridian/maps/directions/DirectionsSource;)Lcom/sysanex/meridian/maps/MapFragment$Builder;", "GetSetSource_Lcom_sysanex_meridian_maps_directions_DirectionsSource_Handler")]
		public virtual unsafe global::Selnora.Meridian.Maps.MapFragment.Builder SetSource (global::Selnora.Meridian.Maps.Directions.DirectionsSource source)
		{
			// Signature: one source object in, a builder out. The returned builder is wrapped with
			// TransferLocalRef like every other setter.
			const string __id = "setSource.(Lcom/sysanex/meridian/maps/directions/DirectionsSource;)Lcom/sysanex/meridian/maps/MapFragment$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapFragment.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the source wrapper alive until Java has finished the call.
				global::System.GC.KeepAlive (source);
			}
		}

	}
}
}
