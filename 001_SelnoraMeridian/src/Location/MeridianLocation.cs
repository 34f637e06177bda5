/*
 * Wraps a serializable Java location object so managed code can read and set its accuracy, age,
 * point, provider and scale, read its key, timestamp and invalid flag, set its map and ask for
 * distances. Each property and method forwards to the matching Java method through the static
 * _members table, packing arguments into a stack-allocated JniArgumentValue array and taking over
 * returned object references. The virtual members also have a static n_ callback and a
 * Get...Handler that builds its delegate on first request, so Java calls reach a managed
 * subclass's override. Constructors either adopt an existing handle or create a new Java object in
 * two steps, binding the handle in between.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Location {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocation']"
	[global::Android.Runtime.Register ("com/sysanex/meridian/location/MeridianLocation", DoNotGenerateAcw=true)]
	public class MeridianLocation : global::Java.Lang.Object, global::Java.IO.ISerializable {

		/// <summary>
		/// Shared by all instances: it resolves the Java class and caches method lookups keyed by
		/// name and signature, such as "getAccuracy.()D"; class_ref, JniPeerMembers, ThresholdClass
		/// and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/location/MeridianLocation", typeof (MeridianLocation));

		/// <summary>
		/// Raw JNI handle of the Java class, the same value ThresholdClass returns, taken from the
		/// cached peer type.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// this wrapper level corresponds to, which the invocation helpers use when dispatching
		/// calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object instead of creating one; transfer states whether
		/// this wrapper takes over the given reference or only borrows it.
		/// </summary>
		protected MeridianLocation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Delegate for the Java getAccuracy callback, null until GetGetAccuracyHandler first
		/// builds it and reused after that; the other cb_ fields follow the same pattern.
		/// </summary>
		static Delegate? cb_getAccuracy;
		#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Accuracy getter, so it is asked for the delegate
		/// when the Java method is bound to managed code; it wraps n_GetAccuracy with
		/// JNINativeWrapper.CreateDelegate.
		/// </summary>
		static Delegate GetGetAccuracyHandler ()
		{
			if (cb_getAccuracy is null)
				cb_getAccuracy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetAccuracy);
			return cb_getAccuracy;
		}

		/// <summary>
		/// Entry point when Java calls getAccuracy on an object with a managed peer: it finds the
		/// wrapper for native__this without taking ownership, since the reference belongs to the
		/// calling frame, then reads the virtual Accuracy so a subclass override supplies the
		/// value.
		/// </summary>
		static double n_GetAccuracy (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Accuracy;
		}
		#pragma warning restore 0169

		static Delegate? cb_setAccuracy_D;
		#pragma warning disable 0169
		static Delegate GetSetAccuracy_DHandler ()
		{
			if (cb_setAccuracy_D is null)
				cb_setAccuracy_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetAccuracy_D);
			return cb_setAccuracy_D;
		}

		/// <summary>
		/// Mirror of n_GetAccuracy for the setter: the Java double arrives as a plain value and is
		/// assigned to the virtual Accuracy, so an override's setter runs.
		/// </summary>
		static void n_SetAccuracy_D (IntPtr jnienv, IntPtr native__this, double value)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Accuracy = value;
		}
		#pragma warning restore 0169

		/// <summary>
		/// The getter calls Java getAccuracy and returns its double directly; the setter sends the
		/// value as the single argument of setAccuracy, for example Accuracy = 4.5 puts 4.5 into
		/// args[0].
		/// </summary>
		public virtual unsafe double Accuracy {
			[Register ("getAccuracy", "()D", "GetGetAccuracyHandler")] get {
				const string __id = "getAccuracy.()D";
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			[Register ("setAccuracy", "(D)V", "GetSetAccuracy_DHandler")] set {
				const string __id = "setAccuracy.(D)V";
				// One-slot argument buffer on the stack, valid only for this call, so nothing is
				// allocated on the managed heap.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getAgeMillis;
		#pragma warning disable 0169
		static Delegate GetGetAgeMillisHandler ()
		{
			if (cb_getAgeMillis is null)
				cb_getAgeMillis = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetAgeMillis);
			return cb_getAgeMillis;
		}

		/// <summary>
		/// Same callback pattern as n_GetAccuracy, returning the managed AgeMillis to Java as a
		/// long.
		/// </summary>
		static long n_GetAgeMillis (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AgeMillis;
		}
		#pragma warning restore 0169

		static Delegate? cb_setAgeMillis_J;
		#pragma warning disable 0169
		static Delegate GetSetAgeMillis_JHandler ()
		{
			if (cb_setAgeMillis_J is null)
				cb_setAgeMillis_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetAgeMillis_J);
			return cb_setAgeMillis_J;
		}

		/// <summary>
		/// Setter callback: the Java long arrives as a 64-bit value and is assigned to the virtual
		/// AgeMillis.
		/// </summary>
		static void n_SetAgeMillis_J (IntPtr jnienv, IntPtr native__this, long value)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AgeMillis = value;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Forwards to getAgeMillis and setAgeMillis with a 64-bit long (J in the signature), so
		/// values beyond the int range pass unchanged; no range check is made on this side.
		/// </summary>
		public virtual unsafe long AgeMillis {
			[Register ("getAgeMillis", "()J", "GetGetAgeMillisHandler")] get {
				const string __id = "getAgeMillis.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
			[Register ("setAgeMillis", "(J)V", "GetSetAgeMillis_JHandler")] set {
				const string __id = "setAgeMillis.(J)V";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_isInvalid;
		#pragma warning disable 0169
		static Delegate GetIsInvalidHandler ()
		{
			if (cb_isInvalid is null)
				cb_isInvalid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInvalid);
			return cb_isInvalid;
		}

		/// <summary>
		/// Callback for isInvalid; the managed bool goes back to Java as a boolean.
		/// </summary>
		static bool n_IsInvalid (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInvalid;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocation']/method[@name='isInvalid' and count(parameter)=0]"
		public virtual unsafe bool IsInvalid {
			[Register ("isInvalid", "()Z", "GetIsInvalidHandler")] get {
				const string __id = "isInvalid.()Z";
				// Read-only; the value comes from Java isInvalid, or from a subclass override when
				// Java calls back.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_getMapKey;
		#pragma warning disable 0169
		static Delegate GetGetMapKeyHandler ()
		{
			if (cb_getMapKey is null)
				cb_getMapKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMapKey);
			return cb_getMapKey;
		}

		/// <summary>
		/// Returns the map key to Java by turning the managed wrapper into a new local JNI
		/// reference with ToLocalJniHandle, which the Java caller then owns.
		/// </summary>
		static IntPtr n_GetMapKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MapKey);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocation']/method[@name='getMapKey' and count(parameter)=0]"
		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey MapKey {
			[Register ("getMapKey", "()Lcom/sysanex/meridian/editor/EditorKey;", "GetGetMapKeyHandler")] get {
				const string __id = "getMapKey.()Lcom/sysanex/meridian/editor/EditorKey;";
				// TransferLocalRef hands the local reference returned by getMapKey to the
				// resulting wrapper, which then releases it.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPoint;
		#pragma warning disable 0169
		static Delegate GetGetPointHandler ()
		{
			if (cb_getPoint is null)
				cb_getPoint = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPoint);
			return cb_getPoint;
		}

		static IntPtr n_GetPoint (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Point);
		}
		#pragma warning restore 0169

		static Delegate? cb_setPoint_Landroid_graphics_PointF_;
		#pragma warning disable 0169
		static Delegate GetSetPoint_Landroid_graphics_PointF_Handler ()
		{
			if (cb_setPoint_Landroid_graphics_PointF_ is null)
				cb_setPoint_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPoint_Landroid_graphics_PointF_);
			return cb_setPoint_Landroid_graphics_PointF_;
		}

		static void n_SetPoint_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming point reference is also borrowed (DoNotTransfer); value is declared
			// nullable because Java may pass null.
			global::Android.Graphics.PointF? value = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Point = value;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocation']/method[@name='getPoint' and count(parameter)=0]"
		public virtual unsafe global::Android.Graphics.PointF? Point {
			// The getter wraps the PointF returned by getPoint and takes over its local reference;
			// the property type is nullable because Java may return null.
			[Register ("getPoint", "()Landroid/graphics/PointF;", "GetGetPointHandler")] get {
				const string __id = "getPoint.()Landroid/graphics/PointF;";
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setPoint", "(Landroid/graphics/PointF;)V", "GetSetPoint_Landroid_graphics_PointF_Handler")] set {
				const string __id = "setPoint.(Landroid/graphics/PointF;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// A null point is sent as a zero handle, which JNI treats as a null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed PointF reachable until the Java call has returned, so its
					// handle is not released by collection while Java still reads it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getProvider;
		#pragma warning disable 0169
		static Delegate GetGetProviderHandler ()
		{
			if (cb_getProvider is null)
				cb_getProvider = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProvider);
			return cb_getProvider;
		}

		/// <summary>
		/// Returns the provider as a new local reference created by ToLocalJniHandle, owned by the
		/// Java caller.
		/// </summary>
		static IntPtr n_GetProvider (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Provider);
		}
		#pragma warning restore 0169

		static Delegate? cb_setProvider_Lcom_sysanex_meridian_location_LocationProvider_;
		#pragma warning disable 0169
		static Delegate GetSetProvider_Lcom_sysanex_meridian_location_LocationProvider_Handler ()
		{
			if (cb_setProvider_Lcom_sysanex_meridian_location_LocationProvider_ is null)
				cb_setProvider_Lcom_sysanex_meridian_location_LocationProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetProvider_Lcom_sysanex_meridian_location_LocationProvider_);
			return cb_setProvider_Lcom_sysanex_meridian_location_LocationProvider_;
		}

		/// <summary>
		/// Setter callback: it recovers both the location and the passed provider as borrowed
		/// references before assigning to the virtual Provider.
		/// </summary>
		static void n_SetProvider_Lcom_sysanex_meridian_location_LocationProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Selnora.Meridian.Location.LocationProvider? value = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Provider = value;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Uses the same null handling and KeepAlive pattern as Point: a null provider goes to Java
		/// as a zero handle.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Location.LocationProvider? Provider {
			[Register ("getProvider", "()Lcom/sysanex/meridian/location/LocationProvider;", "GetGetProviderHandler")] get {
				const string __id = "getProvider.()Lcom/sysanex/meridian/location/LocationProvider;";
				// Wraps the returned provider reference and takes over the local reference; the
				// nullable type allows for Java returning null.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setProvider", "(Lcom/sysanex/meridian/location/LocationProvider;)V", "GetSetProvider_Lcom_sysanex_meridian_location_LocationProvider_Handler")] set {
				const string __id = "setProvider.(Lcom/sysanex/meridian/location/LocationProvider;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getTimestamp;
		#pragma warning disable 0169
		static Delegate GetGetTimestampHandler ()
		{
			if (cb_getTimestamp is null)
				cb_getTimestamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTimestamp);
			return cb_getTimestamp;
		}

		/// <summary>
		/// Hands the managed Timestamp back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetTimestamp (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Timestamp);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocation']/method[@name='getTimestamp' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date? Timestamp {
			// Read-only; wraps the Java Date returned by getTimestamp and takes over its local
			// reference.
			[Register ("getTimestamp", "()Ljava/util/Date;", "GetGetTimestampHandler")] get {
				const string __id = "getTimestamp.()Ljava/util/Date;";
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getUnitsPerMeter;
		#pragma warning disable 0169
		static Delegate GetGetUnitsPerMeterHandler ()
		{
			if (cb_getUnitsPerMeter is null)
				cb_getUnitsPerMeter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetUnitsPerMeter);
			return cb_getUnitsPerMeter;
		}

		static double n_GetUnitsPerMeter (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.UnitsPerMeter;
		}
		#pragma warning restore 0169

		static Delegate? cb_setUnitsPerMeter_D;
		#pragma warning disable 0169
		static Delegate GetSetUnitsPerMeter_DHandler ()
		{
			if (cb_setUnitsPerMeter_D is null)
				cb_setUnitsPerMeter_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetUnitsPerMeter_D);
			return cb_setUnitsPerMeter_D;
		}

		/// <summary>
		/// Setter callback for setUnitsPerMeter, assigning the passed double to the virtual
		/// property.
		/// </summary>
		static void n_SetUnitsPerMeter_D (IntPtr jnienv, IntPtr native__this, double value)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UnitsPerMeter = value;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Plain double forwarded to getUnitsPerMeter and setUnitsPerMeter; this side checks for
		/// neither zero nor negative values.
		/// </summary>
		public virtual unsafe double UnitsPerMeter {
			[Register ("getUnitsPerMeter", "()D", "GetGetUnitsPerMeterHandler")] get {
				const string __id = "getUnitsPerMeter.()D";
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			[Register ("setUnitsPerMeter", "(D)V", "GetSetUnitsPerMeter_DHandler")] set {
				const string __id = "setUnitsPerMeter.(D)V";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocation']/constructor[@name='MeridianLocation' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MeridianLocation () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle was already set during base construction, the object is already bound to
			// a Java instance and no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation runs in two steps around SetHandle: StartCreateInstance makes the Java
				// object for the runtime type from GetType(), so a managed subclass is matched to
				// its own Java class, and the handle is bound before FinishCreateInstance
				// completes construction, so this wrapper can already be found by then.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocation']/constructor[@name='MeridianLocation' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.location.MeridianLocation']]"
		[Register (".ctor", "(Lcom/sysanex/meridian/location/MeridianLocation;)V", "")]
		public unsafe MeridianLocation (global::Selnora.Meridian.Location.MeridianLocation? @object) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the default constructor against creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// @object is passed by its handle, or by a zero handle (Java null) when it is
				// null, and the same arguments go to both creation steps.
				__args [0] = new JniArgumentValue ((@object == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @object).Handle);
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lcom/sysanex/meridian/location/MeridianLocation;)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/sysanex/meridian/location/MeridianLocation;)V", this, __args);
			} finally {
				// Keeps @object alive until the Java constructor has used its handle.
				global::System.GC.KeepAlive (@object);
			}
		}

		static Delegate? cb_distanceTo_Lcom_sysanex_meridian_location_MeridianLocation_;
		#pragma warning disable 0169
		static Delegate GetDistanceTo_Lcom_sysanex_meridian_location_MeridianLocation_Handler ()
		{
			if (cb_distanceTo_Lcom_sysanex_meridian_location_MeridianLocation_ is null)
				cb_distanceTo_Lcom_sysanex_meridian_location_MeridianLocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_D) n_DistanceTo_Lcom_sysanex_meridian_location_MeridianLocation_);
			return cb_distanceTo_Lcom_sysanex_meridian_location_MeridianLocation_;
		}

		/// <summary>
		/// Callback for distanceTo: this and other are both borrowed references, and the result of
		/// the virtual DistanceTo, which a subclass may override, goes back to Java as a double.
		/// </summary>
		static double n_DistanceTo_Lcom_sysanex_meridian_location_MeridianLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_other)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Selnora.Meridian.Location.MeridianLocation? other = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (native_other, JniHandleOwnership.DoNotTransfer);
			double __ret = __this.DistanceTo (other);
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocation']/method[@name='distanceTo' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.location.MeridianLocation']]"
		[Register ("distanceTo", "(Lcom/sysanex/meridian/location/MeridianLocation;)D", "GetDistanceTo_Lcom_sysanex_meridian_location_MeridianLocation_Handler")]
		public virtual unsafe double DistanceTo (global::Selnora.Meridian.Location.MeridianLocation? other)
		{
			// Passes other as a handle (zero for null) and returns the Java distanceTo result
			// unchanged; the units and the outcome for a null other are decided by the Java
			// method.
			const string __id = "distanceTo.(Lcom/sysanex/meridian/location/MeridianLocation;)D";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
			} finally {
				// Holds other reachable until the call returns.
				global::System.GC.KeepAlive (other);
			}
		}

		static Delegate? cb_setMap_Lcom_sysanex_meridian_editor_EditorKey_;
		#pragma warning disable 0169
		static Delegate GetSetMap_Lcom_sysanex_meridian_editor_EditorKey_Handler ()
		{
			if (cb_setMap_Lcom_sysanex_meridian_editor_EditorKey_ is null)
				cb_setMap_Lcom_sysanex_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMap_Lcom_sysanex_meridian_editor_EditorKey_);
			return cb_setMap_Lcom_sysanex_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// Callback for setMap; the key reference is borrowed and forwarded to the virtual SetMap.
		/// </summary>
		static void n_SetMap_Lcom_sysanex_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Selnora.Meridian.Location.MeridianLocation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Selnora.Meridian.Editor.EditorKey? key = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_key, JniHandleOwnership.DoNotTransfer);
			__this.SetMap (key);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocation']/method[@name='setMap' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.editor.EditorKey']]"
		[Register ("setMap", "(Lcom/sysanex/meridian/editor/EditorKey;)V", "GetSetMap_Lcom_sysanex_meridian_editor_EditorKey_Handler")]
		public virtual unsafe void SetMap (global::Selnora.Meridian.Editor.EditorKey? key)
		{
			// Sends the key's handle, or a zero handle for null, to Java setMap; nothing is
			// returned to the caller.
			const string __id = "setMap.(Lcom/sysanex/meridian/editor/EditorKey;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((key == null) ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps key reachable until setMap returns, so its handle stays valid during the
				// call.
				global::System.GC.KeepAlive (key);
			}
		}

	}
}
