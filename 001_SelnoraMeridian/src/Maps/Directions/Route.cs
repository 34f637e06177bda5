/*
 * Wraps a Java route object so C# code can read its data and call its route queries through JNI.
 * Each member looks up a Java method or field by its name and signature in the shared `_members`
 * table. It passes arguments as JNI handles, with a null argument sent as a zero handle, and turns
 * returned references or arrays back into managed objects. The static `Get…Handler`/`n_…` pairs
 * run the other way: Java calls come back into the managed virtual members, so a managed
 * subclass's overrides take effect. Routes come from `FromJSONObject` or the default constructor,
 * and `AutoAdvanceInfo` instances come back from `GetAutoAdvanceInfo`.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Selnora.Meridian.Maps.Directions
{
	/// <summary>
	/// DoNotGenerateAcw=true means the Java class already exists, so no Java-side wrapper class is
	/// emitted for this type. The JNI name ties this managed type to that Java class for lookups
	/// and for wrapping returned handles.
	/// </summary>
	[global::Android.Runtime.Register ("com/sysanex/meridian/maps/directions/Route", DoNotGenerateAcw=true)]
	public class Route : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Yields the JNI class reference that `_members` resolves from the registered class name.
		/// `ThresholdClass` returns it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Together with `ThresholdClass`, this names the exact type and Java class this wrapper
		/// binds. The runtime compares them with an instance's real type when it chooses how to
		/// dispatch calls.
		/// </summary>
		protected override unsafe global::System.Type ThresholdType {
			get { return typeof (Route); }
		}

		/// <summary>
		/// Must name the same Java class as `ThresholdType`'s binding. Otherwise type checks
		/// against the Java object would use the wrong class.
		/// </summary>
		protected override unsafe IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Hands the runtime this class's own member table rather than the base class's, so lookups
		/// go against the route class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Shared by every member of this class. It resolves the Java class and caches method and
		/// field IDs keyed by the `__id` strings, so each lookup by name happens only once per ID.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/directions/Route", typeof (Route));

		/// <summary>
		/// Reads the Java class's static int field on every access, with no managed-side caching. A
		/// change on the Java side shows up on the next read.
		/// </summary>
		[Register ("k")]
		public  static int K {
			get {
				// The key is "field name.JNI type". "I" is the JNI code for int, and it must match
				// the Java field's declared type or the lookup fails.
				return _members.StaticFields.GetInt32Value ("k.I");
			}
		}

		/// <summary>
		/// Calls the Java getter each time it is read; nothing is stored on the managed side. A
		/// null Java result comes back as null.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Maps.Directions.DirectionsDestination.MapPoint DestinationInfo {
			[Register ("getDestinationInfo", "()Lcom/sysanex/meridian/maps/directions/DirectionsDestination$MapPoint;", "GetGetDestinationInfoHandler")]
			get {
				// The "name.signature" string is both the lookup key in `_members` and the exact
				// Java method signature. Editing it without matching the Java method breaks the
				// method lookup.
				const string __id = "getDestinationInfo.()Lcom/sysanex/meridian/maps/directions/DirectionsDestination$MapPoint;";
			
				// The arguments pointer is null because the getter takes none. If this object is
				// exactly a Route, the Java method is called virtually. For a managed subclass,
				// the runtime calls Route's Java implementation non-virtually, so an override that
				// calls base reaches Java instead of looping back through `n_GetDestinationInfo`.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference returned by JNI to the wrapper, which
				// releases it. A zero handle becomes null.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsDestination.MapPoint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static factory that passes the JSON and the three context objects to the Java
		/// `fromJSONObject` method and wraps the Route it returns. The empty third Register
		/// argument means there is no callback, because a static method cannot be overridden from
		/// C#.
		/// </summary>
		[Register ("fromJSONObject", "(Lorg/json/JSONObject;Lcom/sysanex/meridian/editor/EditorKey;Lcom/sysanex/meridian/maps/directions/DirectionsSource$MapPoint;Lcom/sysanex/meridian/maps/directions/DirectionsDestination$MapPoint;)Lcom/sysanex/meridian/maps/directions/Route;", "")]
		public static unsafe global::Selnora.Meridian.Maps.Directions.Route FromJSONObject (global::Org.Json.JSONObject json, global::Selnora.Meridian.Editor.EditorKey appKey, global::Selnora.Meridian.Maps.Directions.DirectionsSource.MapPoint originPoint, global::Selnora.Meridian.Maps.Directions.DirectionsDestination.MapPoint destination)
		{
			const string __id = "fromJSONObject.(Lorg/json/JSONObject;Lcom/sysanex/meridian/editor/EditorKey;Lcom/sysanex/meridian/maps/directions/DirectionsSource$MapPoint;Lcom/sysanex/meridian/maps/directions/DirectionsDestination$MapPoint;)Lcom/sysanex/meridian/maps/directions/Route;";
			try {
				// Four argument slots, in the same order as the parameters in the JNI signature.
				// Adding or reordering parameters needs this count and the indexes below to change
				// together.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null argument is sent as a zero handle, which Java receives as null. How Java
				// treats a null JSON object is decided on the Java side.
				__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				__args [1] = new JniArgumentValue ((appKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appKey).Handle);
				__args [2] = new JniArgumentValue ((originPoint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) originPoint).Handle);
				__args [3] = new JniArgumentValue ((destination == null) ? IntPtr.Zero : ((global::Java.Lang.Object) destination).Handle);
				// Static dispatch: no instance handle is passed, only the class from `_members`
				// and the argument array.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps each managed wrapper reachable until the JNI call has returned. Without
				// this, a collection during the call could finalize a wrapper and release the
				// handle Java is still reading.
				GC.KeepAlive (json);
				GC.KeepAlive (appKey);
				GC.KeepAlive (originPoint);
				GC.KeepAlive (destination);
			}
		}

		/// <summary>
		/// Same getter pattern as `DestinationInfo`, returning the Java object typed as
		/// `EditorKey`.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey DestinationMap {
			[Register ("getDestinationMap", "()Lcom/sysanex/meridian/editor/EditorKey;", "GetGetDestinationMapHandler")]
			get {
				const string __id = "getDestinationMap.()Lcom/sysanex/meridian/editor/EditorKey;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Primitive result: `InvokeVirtualSingleMethod` returns the float directly, so there is no
		/// handle to take ownership of or release.
		/// </summary>
		public virtual unsafe float Distance {
			[Register ("getDistance", "()F", "GetGetDistanceHandler")]
			get {
				const string __id = "getDistance.()F";
			
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Like `Distance`, but for a Java double ("D" in the signature). The value is returned as
		/// is, with no unit conversion in this wrapper.
		/// </summary>
		public virtual unsafe double ExpectedTravelTime {
			[Register ("getExpectedTravelTime", "()D", "GetGetExpectedTravelTimeHandler")]
			get {
				const string __id = "getExpectedTravelTime.()D";
			
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Re-fetched from Java on every read. Two reads can give different wrapper instances if
		/// Java returns different objects.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Editor.Placemark NearestPlacemarkToDestination {
			[Register ("getNearestPlacemarkToDestination", "()Lcom/sysanex/meridian/editor/Placemark;", "GetGetNearestPlacemarkToDestinationHandler")]
			get {
				const string __id = "getNearestPlacemarkToDestination.()Lcom/sysanex/meridian/editor/Placemark;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as `NearestPlacemarkToDestination`, calling the origin-side getter.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Editor.Placemark NearestPlacemarkToOrigin {
			[Register ("getNearestPlacemarkToOrigin", "()Lcom/sysanex/meridian/editor/Placemark;", "GetGetNearestPlacemarkToOriginHandler")]
			get {
				const string __id = "getNearestPlacemarkToOrigin.()Lcom/sysanex/meridian/editor/Placemark;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the `DirectionsSource.MapPoint` type, matching the Java return type in the
		/// signature. `DestinationInfo` returns the destination-side `MapPoint` instead.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Maps.Directions.DirectionsSource.MapPoint OriginInfo {
			[Register ("getOriginInfo", "()Lcom/sysanex/meridian/maps/directions/DirectionsSource$MapPoint;", "GetGetOriginInfoHandler")]
			get {
				const string __id = "getOriginInfo.()Lcom/sysanex/meridian/maps/directions/DirectionsSource$MapPoint;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsSource.MapPoint> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same object-getter pattern, returning an `EditorKey` from the Java getter.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey SourceMap {
			[Register ("getSourceMap", "()Lcom/sysanex/meridian/editor/EditorKey;", "GetGetSourceMapHandler")]
			get {
				const string __id = "getSourceMap.()Lcom/sysanex/meridian/editor/EditorKey;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The Java method returns a raw `java.util.List`. The element type `RouteStep` is chosen
		/// by this wrapper when it converts the list.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.Directions.RouteStep> Steps {
			[Register ("getSteps", "()Ljava/util/List;", "GetGetStepsHandler")]
			get {
				const string __id = "getSteps.()Ljava/util/List;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// `FromJniHandle` takes ownership of the returned local reference and exposes it
				// as `IList<RouteStep>`. Each element is converted to `RouteStep` as it is read.
				return global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.Directions.RouteStep>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the Java object wrapped as `TransportType` via `GetObject`, the same way the
		/// other object getters do.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Maps.Directions.TransportType TransportType {
			[Register ("getTransportType", "()Lcom/sysanex/meridian/maps/directions/TransportType;", "GetGetTransportTypeHandler")]
			get {
				const string __id = "getTransportType.()Lcom/sysanex/meridian/maps/directions/TransportType;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.TransportType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object, such as a Route returned by
		/// `FromJSONObject`. `transfer` says whether this wrapper takes ownership of
		/// `javaReference`.
		/// </summary>
		protected Route (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java Route through its no-argument constructor and attaches it to this
		/// managed object.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe Route () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Only the JNI signature is used here. Constructor lookups need no method name.
			const string __id = "()V";

			// A handle is already present when a Java instance has been attached before this body
			// runs. Returning then keeps a second Java object from being created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type, not `typeof(Route)`, lets a managed subclass be
				// created as its own Java class, so its overrides are reachable from Java.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The new local reference becomes this object's handle before the Java constructor
				// runs. `FinishCreateInstance` needs the handle to call the constructor on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the instance that `StartCreateInstance` allocated.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Caches the callback delegate so it is created once, on first request, and then reused.
		/// </summary>
		static Delegate cb_getDestinationInfo;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of `DestinationInfo`. The runtime calls it when a
		/// managed subclass overrides that getter, to get the delegate Java will invoke.
		/// </summary>
		static Delegate GetGetDestinationInfoHandler ()
		{
			if (cb_getDestinationInfo == null)
				cb_getDestinationInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDestinationInfo);
			return cb_getDestinationInfo;
		}

		/// <summary>
		/// Entry point for Java calling `getDestinationInfo` on a managed subclass. It finds the
		/// managed peer and runs the virtual property, so the override answers.
		/// </summary>
		static IntPtr n_GetDestinationInfo (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference for `this` belongs to the JNI caller. This
			// method must not release it.
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a new local reference for Java to own. A null
			// result becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.DestinationInfo);
		}
#pragma warning restore 0169

		static Delegate cb_getDestinationMap;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cached delegate creation as `GetGetDestinationInfoHandler`, for the
		/// `getDestinationMap` callback.
		/// </summary>
		static Delegate GetGetDestinationMapHandler ()
		{
			if (cb_getDestinationMap == null)
				cb_getDestinationMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDestinationMap);
			return cb_getDestinationMap;
		}

		/// <summary>
		/// Java-to-managed bridge for `getDestinationMap`: resolve the peer, read the virtual
		/// property, and return a new local reference.
		/// </summary>
		static IntPtr n_GetDestinationMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DestinationMap);
		}
#pragma warning restore 0169

		static Delegate cb_getDistance;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type `Func&lt;IntPtr, IntPtr, float&gt;` must match `n_GetDistance`'s
		/// signature: the JNI env, the object handle, and a float result.
		/// </summary>
		static Delegate GetGetDistanceHandler ()
		{
			if (cb_getDistance == null)
				cb_getDistance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetDistance);
			return cb_getDistance;
		}

		/// <summary>
		/// Primitive results need no handle conversion. The float from the virtual property goes
		/// back to Java as is.
		/// </summary>
		static float n_GetDistance (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Distance;
		}
#pragma warning restore 0169

		static Delegate cb_getExpectedTravelTime;
#pragma warning disable 0169
		static Delegate GetGetExpectedTravelTimeHandler ()
		{
			if (cb_getExpectedTravelTime == null)
				cb_getExpectedTravelTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetExpectedTravelTime);
			return cb_getExpectedTravelTime;
		}

		/// <summary>
		/// Returns the double straight to Java, as `n_GetDistance` does for its float.
		/// </summary>
		static double n_GetExpectedTravelTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ExpectedTravelTime;
		}
#pragma warning restore 0169

		static Delegate cb_getNearestPlacemarkToDestination;
#pragma warning disable 0169
		static Delegate GetGetNearestPlacemarkToDestinationHandler ()
		{
			if (cb_getNearestPlacemarkToDestination == null)
				cb_getNearestPlacemarkToDestination = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNearestPlacemarkToDestination);
			return cb_getNearestPlacemarkToDestination;
		}

		/// <summary>
		/// Resolves the peer without taking ownership and returns the placemark as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetNearestPlacemarkToDestination (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NearestPlacemarkToDestination);
		}
#pragma warning restore 0169

		static Delegate cb_getNearestPlacemarkToOrigin;
#pragma warning disable 0169
		static Delegate GetGetNearestPlacemarkToOriginHandler ()
		{
			if (cb_getNearestPlacemarkToOrigin == null)
				cb_getNearestPlacemarkToOrigin = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNearestPlacemarkToOrigin);
			return cb_getNearestPlacemarkToOrigin;
		}

		/// <summary>
		/// Origin-side counterpart of `n_GetNearestPlacemarkToDestination`, with the same ownership
		/// rules.
		/// </summary>
		static IntPtr n_GetNearestPlacemarkToOrigin (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.NearestPlacemarkToOrigin);
		}
#pragma warning restore 0169

		static Delegate cb_getOriginInfo;
#pragma warning disable 0169
		static Delegate GetGetOriginInfoHandler ()
		{
			if (cb_getOriginInfo == null)
				cb_getOriginInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOriginInfo);
			return cb_getOriginInfo;
		}

		/// <summary>
		/// Bridges `getOriginInfo` calls from Java to the managed `OriginInfo` property, which may
		/// be overridden.
		/// </summary>
		static IntPtr n_GetOriginInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OriginInfo);
		}
#pragma warning restore 0169

		static Delegate cb_getSourceMap;
#pragma warning disable 0169
		static Delegate GetGetSourceMapHandler ()
		{
			if (cb_getSourceMap == null)
				cb_getSourceMap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSourceMap);
			return cb_getSourceMap;
		}

		/// <summary>
		/// Bridges `getSourceMap` to the managed `SourceMap` property and returns a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetSourceMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SourceMap);
		}
#pragma warning restore 0169

		static Delegate cb_getSteps;
#pragma warning disable 0169
		static Delegate GetGetStepsHandler ()
		{
			if (cb_getSteps == null)
				cb_getSteps = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSteps);
			return cb_getSteps;
		}

		/// <summary>
		/// The list returned by the managed `Steps` property has to become a Java list before it
		/// can be handed back to Java.
		/// </summary>
		static IntPtr n_GetSteps (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// `JavaList<RouteStep>.ToLocalJniHandle` produces the Java list reference that the JNI
			// caller receives.
			return global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.Directions.RouteStep>.ToLocalJniHandle (__this.Steps);
		}
#pragma warning restore 0169

		static Delegate cb_getTransportType;
#pragma warning disable 0169
		static Delegate GetGetTransportTypeHandler ()
		{
			if (cb_getTransportType == null)
				cb_getTransportType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTransportType);
			return cb_getTransportType;
		}

		/// <summary>
		/// Bridges `getTransportType` and returns the managed result as a new local reference.
		/// </summary>
		static IntPtr n_GetTransportType (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TransportType);
		}
#pragma warning restore 0169

		/// <summary>
		/// The field name carries the Java parameter types, which keeps the callbacks of overloaded
		/// Java methods apart.
		/// </summary>
		static Delegate cb_getAutoAdvanceInfo_Lcom_sysanex_meridian_location_MeridianLocation_Lcom_sysanex_meridian_maps_MapInfo_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes four IntPtrs in and returns one out: the env, `this`, the location,
		/// the current map, and the result handle.
		/// </summary>
		static Delegate GetGetAutoAdvanceInfo_Lcom_sysanex_meridian_location_MeridianLocation_Lcom_sysanex_meridian_maps_MapInfo_Handler ()
		{
			if (cb_getAutoAdvanceInfo_Lcom_sysanex_meridian_location_MeridianLocation_Lcom_sysanex_meridian_maps_MapInfo_ == null)
				cb_getAutoAdvanceInfo_Lcom_sysanex_meridian_location_MeridianLocation_Lcom_sysanex_meridian_maps_MapInfo_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAutoAdvanceInfo_Lcom_sysanex_meridian_location_MeridianLocation_Lcom_sysanex_meridian_maps_MapInfo_);
			return cb_getAutoAdvanceInfo_Lcom_sysanex_meridian_location_MeridianLocation_Lcom_sysanex_meridian_maps_MapInfo_;
		}

		/// <summary>
		/// Wraps both incoming Java arguments before calling the managed `GetAutoAdvanceInfo`, so
		/// an override gets typed objects rather than raw handles.
		/// </summary>
		static IntPtr n_GetAutoAdvanceInfo_Lcom_sysanex_meridian_location_MeridianLocation_Lcom_sysanex_meridian_maps_MapInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location, IntPtr native_currentMap)
		{
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Argument references belong to the JNI caller, hence DoNotTransfer. A zero handle
			// arrives here as null.
			global::Selnora.Meridian.Location.MeridianLocation location = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (native_location, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.MapInfo currentMap = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (native_currentMap, JniHandleOwnership.DoNotTransfer);
			// The `AutoAdvanceInfo` result goes back as a new local reference, or as a zero handle
			// if it is null.
			return JNIEnv.ToLocalJniHandle (__this.GetAutoAdvanceInfo (location, currentMap));
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the current location and map to Java and wraps the `AutoAdvanceInfo` that Java
		/// computes. Null arguments are passed through to Java as null.
		/// </summary>
		[Register ("getAutoAdvanceInfo", "(Lcom/sysanex/meridian/location/MeridianLocation;Lcom/sysanex/meridian/maps/MapInfo;)Lcom/sysanex/meridian/maps/directions/Route$AutoAdvanceInfo;", "GetGetAutoAdvanceInfo_Lcom_sysanex_meridian_location_MeridianLocation_Lcom_sysanex_meridian_maps_MapInfo_Handler")]
		public virtual unsafe global::Selnora.Meridian.Maps.Directions.Route.AutoAdvanceInfo GetAutoAdvanceInfo (global::Selnora.Meridian.Location.MeridianLocation location, global::Selnora.Meridian.Maps.MapInfo currentMap)
		{
			const string __id = "getAutoAdvanceInfo.(Lcom/sysanex/meridian/location/MeridianLocation;Lcom/sysanex/meridian/maps/MapInfo;)Lcom/sysanex/meridian/maps/directions/Route$AutoAdvanceInfo;";
			try {
				// Two slots, location then currentMap, in the order of the JNI signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((location == null) ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
				__args [1] = new JniArgumentValue ((currentMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) currentMap).Handle);
				// Instance dispatch with arguments, following the same virtual-versus-non-virtual
				// rule as the property getters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route.AutoAdvanceInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers stay reachable until Java has returned, so their handles remain
				// valid throughout the call.
				GC.KeepAlive (location);
				GC.KeepAlive (currentMap);
			}
		}

		static Delegate cb_getIndexesForStep_Lcom_sysanex_meridian_maps_directions_RouteStep_;
#pragma warning disable 0169
		static Delegate GetGetIndexesForStep_Lcom_sysanex_meridian_maps_directions_RouteStep_Handler ()
		{
			if (cb_getIndexesForStep_Lcom_sysanex_meridian_maps_directions_RouteStep_ == null)
				cb_getIndexesForStep_Lcom_sysanex_meridian_maps_directions_RouteStep_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetIndexesForStep_Lcom_sysanex_meridian_maps_directions_RouteStep_);
			return cb_getIndexesForStep_Lcom_sysanex_meridian_maps_directions_RouteStep_;
		}

		/// <summary>
		/// Bridges `getIndexesForStep`: wraps the incoming step, then calls the managed method.
		/// </summary>
		static IntPtr n_GetIndexesForStep_Lcom_sysanex_meridian_maps_directions_RouteStep_ (IntPtr jnienv, IntPtr native__this, IntPtr native_step)
		{
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.Directions.RouteStep step = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.RouteStep> (native_step, JniHandleOwnership.DoNotTransfer);
			// `JNIEnv.NewArray` copies the managed int[] into a new Java int array for the caller.
			return JNIEnv.NewArray (__this.GetIndexesForStep (step));
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int array that Java computes for the given step. A null step is sent to Java
		/// as null.
		/// </summary>
		[Register ("getIndexesForStep", "(Lcom/sysanex/meridian/maps/directions/RouteStep;)[I", "GetGetIndexesForStep_Lcom_sysanex_meridian_maps_directions_RouteStep_Handler")]
		public virtual unsafe int[] GetIndexesForStep (global::Selnora.Meridian.Maps.Directions.RouteStep step)
		{
			const string __id = "getIndexesForStep.(Lcom/sysanex/meridian/maps/directions/RouteStep;)[I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((step == null) ? IntPtr.Zero : ((global::Java.Lang.Object) step).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// `GetArray` with element type int converts the returned Java int[] into a managed
				// int[] and takes over the local reference.
				return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
				GC.KeepAlive (step);
			}
		}

		/// <summary>
		/// Static form of the step-index lookup. The route is passed explicitly instead of being
		/// `this`, so it works on any Route, including null, which Java receives as null.
		/// </summary>
		[Register ("getIndexesForStepInRoute", "(Lcom/sysanex/meridian/maps/directions/RouteStep;Lcom/sysanex/meridian/maps/directions/Route;)[I", "")]
		public static unsafe int[] GetIndexesForStepInRoute (global::Selnora.Meridian.Maps.Directions.RouteStep step, global::Selnora.Meridian.Maps.Directions.Route route)
		{
			const string __id = "getIndexesForStepInRoute.(Lcom/sysanex/meridian/maps/directions/RouteStep;Lcom/sysanex/meridian/maps/directions/Route;)[I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((step == null) ? IntPtr.Zero : ((global::Java.Lang.Object) step).Handle);
				__args [1] = new JniArgumentValue ((route == null) ? IntPtr.Zero : ((global::Java.Lang.Object) route).Handle);
				// Static call: the step and route handles are the only inputs Java receives.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
				GC.KeepAlive (step);
				GC.KeepAlive (route);
			}
		}

		static Delegate cb_getPointsFor_Lcom_sysanex_meridian_editor_EditorKey_;
#pragma warning disable 0169
		static Delegate GetGetPointsFor_Lcom_sysanex_meridian_editor_EditorKey_Handler ()
		{
			if (cb_getPointsFor_Lcom_sysanex_meridian_editor_EditorKey_ == null)
				cb_getPointsFor_Lcom_sysanex_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPointsFor_Lcom_sysanex_meridian_editor_EditorKey_);
			return cb_getPointsFor_Lcom_sysanex_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// Bridges `getPointsFor`: wraps the incoming key, calls the managed method, and copies its
		/// float[] into a Java array.
		/// </summary>
		static IntPtr n_GetPointsFor_Lcom_sysanex_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapKey)
		{
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Editor.EditorKey mapKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_mapKey, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetPointsFor (mapKey));
		}
#pragma warning restore 0169

		/// <summary>
		/// Fetches the flat float array that Java produces for one map key. The layout of the
		/// values is set by the Java method.
		/// </summary>
		[Register ("getPointsFor", "(Lcom/sysanex/meridian/editor/EditorKey;)[F", "GetGetPointsFor_Lcom_sysanex_meridian_editor_EditorKey_Handler")]
		public virtual unsafe float[] GetPointsFor (global::Selnora.Meridian.Editor.EditorKey mapKey)
		{
			const string __id = "getPointsFor.(Lcom/sysanex/meridian/editor/EditorKey;)[F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mapKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// `JNIEnv.GetArray` with element type float maps the JNI "[F" result to a managed
				// float[].
				return (float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
			} finally {
				GC.KeepAlive (mapKey);
			}
		}

		static Delegate cb_getSegmentedPointsFor_Lcom_sysanex_meridian_editor_EditorKey_;
#pragma warning disable 0169
		static Delegate GetGetSegmentedPointsFor_Lcom_sysanex_meridian_editor_EditorKey_Handler ()
		{
			if (cb_getSegmentedPointsFor_Lcom_sysanex_meridian_editor_EditorKey_ == null)
				cb_getSegmentedPointsFor_Lcom_sysanex_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSegmentedPointsFor_Lcom_sysanex_meridian_editor_EditorKey_);
			return cb_getSegmentedPointsFor_Lcom_sysanex_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// Bridges `getSegmentedPointsFor`, returning a nested array to Java.
		/// </summary>
		static IntPtr n_GetSegmentedPointsFor_Lcom_sysanex_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapKey)
		{
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Editor.EditorKey mapKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_mapKey, JniHandleOwnership.DoNotTransfer);
			// The `float[]` type argument makes `NewArray` build a Java array of float arrays
			// ("[[F"), one inner array per managed row.
			return JNIEnv.NewArray<float[]> (__this.GetSegmentedPointsFor (mapKey));
		}
#pragma warning restore 0169

		/// <summary>
		/// Like `GetPointsFor`, but Java returns the points split into separate float arrays. The
		/// result is jagged: rows can differ in length.
		/// </summary>
		[Register ("getSegmentedPointsFor", "(Lcom/sysanex/meridian/editor/EditorKey;)[[F", "GetGetSegmentedPointsFor_Lcom_sysanex_meridian_editor_EditorKey_Handler")]
		public virtual unsafe float[][] GetSegmentedPointsFor (global::Selnora.Meridian.Editor.EditorKey mapKey)
		{
			const string __id = "getSegmentedPointsFor.(Lcom/sysanex/meridian/editor/EditorKey;)[[F";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mapKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Passing `typeof(float[])` as the element type turns each inner Java float[] into
				// its own managed row of the jagged array.
				return (float[][]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float[]));
			} finally {
				GC.KeepAlive (mapKey);
			}
		}

		static Delegate cb_getStepsForMapKey_Lcom_sysanex_meridian_editor_EditorKey_;
#pragma warning disable 0169
		static Delegate GetGetStepsForMapKey_Lcom_sysanex_meridian_editor_EditorKey_Handler ()
		{
			if (cb_getStepsForMapKey_Lcom_sysanex_meridian_editor_EditorKey_ == null)
				cb_getStepsForMapKey_Lcom_sysanex_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetStepsForMapKey_Lcom_sysanex_meridian_editor_EditorKey_);
			return cb_getStepsForMapKey_Lcom_sysanex_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// Bridges `getStepsForMapKey` and converts the managed step list back into a Java list
		/// handle.
		/// </summary>
		static IntPtr n_GetStepsForMapKey_Lcom_sysanex_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapKey)
		{
			global::Selnora.Meridian.Maps.Directions.Route __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Editor.EditorKey mapKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_mapKey, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.Directions.RouteStep>.ToLocalJniHandle (__this.GetStepsForMapKey (mapKey));
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks Java for the steps tied to one map key and wraps the returned `java.util.List` as
		/// `IList&lt;RouteStep&gt;`, like the `Steps` property does.
		/// </summary>
		[Register ("getStepsForMapKey", "(Lcom/sysanex/meridian/editor/EditorKey;)Ljava/util/List;", "GetGetStepsForMapKey_Lcom_sysanex_meridian_editor_EditorKey_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.Directions.RouteStep> GetStepsForMapKey (global::Selnora.Meridian.Editor.EditorKey mapKey)
		{
			const string __id = "getStepsForMapKey.(Lcom/sysanex/meridian/editor/EditorKey;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((mapKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.Directions.RouteStep>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (mapKey);
			}
		}

		/// <summary>
		/// Wraps the Java nested class `Route$AutoAdvanceInfo`. It has only the handle constructor,
		/// so managed code gets instances from Java through `GetAutoAdvanceInfo`, not with `new`.
		/// </summary>
		[Register ("com/sysanex/meridian/maps/directions/Route$AutoAdvanceInfo", DoNotGenerateAcw=true)]
		public class AutoAdvanceInfo : global::Java.Lang.Object {
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override unsafe global::System.Type ThresholdType {
				get { return typeof (Route.AutoAdvanceInfo); }
			}

			protected override unsafe IntPtr ThresholdClass {
				get { return class_ref; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Separate member table keyed by the nested class's JNI name. Its method IDs do not
			/// mix with Route's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/directions/Route$AutoAdvanceInfo", typeof (Route.AutoAdvanceInfo));

			/// <summary>
			/// Int getter read from Java on every access.
			/// </summary>
			public virtual unsafe int AutoAdvanceIndex {
				[Register ("getAutoAdvanceIndex", "()I", "GetGetAutoAdvanceIndexHandler")]
				get {
					const string __id = "getAutoAdvanceIndex.()I";
				
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				}
			}

			/// <summary>
			/// Returns an Android PointF wrapper over the Java object, or null if Java returns
			/// null.
			/// </summary>
			public virtual unsafe global::Android.Graphics.PointF Point {
				[Register ("getPoint", "()Landroid/graphics/PointF;", "GetGetPointHandler")]
				get {
					const string __id = "getPoint.()Landroid/graphics/PointF;";
				
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Uses the boxed `java.lang.Boolean` rather than `bool`, matching the Java signature.
			/// A null Java result comes back as null, so callers must check for null before reading
			/// the value.
			/// </summary>
			public virtual unsafe global::Java.Lang.Boolean ShouldReroute {
				[Register ("getShouldReroute", "()Ljava/lang/Boolean;", "GetGetShouldRerouteHandler")]
				get {
					const string __id = "getShouldReroute.()Ljava/lang/Boolean;";
				
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The only constructor, used when the runtime wraps a handle returned by Java.
			/// </summary>
			protected AutoAdvanceInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate cb_getAutoAdvanceIndex;
#pragma warning disable 0169
			static Delegate GetGetAutoAdvanceIndexHandler ()
			{
				if (cb_getAutoAdvanceIndex == null)
					cb_getAutoAdvanceIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAutoAdvanceIndex);
				return cb_getAutoAdvanceIndex;
			}

			/// <summary>
			/// Java-to-managed bridge for `getAutoAdvanceIndex`; the int result passes through with
			/// no handle conversion.
			/// </summary>
			static int n_GetAutoAdvanceIndex (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.Directions.Route.AutoAdvanceInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route.AutoAdvanceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.AutoAdvanceIndex;
			}
#pragma warning restore 0169

			static Delegate cb_getPoint;
#pragma warning disable 0169
			static Delegate GetGetPointHandler ()
			{
				if (cb_getPoint == null)
					cb_getPoint = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPoint);
				return cb_getPoint;
			}

			static IntPtr n_GetPoint (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.Directions.Route.AutoAdvanceInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route.AutoAdvanceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Point);
			}
#pragma warning restore 0169

			static Delegate cb_getShouldReroute;
#pragma warning disable 0169
			static Delegate GetGetShouldRerouteHandler ()
			{
				if (cb_getShouldReroute == null)
					cb_getShouldReroute = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetShouldReroute);
				return cb_getShouldReroute;
			}

			/// <summary>
			/// Returns the possibly null Boolean wrapper as a new local reference, or a zero
			/// handle.
			/// </summary>
			static IntPtr n_GetShouldReroute (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.Directions.Route.AutoAdvanceInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route.AutoAdvanceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ShouldReroute);
			}
#pragma warning restore 0169

			/// <summary>
			/// The "_I" suffix in the name reflects the Java int parameter in the method's
			/// signature.
			/// </summary>
			static Delegate cb_getDistanceToStepTransition_I;
#pragma warning disable 0169
			static Delegate GetGetDistanceToStepTransition_IHandler ()
			{
				if (cb_getDistanceToStepTransition_I == null)
					cb_getDistanceToStepTransition_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, double>) n_GetDistanceToStepTransition_I);
				return cb_getDistanceToStepTransition_I;
			}

			/// <summary>
			/// The int index comes in as a plain JNI value, so only `this` needs resolving to a
			/// managed peer.
			/// </summary>
			static double n_GetDistanceToStepTransition_I (IntPtr jnienv, IntPtr native__this, int index)
			{
				global::Selnora.Meridian.Maps.Directions.Route.AutoAdvanceInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route.AutoAdvanceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GetDistanceToStepTransition (index);
			}
#pragma warning restore 0169

			/// <summary>
			/// Passes an index to Java and returns the double it computes. Index range checks are
			/// left to the Java method.
			/// </summary>
			[Register ("getDistanceToStepTransition", "(I)D", "GetGetDistanceToStepTransition_IHandler")]
			public virtual unsafe double GetDistanceToStepTransition (int index)
			{
				const string __id = "getDistanceToStepTransition.(I)D";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A primitive argument is stored in the slot directly. No handle is involved,
					// which is why nothing needs `GC.KeepAlive` afterwards.
					__args [0] = new JniArgumentValue (index);
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
					return __rm;
				} finally {
				}
			}

		}
	}
}
