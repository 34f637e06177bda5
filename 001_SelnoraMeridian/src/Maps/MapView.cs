/*
 * Exposes a Java map view to C# as a FrameLayout subclass, forwarding each constructor, property
 * and method through JNI and routing Java calls on managed subclasses back to C# overrides. Each
 * wrapper packs its arguments into a stack array and invokes the Java method by a "name.signature"
 * key on the shared _members. Each overridable member also has a cached connector delegate and an
 * n_ method that Java reaches. Each of the two nested listener interfaces gets an invoker for
 * listeners made in Java and an implementor that turns Java callbacks into C# events. The
 * implementor is registered through SetMapClickEventListener or SetMapEventListener when the first
 * handler is added and cleared when the last one is removed.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Util;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Selnora.Meridian.Editor;
using Selnora.Meridian.Location;
using static Selnora.Meridian.Maps.MapControls;
using Selnora.Meridian.Maps.Directions;
using Selnora.Meridian.Maps.LevelPicker;

namespace Selnora.Meridian.Maps
{
	/// <summary>
	/// Managed peer for the Java class "com/sysanex/meridian/maps/MapView". DoNotGenerateAcw means
	/// no Android callable wrapper is produced for this exact type; only managed subclasses get
	/// one. Every virtual member carries a Register attribute naming a connector method. When a
	/// managed subclass overrides a member, Java calls on that subclass are routed through the
	/// connector to the override.
	/// </summary>
	[global::Android.Runtime.Register ("com/sysanex/meridian/maps/MapView", DoNotGenerateAcw=true)]
	public class MapView : global::Android.Widget.FrameLayout, global::Selnora.Meridian.Location.MeridianLocationManager.ILocationUpdateListener, global::Selnora.Meridian.Maps.MapControls.IMapControlsListener, global::Selnora.Meridian.Maps.Directions.Directions.IDirectionsRequestListener {
		/// <summary>
		/// Holds the Java class reference and caches method IDs for the Java view. It is keyed by
		/// strings made of the method name, a dot and the JNI signature, e.g.
		/// "getMaxZoomScale.()D". Because it is static, every instance and every wrapper below
		/// share one lookup cache. The type argument ties it to this managed class, so the runtime
		/// can tell exact MapView instances from managed subclasses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/MapView", typeof (MapView));

		/// <summary>
		/// JNI class reference for "com/sysanex/meridian/maps/MapView". It is shared by every
		/// instance and owned by _members, so callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the Java.Interop runtime the shared member table. Every InstanceMethods and
		/// StaticMethods call in this class resolves its "name.signature" key against it.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Together with ThresholdType, marks the point where the bound Java class ends and managed
		/// subclasses begin. The runtime compares an instance's type against this boundary to
		/// decide between virtual and non-virtual Java dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is the managed type registered in _members, so the threshold is always MapView
		/// itself and never a subclass, whatever the runtime type of the instance.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Weakly holds the one implementor behind all four click events. The event accessors pass
		/// it by ref to EventHelper, which reuses a live target and creates and registers a new
		/// implementor once the old one has been collected.
		/// </summary>
		WeakReference weak_implementor_SetMapClickEventListener;
		/// <summary>
		/// Same role for the eight map events, which share a second implementor. Click and map
		/// events therefore never share a listener object.
		/// </summary>
		WeakReference weak_implementor_SetMapEventListener;

		/// <summary>
		/// Wraps a Java object that already exists, for instance one returned from a Java call, so
		/// no Java constructor runs. transfer tells the base whether it now owns javaReference and
		/// must release it.
		/// </summary>
		protected MapView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every public constructor follows the same order: stop if a handle already exists, pack
		/// the arguments, allocate the Java object, take over its handle, then run the Java
		/// constructor. SetHandle must come before FinishCreateInstance so that a Java constructor
		/// which calls back into an override finds this managed object already bound.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe MapView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;)V";
			// A handle is already set when Java created the object first and the runtime is only
			// building its managed peer. Running the Java constructor again at that point would
			// create a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null context is sent to Java as a null reference. The wrapper does no argument
			// check of its own, so any failure comes from the Java side.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// Passing the runtime type lets a managed subclass be backed by its own Java wrapper
			// class rather than the plain Java view. That is what makes its overrides reachable
			// from Java.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// TransferLocalRef makes the peer take over the local reference from the allocation.
			// The runtime keeps its own lasting reference and releases the local one.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same argument array, now that the managed peer is
			// registered for the handle.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			// Keeps the context wrapper reachable until the Java constructor has returned, so its
			// handle cannot be released while Java still uses it.
			GC.KeepAlive (context);
		}

		/// <summary>
		/// This is the constructor layout inflation uses. It works the same way as the
		/// single-argument form, with attrs as a second object argument, and either argument may be
		/// null.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe MapView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// An attribute set that is null goes to Java as a null reference, just like a null
			// context.
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (context);
			// Both object arguments are kept alive because each has a handle that Java reads
			// during construction.
			GC.KeepAlive (attrs);
		}

		/// <summary>
		/// The three-argument form adds defStyle, which travels as a plain JNI int.
		/// </summary>
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe MapView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroid/content/Context;Landroid/util/AttributeSet;I)V";
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			// An int has no handle to release, so only context and attrs need GC.KeepAlive
			// afterwards.
			__args [2] = new JniArgumentValue (defStyle);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			GC.KeepAlive (context);
			GC.KeepAlive (attrs);
		}

		/// <summary>
		/// Cached connector for getAppKey. It stays null until the runtime first asks for the
		/// handler named in the getter's Register attribute, and is then reused for every later
		/// call from Java.
		/// </summary>
		static Delegate cb_getAppKey;
#pragma warning disable 0169
		/// <summary>
		/// Reached only through the handler name in the Register attribute, never called directly
		/// from C#. It builds the delegate on first use and returns the same instance afterwards.
		/// </summary>
		static Delegate GetGetAppKeyHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetAppKey so that a managed exception thrown
			// by an override is raised as a Java exception instead of unwinding through the JNI
			// frame.
			if (cb_getAppKey == null)
				cb_getAppKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAppKey);
			return cb_getAppKey;
		}

		/// <summary>
		/// Java's entry point when getAppKey is called on a managed subclass. It finds the managed
		/// peer for native__this without taking Java's reference, then reads the virtual property
		/// so the override runs.
		/// </summary>
		static IntPtr n_GetAppKey (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because Java still owns native__this. Taking ownership here
			// would release a reference that belongs to the caller.
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference that Java owns after the call returns, so the managed
			// wrapper for the key keeps its own reference.
			return JNIEnv.ToLocalJniHandle (__this.AppKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector for setAppKey. It is separate from the getter's connector because Java
		/// overrides the two accessors independently.
		/// </summary>
		static Delegate cb_setAppKey_Lcom_sysanex_meridian_editor_EditorKey_;
#pragma warning disable 0169
		static Delegate GetSetAppKey_Lcom_sysanex_meridian_editor_EditorKey_Handler ()
		{
			if (cb_setAppKey_Lcom_sysanex_meridian_editor_EditorKey_ == null)
				cb_setAppKey_Lcom_sysanex_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAppKey_Lcom_sysanex_meridian_editor_EditorKey_);
			return cb_setAppKey_Lcom_sysanex_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// Java-to-C# path for setAppKey. Both the view and the key arrive as references Java still
		/// owns, and the value goes through the virtual setter so an override sees it.
		/// </summary>
		static void n_SetAppKey_Lcom_sysanex_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appKey)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The key's wrapper is looked up or created from Java's reference without taking
			// ownership of it.
			global::Selnora.Meridian.Editor.EditorKey appKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_appKey, JniHandleOwnership.DoNotTransfer);
			__this.AppKey = appKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Both accessors forward to Java every time. Nothing is cached on the C# side, so two
		/// reads return whatever Java holds at each moment.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey AppKey {
			[Register ("getAppKey", "()Lcom/sysanex/meridian/editor/EditorKey;", "GetGetAppKeyHandler")]
			get {
				const string __id = "getAppKey.()Lcom/sysanex/meridian/editor/EditorKey;";
				// TransferLocalRef lets GetObject reuse an existing peer for the returned object
				// or create one, and release the local reference from the call.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAppKey", "(Lcom/sysanex/meridian/editor/EditorKey;)V", "GetSetAppKey_Lcom_sysanex_meridian_editor_EditorKey_Handler")]
			set {
				// The key follows the usual "name.signature" form, here setAppKey, a dot, and
				// (Lcom/...EditorKey;)V.
				const string __id = "setAppKey.(Lcom/sysanex/meridian/editor/EditorKey;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null key is sent as a null JNI reference. Whether Java accepts that is decided
				// on the Java side.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// For an exact MapView this is a virtual Java call. For a managed subclass the
				// runtime calls the Java method non-virtually, so a C# override that calls base
				// reaches Java's own implementation instead of looping back into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// Keeps the key wrapper alive until the call has returned, so a finalizer cannot
				// release its handle while Java is still reading it.
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Connector for the transform getter. No setter connector exists, because only a getter is
		/// bound for this property.
		/// </summary>
		static Delegate cb_getCurrentScreenToMapTransform;
#pragma warning disable 0169
		static Delegate GetGetCurrentScreenToMapTransformHandler ()
		{
			if (cb_getCurrentScreenToMapTransform == null)
				cb_getCurrentScreenToMapTransform = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentScreenToMapTransform);
			return cb_getCurrentScreenToMapTransform;
		}

		/// <summary>
		/// Runs when Java calls getCurrentScreenToMapTransform on a managed subclass. An override's
		/// Matrix is handed back as a fresh local reference.
		/// </summary>
		static IntPtr n_GetCurrentScreenToMapTransform (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CurrentScreenToMapTransform);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only. Each read wraps whatever Matrix Java returns at that moment, so a caller
		/// holding an earlier result does not see later changes through this property.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Matrix CurrentScreenToMapTransform {
			[Register ("getCurrentScreenToMapTransform", "()Landroid/graphics/Matrix;", "GetGetCurrentScreenToMapTransformHandler")]
			get {
				const string __id = "getCurrentScreenToMapTransform.()Landroid/graphics/Matrix;";
				// The result is converted from a local reference that the wrapper then releases.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector pair for the directions options property. The getter and setter each get their
		/// own cached delegate.
		/// </summary>
		static Delegate cb_getDirectionsOptions;
#pragma warning disable 0169
		static Delegate GetGetDirectionsOptionsHandler ()
		{
			if (cb_getDirectionsOptions == null)
				cb_getDirectionsOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDirectionsOptions);
			return cb_getDirectionsOptions;
		}

		/// <summary>
		/// Returns the override's options object to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetDirectionsOptions (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DirectionsOptions);
		}
#pragma warning restore 0169

		static Delegate cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_;
#pragma warning disable 0169
		static Delegate GetSetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_Handler ()
		{
			if (cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_ == null)
				cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_);
			return cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_;
		}

		/// <summary>
		/// Converts Java's options reference to its managed peer and assigns it through the virtual
		/// setter, so a subclass can intercept the value.
		/// </summary>
		static void n_SetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.Directions.DirectionsOptions options = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsOptions> (native_options, JniHandleOwnership.DoNotTransfer);
			__this.DirectionsOptions = options;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards both accessors to Java. A null value is passed as a null reference.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Maps.Directions.DirectionsOptions DirectionsOptions {
			[Register ("getDirectionsOptions", "()Lcom/sysanex/meridian/maps/directions/DirectionsOptions;", "GetGetDirectionsOptionsHandler")]
			get {
				const string __id = "getDirectionsOptions.()Lcom/sysanex/meridian/maps/directions/DirectionsOptions;";
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsOptions> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDirectionsOptions", "(Lcom/sysanex/meridian/maps/directions/DirectionsOptions;)V", "GetSetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_Handler")]
			set {
				const string __id = "setDirectionsOptions.(Lcom/sysanex/meridian/maps/directions/DirectionsOptions;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Maps null to a null JNI reference; any other value passes its current handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Getter-only connector. Java can override the level picker getter, but no setter is
		/// bound.
		/// </summary>
		static Delegate cb_getLevelPickerControl;
#pragma warning disable 0169
		static Delegate GetGetLevelPickerControlHandler ()
		{
			if (cb_getLevelPickerControl == null)
				cb_getLevelPickerControl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLevelPickerControl);
			return cb_getLevelPickerControl;
		}

		/// <summary>
		/// Hands the override's control back to Java as a local reference that Java then owns.
		/// </summary>
		static IntPtr n_GetLevelPickerControl (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LevelPickerControl);
		}
#pragma warning restore 0169

		/// <summary>
		/// Only read through Java. The returned wrapper represents the control object Java holds.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl LevelPickerControl {
			[Register ("getLevelPickerControl", "()Lcom/sysanex/meridian/maps/levelpicker/LevelPickerControl;", "GetGetLevelPickerControlHandler")]
			get {
				const string __id = "getLevelPickerControl.()Lcom/sysanex/meridian/maps/levelpicker/LevelPickerControl;";
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for the map info getter, built once on demand.
		/// </summary>
		static Delegate cb_getMapInfo;
#pragma warning disable 0169
		static Delegate GetGetMapInfoHandler ()
		{
			if (cb_getMapInfo == null)
				cb_getMapInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapInfo);
			return cb_getMapInfo;
		}

		/// <summary>
		/// Runs when Java reads getMapInfo on a managed subclass and returns the override's result.
		/// </summary>
		static IntPtr n_GetMapInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MapInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter only. The map description is set elsewhere on the Java side, and no setter is
		/// bound here.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Maps.MapInfo MapInfo {
			[Register ("getMapInfo", "()Lcom/sysanex/meridian/maps/MapInfo;", "GetGetMapInfoHandler")]
			get {
				const string __id = "getMapInfo.()Lcom/sysanex/meridian/maps/MapInfo;";
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for the map key getter. It has the same shape as the app key getter and
		/// returns an EditorKey reference.
		/// </summary>
		static Delegate cb_getMapKey;
#pragma warning disable 0169
		static Delegate GetGetMapKeyHandler ()
		{
			if (cb_getMapKey == null)
				cb_getMapKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMapKey);
			return cb_getMapKey;
		}

		/// <summary>
		/// Reads the virtual MapKey so a subclass override supplies the value Java receives.
		/// </summary>
		static IntPtr n_GetMapKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MapKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter connector for the map key. It is distinct from the app key connectors even though
		/// both carry an EditorKey.
		/// </summary>
		static Delegate cb_setMapKey_Lcom_sysanex_meridian_editor_EditorKey_;
#pragma warning disable 0169
		static Delegate GetSetMapKey_Lcom_sysanex_meridian_editor_EditorKey_Handler ()
		{
			if (cb_setMapKey_Lcom_sysanex_meridian_editor_EditorKey_ == null)
				cb_setMapKey_Lcom_sysanex_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMapKey_Lcom_sysanex_meridian_editor_EditorKey_);
			return cb_setMapKey_Lcom_sysanex_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// Java passes the new key as a reference it keeps, so no ownership moves to C#.
		/// </summary>
		static void n_SetMapKey_Lcom_sysanex_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapKey)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Editor.EditorKey mapKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_mapKey, JniHandleOwnership.DoNotTransfer);
			__this.MapKey = mapKey;
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards get and set to Java's getMapKey and setMapKey. AppKey and MapKey are separate
		/// Java properties with the same type.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey MapKey {
			[Register ("getMapKey", "()Lcom/sysanex/meridian/editor/EditorKey;", "GetGetMapKeyHandler")]
			get {
				const string __id = "getMapKey.()Lcom/sysanex/meridian/editor/EditorKey;";
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMapKey", "(Lcom/sysanex/meridian/editor/EditorKey;)V", "GetSetMapKey_Lcom_sysanex_meridian_editor_EditorKey_Handler")]
			set {
				const string __id = "setMapKey.(Lcom/sysanex/meridian/editor/EditorKey;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Connector for a primitive getter. The delegate type returns double, so no reference
		/// conversion is involved.
		/// </summary>
		static Delegate cb_getMaxZoomScale;
#pragma warning disable 0169
		static Delegate GetGetMaxZoomScaleHandler ()
		{
			if (cb_getMaxZoomScale == null)
				cb_getMaxZoomScale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetMaxZoomScale);
			return cb_getMaxZoomScale;
		}

		/// <summary>
		/// The double returns straight through JNI, with no local reference to create or release.
		/// </summary>
		static double n_GetMaxZoomScale (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxZoomScale;
		}
#pragma warning restore 0169

		/// <summary>
		/// The connector name ends in _D, after the JNI letter for a double argument.
		/// </summary>
		static Delegate cb_setMaxZoomScale_D;
#pragma warning disable 0169
		static Delegate GetSetMaxZoomScale_DHandler ()
		{
			if (cb_setMaxZoomScale_D == null)
				cb_setMaxZoomScale_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetMaxZoomScale_D);
			return cb_setMaxZoomScale_D;
		}

		/// <summary>
		/// The scale arrives as a plain double and is assigned through the virtual setter.
		/// </summary>
		static void n_SetMaxZoomScale_D (IntPtr jnienv, IntPtr native__this, double scale)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxZoomScale = scale;
		}
#pragma warning restore 0169

		/// <summary>
		/// The JNI letter D marks a double. No range check happens on this side, so 0, a negative
		/// value or NaN reaches Java unchanged.
		/// </summary>
		public virtual unsafe double MaxZoomScale {
			[Register ("getMaxZoomScale", "()D", "GetGetMaxZoomScaleHandler")]
			get {
				const string __id = "getMaxZoomScale.()D";
				// InvokeVirtualDoubleMethod takes a null argument array because the getter has no
				// parameters.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
			}
			[Register ("setMaxZoomScale", "(D)V", "GetSetMaxZoomScale_DHandler")]
			set {
				const string __id = "setMaxZoomScale.(D)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A value type needs no GC.KeepAlive, so the setter ends right after the call.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Connector for the options getter. Its counterpart setter is bound to the one-argument
		/// Java setOptions.
		/// </summary>
		static Delegate cb_getOptions;
#pragma warning disable 0169
		static Delegate GetGetOptionsHandler ()
		{
			if (cb_getOptions == null)
				cb_getOptions = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOptions);
			return cb_getOptions;
		}

		/// <summary>
		/// Returns the override's MapOptions to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetOptions (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Options);
		}
#pragma warning restore 0169

		/// <summary>
		/// This connector serves the property setter only. The two-argument setOptions with a map
		/// list has its own connector further down.
		/// </summary>
		static Delegate cb_setOptions_Lcom_sysanex_meridian_maps_MapOptions_;
#pragma warning disable 0169
		static Delegate GetSetOptions_Lcom_sysanex_meridian_maps_MapOptions_Handler ()
		{
			if (cb_setOptions_Lcom_sysanex_meridian_maps_MapOptions_ == null)
				cb_setOptions_Lcom_sysanex_meridian_maps_MapOptions_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOptions_Lcom_sysanex_meridian_maps_MapOptions_);
			return cb_setOptions_Lcom_sysanex_meridian_maps_MapOptions_;
		}

		/// <summary>
		/// Converts Java's options reference and assigns it through the virtual property.
		/// </summary>
		static void n_SetOptions_Lcom_sysanex_meridian_maps_MapOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.MapOptions options = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapOptions> (native_options, JniHandleOwnership.DoNotTransfer);
			__this.Options = options;
		}
#pragma warning restore 0169

		/// <summary>
		/// The one-argument Java setOptions backs this property's setter. SetOptions(options, maps)
		/// is a separate overload with its own JNI signature.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Maps.MapOptions Options {
			[Register ("getOptions", "()Lcom/sysanex/meridian/maps/MapOptions;", "GetGetOptionsHandler")]
			get {
				const string __id = "getOptions.()Lcom/sysanex/meridian/maps/MapOptions;";
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapOptions> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setOptions", "(Lcom/sysanex/meridian/maps/MapOptions;)V", "GetSetOptions_Lcom_sysanex_meridian_maps_MapOptions_Handler")]
			set {
				const string __id = "setOptions.(Lcom/sysanex/meridian/maps/MapOptions;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Connector for the placemarks getter. Its delegate returns a handle to a Java list.
		/// </summary>
		static Delegate cb_getPlacemarks;
#pragma warning disable 0169
		static Delegate GetGetPlacemarksHandler ()
		{
			if (cb_getPlacemarks == null)
				cb_getPlacemarks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPlacemarks);
			return cb_getPlacemarks;
		}

		/// <summary>
		/// Reached when Java reads getPlacemarks on a managed subclass.
		/// </summary>
		static IntPtr n_GetPlacemarks (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the override's IList into a Java list handle that Java owns.
			return global::Android.Runtime.JavaList<global::Selnora.Meridian.Editor.Placemark>.ToLocalJniHandle (__this.Placemarks);
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter only. The IList returned is a JavaList wrapper around the java.util.List that
		/// Java returns.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Selnora.Meridian.Editor.Placemark> Placemarks {
			[Register ("getPlacemarks", "()Ljava/util/List;", "GetGetPlacemarksHandler")]
			get {
				const string __id = "getPlacemarks.()Ljava/util/List;";
				// FromJniHandle wraps the returned list and takes over the local reference from
				// the call.
				return global::Android.Runtime.JavaList<global::Selnora.Meridian.Editor.Placemark>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector pair for the route property. The setter's connector has a different signature
		/// from the two-argument SetRoute.
		/// </summary>
		static Delegate cb_getRoute;
#pragma warning disable 0169
		static Delegate GetGetRouteHandler ()
		{
			if (cb_getRoute == null)
				cb_getRoute = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRoute);
			return cb_getRoute;
		}

		/// <summary>
		/// Returns the override's Route to Java as a local reference.
		/// </summary>
		static IntPtr n_GetRoute (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Route);
		}
#pragma warning restore 0169

		static Delegate cb_setRoute_Lcom_sysanex_meridian_maps_directions_Route_;
#pragma warning disable 0169
		static Delegate GetSetRoute_Lcom_sysanex_meridian_maps_directions_Route_Handler ()
		{
			if (cb_setRoute_Lcom_sysanex_meridian_maps_directions_Route_ == null)
				cb_setRoute_Lcom_sysanex_meridian_maps_directions_Route_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetRoute_Lcom_sysanex_meridian_maps_directions_Route_);
			return cb_setRoute_Lcom_sysanex_meridian_maps_directions_Route_;
		}

		/// <summary>
		/// Converts Java's route reference and assigns it through the virtual setter.
		/// </summary>
		static void n_SetRoute_Lcom_sysanex_meridian_maps_directions_Route_ (IntPtr jnienv, IntPtr native__this, IntPtr native_route)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.Directions.Route route = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (native_route, JniHandleOwnership.DoNotTransfer);
			__this.Route = route;
		}
#pragma warning restore 0169

		/// <summary>
		/// The one-argument setRoute backs this setter. SetRoute(route, stepIndex) and
		/// RestoreRoute(route, stepIndex) are separate Java methods with an extra int.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Maps.Directions.Route Route {
			[Register ("getRoute", "()Lcom/sysanex/meridian/maps/directions/Route;", "GetGetRouteHandler")]
			get {
				const string __id = "getRoute.()Lcom/sysanex/meridian/maps/directions/Route;";
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setRoute", "(Lcom/sysanex/meridian/maps/directions/Route;)V", "GetSetRoute_Lcom_sysanex_meridian_maps_directions_Route_Handler")]
			set {
				const string __id = "setRoute.(Lcom/sysanex/meridian/maps/directions/Route;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Connector for the step index getter. The delegate type returns int.
		/// </summary>
		static Delegate cb_getRouteStepIndex;
#pragma warning disable 0169
		static Delegate GetGetRouteStepIndexHandler ()
		{
			if (cb_getRouteStepIndex == null)
				cb_getRouteStepIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetRouteStepIndex);
			return cb_getRouteStepIndex;
		}

		/// <summary>
		/// Returns the override's index as a raw JNI int.
		/// </summary>
		static int n_GetRouteStepIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RouteStepIndex;
		}
#pragma warning restore 0169

		static Delegate cb_setRouteStepIndex_I;
#pragma warning disable 0169
		static Delegate GetSetRouteStepIndex_IHandler ()
		{
			if (cb_setRouteStepIndex_I == null)
				cb_setRouteStepIndex_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetRouteStepIndex_I);
			return cb_setRouteStepIndex_I;
		}

		/// <summary>
		/// The index arrives as a plain int and is assigned through the virtual setter.
		/// </summary>
		static void n_SetRouteStepIndex_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RouteStepIndex = index;
		}
#pragma warning restore 0169

		/// <summary>
		/// The value crosses JNI as an int with no bounds check here, so -1 or a number past the
		/// last step reaches Java as given.
		/// </summary>
		public virtual unsafe int RouteStepIndex {
			[Register ("getRouteStepIndex", "()I", "GetGetRouteStepIndexHandler")]
			get {
				const string __id = "getRouteStepIndex.()I";
				// The getter passes no arguments, hence the null array.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setRouteStepIndex", "(I)V", "GetSetRouteStepIndex_IHandler")]
			set {
				const string __id = "setRouteStepIndex.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Getter-only connector for the user location.
		/// </summary>
		static Delegate cb_getUserLocation;
#pragma warning disable 0169
		static Delegate GetGetUserLocationHandler ()
		{
			if (cb_getUserLocation == null)
				cb_getUserLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUserLocation);
			return cb_getUserLocation;
		}

		/// <summary>
		/// Returns the override's location object as a fresh local reference.
		/// </summary>
		static IntPtr n_GetUserLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UserLocation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only here. Each read asks Java for the current location object.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Location.MeridianLocation UserLocation {
			[Register ("getUserLocation", "()Lcom/sysanex/meridian/location/MeridianLocation;", "GetGetUserLocationHandler")]
			get {
				const string __id = "getUserLocation.()Lcom/sysanex/meridian/location/MeridianLocation;";
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for commitTransaction, used only when Java calls it on a managed subclass.
		/// </summary>
		static Delegate cb_commitTransaction_Lcom_sysanex_meridian_maps_Transaction_;
#pragma warning disable 0169
		static Delegate GetCommitTransaction_Lcom_sysanex_meridian_maps_Transaction_Handler ()
		{
			if (cb_commitTransaction_Lcom_sysanex_meridian_maps_Transaction_ == null)
				cb_commitTransaction_Lcom_sysanex_meridian_maps_Transaction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CommitTransaction_Lcom_sysanex_meridian_maps_Transaction_);
			return cb_commitTransaction_Lcom_sysanex_meridian_maps_Transaction_;
		}

		/// <summary>
		/// Converts the transaction reference to its managed peer before calling the virtual
		/// method.
		/// </summary>
		static void n_CommitTransaction_Lcom_sysanex_meridian_maps_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transaction)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.Transaction transaction = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Transaction> (native_transaction, JniHandleOwnership.DoNotTransfer);
			__this.CommitTransaction (transaction);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the transaction to Java and keeps its wrapper alive until the call returns. A null
		/// transaction goes as a null reference.
		/// </summary>
		[Register ("commitTransaction", "(Lcom/sysanex/meridian/maps/Transaction;)V", "GetCommitTransaction_Lcom_sysanex_meridian_maps_Transaction_Handler")]
		public virtual unsafe void CommitTransaction (global::Selnora.Meridian.Maps.Transaction transaction)
		{
			const string __id = "commitTransaction.(Lcom/sysanex/meridian/maps/Transaction;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((transaction == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transaction).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (transaction);
		}

		/// <summary>
		/// Connector for endDirections, which has no arguments and returns nothing.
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
		/// Resolves the managed peer and calls the virtual method, so a subclass override handles
		/// the Java call.
		/// </summary>
		static void n_EndDirections (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EndDirections ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Parameterless void call, so the argument array is null.
		/// </summary>
		[Register ("endDirections", "()V", "GetEndDirectionsHandler")]
		public virtual unsafe void EndDirections ()
		{
			const string __id = "endDirections.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for expandPicker.
		/// </summary>
		static Delegate cb_expandPicker;
#pragma warning disable 0169
		static Delegate GetExpandPickerHandler ()
		{
			if (cb_expandPicker == null)
				cb_expandPicker = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ExpandPicker);
			return cb_expandPicker;
		}

		/// <summary>
		/// Runs the override when Java calls expandPicker on a managed subclass.
		/// </summary>
		static void n_ExpandPicker (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ExpandPicker ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java with no arguments. Calling it from a subclass override via base reaches
		/// Java's implementation.
		/// </summary>
		[Register ("expandPicker", "()V", "GetExpandPickerHandler")]
		public virtual unsafe void ExpandPicker ()
		{
			const string __id = "expandPicker.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Static Java method, so it has no connector and cannot be overridden. The empty third
		/// Register argument reflects that.
		/// </summary>
		[Register ("isAccessible", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsAccessible (global::Android.Content.Context context)
		{
			const string __id = "isAccessible.(Landroid/content/Context;)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// StaticMethods calls the method on the class with no instance, and the JNI boolean
			// comes back as a C# bool.
			bool __ret = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
			GC.KeepAlive (context);
			return __ret;
		}

		/// <summary>
		/// Connector for the accessibility button callback.
		/// </summary>
		static Delegate cb_onAccessibilityButtonClick;
#pragma warning disable 0169
		static Delegate GetOnAccessibilityButtonClickHandler ()
		{
			if (cb_onAccessibilityButtonClick == null)
				cb_onAccessibilityButtonClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnAccessibilityButtonClick);
			return cb_onAccessibilityButtonClick;
		}

		static void n_OnAccessibilityButtonClick (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnAccessibilityButtonClick ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calling this from C# runs the Java method. When Java calls it on a managed subclass, the
		/// connector runs the override instead.
		/// </summary>
		[Register ("onAccessibilityButtonClick", "()V", "GetOnAccessibilityButtonClickHandler")]
		public virtual unsafe void OnAccessibilityButtonClick ()
		{
			const string __id = "onAccessibilityButtonClick.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for the callout click callback.
		/// </summary>
		static Delegate cb_onCalloutClick;
#pragma warning disable 0169
		static Delegate GetOnCalloutClickHandler ()
		{
			if (cb_onCalloutClick == null)
				cb_onCalloutClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnCalloutClick);
			return cb_onCalloutClick;
		}

		static void n_OnCalloutClick (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnCalloutClick ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Void, parameterless forward to Java's onCalloutClick.
		/// </summary>
		[Register ("onCalloutClick", "()V", "GetOnCalloutClickHandler")]
		public virtual unsafe void OnCalloutClick ()
		{
			const string __id = "onCalloutClick.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for onCollision. It takes one Java string argument.
		/// </summary>
		static Delegate cb_onCollision_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnCollision_Ljava_lang_String_Handler ()
		{
			if (cb_onCollision_Ljava_lang_String_ == null)
				cb_onCollision_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCollision_Ljava_lang_String_);
			return cb_onCollision_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-C# path for onCollision. The JSON text is converted before the override runs.
		/// </summary>
		static void n_OnCollision_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_json)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies Java's string into a managed string without taking ownership of Java's
			// reference.
			string json = JNIEnv.GetString (native_json, JniHandleOwnership.DoNotTransfer);
			__this.OnCollision (json);
		}
#pragma warning restore 0169

		/// <summary>
		/// The parameter is a plain string. Any JSON parsing is left to whoever handles it.
		/// </summary>
		[Register ("onCollision", "(Ljava/lang/String;)V", "GetOnCollision_Ljava_lang_String_Handler")]
		public virtual unsafe void OnCollision (string json)
		{
			const string __id = "onCollision.(Ljava/lang/String;)V";
			// Creates a Java string as a local reference. It must be deleted once the call is
			// done.
			IntPtr native_json = JNIEnv.NewString (json);
			// The try ensures the local string reference is freed even when the Java method
			// throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_json);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting the local reference keeps repeated calls from piling up references in
				// the current JNI frame.
				JNIEnv.DeleteLocalRef (native_json);
			}
		}

		/// <summary>
		/// Connector for onDestroy.
		/// </summary>
		static Delegate cb_onDestroy;
#pragma warning disable 0169
		static Delegate GetOnDestroyHandler ()
		{
			if (cb_onDestroy == null)
				cb_onDestroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDestroy);
			return cb_onDestroy;
		}

		static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDestroy ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the lifecycle call to Java. A subclass that overrides it should call base so
		/// the Java view still gets the call.
		/// </summary>
		[Register ("onDestroy", "()V", "GetOnDestroyHandler")]
		public virtual unsafe void OnDestroy ()
		{
			const string __id = "onDestroy.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for the directions button callback.
		/// </summary>
		static Delegate cb_onDirectionsButtonClick;
#pragma warning disable 0169
		static Delegate GetOnDirectionsButtonClickHandler ()
		{
			if (cb_onDirectionsButtonClick == null)
				cb_onDirectionsButtonClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDirectionsButtonClick);
			return cb_onDirectionsButtonClick;
		}

		static void n_OnDirectionsButtonClick (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDirectionsButtonClick ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Void forward to Java. This method belongs to the view itself and is not a member of the
		/// click listener interface.
		/// </summary>
		[Register ("onDirectionsButtonClick", "()V", "GetOnDirectionsButtonClickHandler")]
		public virtual unsafe void OnDirectionsButtonClick ()
		{
			const string __id = "onDirectionsButtonClick.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for the canceled directions callback.
		/// </summary>
		static Delegate cb_onDirectionsRequestCanceled;
#pragma warning disable 0169
		static Delegate GetOnDirectionsRequestCanceledHandler ()
		{
			if (cb_onDirectionsRequestCanceled == null)
				cb_onDirectionsRequestCanceled = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDirectionsRequestCanceled);
			return cb_onDirectionsRequestCanceled;
		}

		static void n_OnDirectionsRequestCanceled (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDirectionsRequestCanceled ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Parameterless forward. It is one of four directions request callbacks: start, complete,
		/// canceled and error.
		/// </summary>
		[Register ("onDirectionsRequestCanceled", "()V", "GetOnDirectionsRequestCanceledHandler")]
		public virtual unsafe void OnDirectionsRequestCanceled ()
		{
			const string __id = "onDirectionsRequestCanceled.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for the completed directions callback, which carries a response object.
		/// </summary>
		static Delegate cb_onDirectionsRequestComplete_Lcom_sysanex_meridian_maps_directions_DirectionsResponse_;
#pragma warning disable 0169
		static Delegate GetOnDirectionsRequestComplete_Lcom_sysanex_meridian_maps_directions_DirectionsResponse_Handler ()
		{
			if (cb_onDirectionsRequestComplete_Lcom_sysanex_meridian_maps_directions_DirectionsResponse_ == null)
				cb_onDirectionsRequestComplete_Lcom_sysanex_meridian_maps_directions_DirectionsResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDirectionsRequestComplete_Lcom_sysanex_meridian_maps_directions_DirectionsResponse_);
			return cb_onDirectionsRequestComplete_Lcom_sysanex_meridian_maps_directions_DirectionsResponse_;
		}

		/// <summary>
		/// Converts the response reference to its managed peer, then calls the virtual handler.
		/// </summary>
		static void n_OnDirectionsRequestComplete_Lcom_sysanex_meridian_maps_directions_DirectionsResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.Directions.DirectionsResponse response = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			__this.OnDirectionsRequestComplete (response);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the response to Java and keeps its wrapper alive until the call has returned.
		/// </summary>
		[Register ("onDirectionsRequestComplete", "(Lcom/sysanex/meridian/maps/directions/DirectionsResponse;)V", "GetOnDirectionsRequestComplete_Lcom_sysanex_meridian_maps_directions_DirectionsResponse_Handler")]
		public virtual unsafe void OnDirectionsRequestComplete (global::Selnora.Meridian.Maps.Directions.DirectionsResponse response)
		{
			const string __id = "onDirectionsRequestComplete.(Lcom/sysanex/meridian/maps/directions/DirectionsResponse;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (response);
		}

		/// <summary>
		/// Connector for the directions error callback. The error arrives as a java.lang.Throwable.
		/// </summary>
		static Delegate cb_onDirectionsRequestError_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetOnDirectionsRequestError_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onDirectionsRequestError_Ljava_lang_Throwable_ == null)
				cb_onDirectionsRequestError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDirectionsRequestError_Ljava_lang_Throwable_);
			return cb_onDirectionsRequestError_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// The Throwable is wrapped as a Java.Lang.Throwable peer rather than translated into a
		/// .NET exception type.
		/// </summary>
		static void n_OnDirectionsRequestError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tr)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable tr = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_tr, JniHandleOwnership.DoNotTransfer);
			__this.OnDirectionsRequestError (tr);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the throwable's handle to Java, or a null reference when tr is null.
		/// </summary>
		[Register ("onDirectionsRequestError", "(Ljava/lang/Throwable;)V", "GetOnDirectionsRequestError_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void OnDirectionsRequestError (global::Java.Lang.Throwable tr)
		{
			const string __id = "onDirectionsRequestError.(Ljava/lang/Throwable;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((tr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tr).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (tr);
		}

		/// <summary>
		/// Connector for the directions start callback.
		/// </summary>
		static Delegate cb_onDirectionsRequestStart;
#pragma warning disable 0169
		static Delegate GetOnDirectionsRequestStartHandler ()
		{
			if (cb_onDirectionsRequestStart == null)
				cb_onDirectionsRequestStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDirectionsRequestStart);
			return cb_onDirectionsRequestStart;
		}

		static void n_OnDirectionsRequestStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDirectionsRequestStart ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Void, parameterless forward to Java.
		/// </summary>
		[Register ("onDirectionsRequestStart", "()V", "GetOnDirectionsRequestStartHandler")]
		public virtual unsafe void OnDirectionsRequestStart ()
		{
			const string __id = "onDirectionsRequestStart.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for double taps. FF in its name stands for the two float arguments.
		/// </summary>
		static Delegate cb_onDoubleTap_FF;
#pragma warning disable 0169
		static Delegate GetOnDoubleTap_FFHandler ()
		{
			if (cb_onDoubleTap_FF == null)
				cb_onDoubleTap_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnDoubleTap_FF);
			return cb_onDoubleTap_FF;
		}

		/// <summary>
		/// x and y arrive as raw floats and are passed straight to the override.
		/// </summary>
		static void n_OnDoubleTap_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDoubleTap (x, y);
		}
#pragma warning restore 0169

		/// <summary>
		/// Two floats are packed in order, x first. No conversion or clamping happens on this side.
		/// </summary>
		[Register ("onDoubleTap", "(FF)V", "GetOnDoubleTap_FFHandler")]
		public virtual unsafe void OnDoubleTap (float x, float y)
		{
			const string __id = "onDoubleTap.(FF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for the Bluetooth request callback.
		/// </summary>
		static Delegate cb_onEnableBluetoothRequest;
#pragma warning disable 0169
		static Delegate GetOnEnableBluetoothRequestHandler ()
		{
			if (cb_onEnableBluetoothRequest == null)
				cb_onEnableBluetoothRequest = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnEnableBluetoothRequest);
			return cb_onEnableBluetoothRequest;
		}

		static void n_OnEnableBluetoothRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnEnableBluetoothRequest ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Void forward. The three enable-request methods (Bluetooth, GPS, WiFi) have identical
		/// shapes.
		/// </summary>
		[Register ("onEnableBluetoothRequest", "()V", "GetOnEnableBluetoothRequestHandler")]
		public virtual unsafe void OnEnableBluetoothRequest ()
		{
			const string __id = "onEnableBluetoothRequest.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for the GPS request callback.
		/// </summary>
		static Delegate cb_onEnableGPSRequest;
#pragma warning disable 0169
		static Delegate GetOnEnableGPSRequestHandler ()
		{
			if (cb_onEnableGPSRequest == null)
				cb_onEnableGPSRequest = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnEnableGPSRequest);
			return cb_onEnableGPSRequest;
		}

		static void n_OnEnableGPSRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnEnableGPSRequest ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Parameterless forward to Java's onEnableGPSRequest.
		/// </summary>
		[Register ("onEnableGPSRequest", "()V", "GetOnEnableGPSRequestHandler")]
		public virtual unsafe void OnEnableGPSRequest ()
		{
			const string __id = "onEnableGPSRequest.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for the WiFi request callback.
		/// </summary>
		static Delegate cb_onEnableWiFiRequest;
#pragma warning disable 0169
		static Delegate GetOnEnableWiFiRequestHandler ()
		{
			if (cb_onEnableWiFiRequest == null)
				cb_onEnableWiFiRequest = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnEnableWiFiRequest);
			return cb_onEnableWiFiRequest;
		}

		static void n_OnEnableWiFiRequest (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnEnableWiFiRequest ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Parameterless forward to Java's onEnableWiFiRequest.
		/// </summary>
		[Register ("onEnableWiFiRequest", "()V", "GetOnEnableWiFiRequestHandler")]
		public virtual unsafe void OnEnableWiFiRequest ()
		{
			const string __id = "onEnableWiFiRequest.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for the end button callback.
		/// </summary>
		static Delegate cb_onEndButtonClick;
#pragma warning disable 0169
		static Delegate GetOnEndButtonClickHandler ()
		{
			if (cb_onEndButtonClick == null)
				cb_onEndButtonClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnEndButtonClick);
			return cb_onEndButtonClick;
		}

		static void n_OnEndButtonClick (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnEndButtonClick ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Void forward with no arguments.
		/// </summary>
		[Register ("onEndButtonClick", "()V", "GetOnEndButtonClickHandler")]
		public virtual unsafe void OnEndButtonClick ()
		{
			const string __id = "onEndButtonClick.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for the view's own location button callback.
		/// </summary>
		static Delegate cb_onLocationButtonClick;
#pragma warning disable 0169
		static Delegate GetOnLocationButtonClickHandler ()
		{
			if (cb_onLocationButtonClick == null)
				cb_onLocationButtonClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLocationButtonClick);
			return cb_onLocationButtonClick;
		}

		static void n_OnLocationButtonClick (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationButtonClick ();
		}
#pragma warning restore 0169

		/// <summary>
		/// This void method is separate from the listener's onLocationButtonClick ()Z, which
		/// returns whether the click was handled and is what the LocationButtonClick event is bound
		/// to.
		/// </summary>
		[Register ("onLocationButtonClick", "()V", "GetOnLocationButtonClickHandler")]
		public virtual unsafe void OnLocationButtonClick ()
		{
			const string __id = "onLocationButtonClick.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for location errors.
		/// </summary>
		static Delegate cb_onLocationError_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetOnLocationError_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onLocationError_Ljava_lang_Throwable_ == null)
				cb_onLocationError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLocationError_Ljava_lang_Throwable_);
			return cb_onLocationError_Ljava_lang_Throwable_;
		}

		static void n_OnLocationError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tr)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable tr = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_tr, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationError (tr);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the throwable to Java and keeps its wrapper alive for the length of the call.
		/// </summary>
		[Register ("onLocationError", "(Ljava/lang/Throwable;)V", "GetOnLocationError_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void OnLocationError (global::Java.Lang.Throwable tr)
		{
			const string __id = "onLocationError.(Ljava/lang/Throwable;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((tr == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tr).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (tr);
		}

		/// <summary>
		/// Connector for location updates. The Java signature carries one location object.
		/// </summary>
		static Delegate cb_onLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_;
#pragma warning disable 0169
		static Delegate GetOnLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_Handler ()
		{
			if (cb_onLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_ == null)
				cb_onLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_);
			return cb_onLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_;
		}

		static void n_OnLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Location.MeridianLocation location = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (native_location, JniHandleOwnership.DoNotTransfer);
			__this.OnLocationUpdate (location);
		}
#pragma warning restore 0169

		/// <summary>
		/// Not the same as the LocationUpdated event. That event comes through the map event
		/// listener's onLocationUpdated, while this is the view's own onLocationUpdate method.
		/// </summary>
		[Register ("onLocationUpdate", "(Lcom/sysanex/meridian/location/MeridianLocation;)V", "GetOnLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_Handler")]
		public virtual unsafe void OnLocationUpdate (global::Selnora.Meridian.Location.MeridianLocation location)
		{
			const string __id = "onLocationUpdate.(Lcom/sysanex/meridian/location/MeridianLocation;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((location == null) ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (location);
		}

		/// <summary>
		/// Connector for map changes. The new map arrives as a MapInfo.
		/// </summary>
		static Delegate cb_onMapChange_Lcom_sysanex_meridian_maps_MapInfo_;
#pragma warning disable 0169
		static Delegate GetOnMapChange_Lcom_sysanex_meridian_maps_MapInfo_Handler ()
		{
			if (cb_onMapChange_Lcom_sysanex_meridian_maps_MapInfo_ == null)
				cb_onMapChange_Lcom_sysanex_meridian_maps_MapInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMapChange_Lcom_sysanex_meridian_maps_MapInfo_);
			return cb_onMapChange_Lcom_sysanex_meridian_maps_MapInfo_;
		}

		static void n_OnMapChange_Lcom_sysanex_meridian_maps_MapInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_map)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.MapInfo map = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (native_map, JniHandleOwnership.DoNotTransfer);
			__this.OnMapChange (map);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the map object to Java and keeps its wrapper alive until the call has returned.
		/// </summary>
		[Register ("onMapChange", "(Lcom/sysanex/meridian/maps/MapInfo;)V", "GetOnMapChange_Lcom_sysanex_meridian_maps_MapInfo_Handler")]
		public virtual unsafe void OnMapChange (global::Selnora.Meridian.Maps.MapInfo map)
		{
			const string __id = "onMapChange.(Lcom/sysanex/meridian/maps/MapInfo;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object) map).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (map);
		}

		/// <summary>
		/// Connector for the view's parameterless onMapClick.
		/// </summary>
		static Delegate cb_onMapClick;
#pragma warning disable 0169
		static Delegate GetOnMapClickHandler ()
		{
			if (cb_onMapClick == null)
				cb_onMapClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMapClick);
			return cb_onMapClick;
		}

		static void n_OnMapClick (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnMapClick ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns nothing, unlike the listener's onMapClick ()Z that drives the MapClick event and
		/// reports whether the click was handled.
		/// </summary>
		[Register ("onMapClick", "()V", "GetOnMapClickHandler")]
		public virtual unsafe void OnMapClick ()
		{
			const string __id = "onMapClick.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for the finished-loading callback.
		/// </summary>
		static Delegate cb_onMapFinishedLoading;
#pragma warning disable 0169
		static Delegate GetOnMapFinishedLoadingHandler ()
		{
			if (cb_onMapFinishedLoading == null)
				cb_onMapFinishedLoading = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMapFinishedLoading);
			return cb_onMapFinishedLoading;
		}

		static void n_OnMapFinishedLoading (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnMapFinishedLoading ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Parameterless forward. It is distinct from the MapLoadFinish event, which comes through
		/// the map event listener.
		/// </summary>
		[Register ("onMapFinishedLoading", "()V", "GetOnMapFinishedLoadingHandler")]
		public virtual unsafe void OnMapFinishedLoading ()
		{
			const string __id = "onMapFinishedLoading.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for the parsing error callback. Unlike the other error callbacks it carries no
		/// Throwable.
		/// </summary>
		static Delegate cb_onMapParsingError;
#pragma warning disable 0169
		static Delegate GetOnMapParsingErrorHandler ()
		{
			if (cb_onMapParsingError == null)
				cb_onMapParsingError = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMapParsingError);
			return cb_onMapParsingError;
		}

		static void n_OnMapParsingError (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnMapParsingError ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Parameterless forward to Java.
		/// </summary>
		[Register ("onMapParsingError", "()V", "GetOnMapParsingErrorHandler")]
		public virtual unsafe void OnMapParsingError ()
		{
			const string __id = "onMapParsingError.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for one-finger long presses, which carry two floats.
		/// </summary>
		static Delegate cb_onOneFingerLongPress_FF;
#pragma warning disable 0169
		static Delegate GetOnOneFingerLongPress_FFHandler ()
		{
			if (cb_onOneFingerLongPress_FF == null)
				cb_onOneFingerLongPress_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnOneFingerLongPress_FF);
			return cb_onOneFingerLongPress_FF;
		}

		static void n_OnOneFingerLongPress_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnOneFingerLongPress (x, y);
		}
#pragma warning restore 0169

		/// <summary>
		/// x and y are passed unchanged. The two- and three-finger long-press methods below take no
		/// coordinates.
		/// </summary>
		[Register ("onOneFingerLongPress", "(FF)V", "GetOnOneFingerLongPress_FFHandler")]
		public virtual unsafe void OnOneFingerLongPress (float x, float y)
		{
			const string __id = "onOneFingerLongPress.(FF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for the overview map button callback.
		/// </summary>
		static Delegate cb_onOverviewMapButtonClick;
#pragma warning disable 0169
		static Delegate GetOnOverviewMapButtonClickHandler ()
		{
			if (cb_onOverviewMapButtonClick == null)
				cb_onOverviewMapButtonClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnOverviewMapButtonClick);
			return cb_onOverviewMapButtonClick;
		}

		static void n_OnOverviewMapButtonClick (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnOverviewMapButtonClick ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Void forward. It is separate from the OverviewButtonClick event, which comes from the
		/// click listener's boolean onOverviewButtonClick.
		/// </summary>
		[Register ("onOverviewMapButtonClick", "()V", "GetOnOverviewMapButtonClickHandler")]
		public virtual unsafe void OnOverviewMapButtonClick ()
		{
			const string __id = "onOverviewMapButtonClick.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for onPause.
		/// </summary>
		static Delegate cb_onPause;
#pragma warning disable 0169
		static Delegate GetOnPauseHandler ()
		{
			if (cb_onPause == null)
				cb_onPause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPause);
			return cb_onPause;
		}

		static void n_OnPause (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPause ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Lifecycle forward. An override should call base so the Java view still receives the
		/// pause.
		/// </summary>
		[Register ("onPause", "()V", "GetOnPauseHandler")]
		public virtual unsafe void OnPause ()
		{
			const string __id = "onPause.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for onResume.
		/// </summary>
		static Delegate cb_onResume;
#pragma warning disable 0169
		static Delegate GetOnResumeHandler ()
		{
			if (cb_onResume == null)
				cb_onResume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnResume);
			return cb_onResume;
		}

		static void n_OnResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnResume ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Lifecycle forward, the counterpart of OnPause.
		/// </summary>
		[Register ("onResume", "()V", "GetOnResumeHandler")]
		public virtual unsafe void OnResume ()
		{
			const string __id = "onResume.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for the route overview button callback.
		/// </summary>
		static Delegate cb_onRouteOverviewButtonClick;
#pragma warning disable 0169
		static Delegate GetOnRouteOverviewButtonClickHandler ()
		{
			if (cb_onRouteOverviewButtonClick == null)
				cb_onRouteOverviewButtonClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRouteOverviewButtonClick);
			return cb_onRouteOverviewButtonClick;
		}

		static void n_OnRouteOverviewButtonClick (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRouteOverviewButtonClick ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Parameterless forward to Java.
		/// </summary>
		[Register ("onRouteOverviewButtonClick", "()V", "GetOnRouteOverviewButtonClickHandler")]
		public virtual unsafe void OnRouteOverviewButtonClick ()
		{
			const string __id = "onRouteOverviewButtonClick.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for the route resume button callback.
		/// </summary>
		static Delegate cb_onRouteResumeButtonClick;
#pragma warning disable 0169
		static Delegate GetOnRouteResumeButtonClickHandler ()
		{
			if (cb_onRouteResumeButtonClick == null)
				cb_onRouteResumeButtonClick = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnRouteResumeButtonClick);
			return cb_onRouteResumeButtonClick;
		}

		static void n_OnRouteResumeButtonClick (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnRouteResumeButtonClick ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Parameterless forward to Java.
		/// </summary>
		[Register ("onRouteResumeButtonClick", "()V", "GetOnRouteResumeButtonClickHandler")]
		public virtual unsafe void OnRouteResumeButtonClick ()
		{
			const string __id = "onRouteResumeButtonClick.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for route step changes. The step arrives as a RouteStep object.
		/// </summary>
		static Delegate cb_onRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_;
#pragma warning disable 0169
		static Delegate GetOnRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_Handler ()
		{
			if (cb_onRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_ == null)
				cb_onRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_);
			return cb_onRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_;
		}

		static void n_OnRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_ (IntPtr jnienv, IntPtr native__this, IntPtr native_step)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.Directions.RouteStep step = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.RouteStep> (native_step, JniHandleOwnership.DoNotTransfer);
			__this.OnRouteStepChange (step);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the step to Java and keeps its wrapper alive for the duration of the call.
		/// </summary>
		[Register ("onRouteStepChange", "(Lcom/sysanex/meridian/maps/directions/RouteStep;)V", "GetOnRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_Handler")]
		public virtual unsafe void OnRouteStepChange (global::Selnora.Meridian.Maps.Directions.RouteStep step)
		{
			const string __id = "onRouteStepChange.(Lcom/sysanex/meridian/maps/directions/RouteStep;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((step == null) ? IntPtr.Zero : ((global::Java.Lang.Object) step).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (step);
		}

		/// <summary>
		/// Connector for three-finger long presses.
		/// </summary>
		static Delegate cb_onThreeFingerLongPress;
#pragma warning disable 0169
		static Delegate GetOnThreeFingerLongPressHandler ()
		{
			if (cb_onThreeFingerLongPress == null)
				cb_onThreeFingerLongPress = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnThreeFingerLongPress);
			return cb_onThreeFingerLongPress;
		}

		static void n_OnThreeFingerLongPress (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnThreeFingerLongPress ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes no coordinates, unlike the one-finger variant.
		/// </summary>
		[Register ("onThreeFingerLongPress", "()V", "GetOnThreeFingerLongPressHandler")]
		public virtual unsafe void OnThreeFingerLongPress ()
		{
			const string __id = "onThreeFingerLongPress.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for transform updates. The new transform arrives as a Matrix.
		/// </summary>
		static Delegate cb_onTransformUpdated_Landroid_graphics_Matrix_;
#pragma warning disable 0169
		static Delegate GetOnTransformUpdated_Landroid_graphics_Matrix_Handler ()
		{
			if (cb_onTransformUpdated_Landroid_graphics_Matrix_ == null)
				cb_onTransformUpdated_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTransformUpdated_Landroid_graphics_Matrix_);
			return cb_onTransformUpdated_Landroid_graphics_Matrix_;
		}

		static void n_OnTransformUpdated_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transform)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Matrix transform = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_transform, JniHandleOwnership.DoNotTransfer);
			__this.OnTransformUpdated (transform);
		}
#pragma warning restore 0169

		/// <summary>
		/// Distinct from the MapTransformChange event, which comes through the map event listener's
		/// onMapTransformChange.
		/// </summary>
		[Register ("onTransformUpdated", "(Landroid/graphics/Matrix;)V", "GetOnTransformUpdated_Landroid_graphics_Matrix_Handler")]
		public virtual unsafe void OnTransformUpdated (global::Android.Graphics.Matrix transform)
		{
			const string __id = "onTransformUpdated.(Landroid/graphics/Matrix;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((transform == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transform).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (transform);
		}

		/// <summary>
		/// Connector for two-finger long presses.
		/// </summary>
		static Delegate cb_onTwoFingerLongPress;
#pragma warning disable 0169
		static Delegate GetOnTwoFingerLongPressHandler ()
		{
			if (cb_onTwoFingerLongPress == null)
				cb_onTwoFingerLongPress = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTwoFingerLongPress);
			return cb_onTwoFingerLongPress;
		}

		static void n_OnTwoFingerLongPress (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnTwoFingerLongPress ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Parameterless forward, like the three-finger variant.
		/// </summary>
		[Register ("onTwoFingerLongPress", "()V", "GetOnTwoFingerLongPressHandler")]
		public virtual unsafe void OnTwoFingerLongPress ()
		{
			const string __id = "onTwoFingerLongPress.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for two-finger taps, which carry two floats.
		/// </summary>
		static Delegate cb_onTwoFingerTap_FF;
#pragma warning disable 0169
		static Delegate GetOnTwoFingerTap_FFHandler ()
		{
			if (cb_onTwoFingerTap_FF == null)
				cb_onTwoFingerTap_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_OnTwoFingerTap_FF);
			return cb_onTwoFingerTap_FF;
		}

		static void n_OnTwoFingerTap_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnTwoFingerTap (x, y);
		}
#pragma warning restore 0169

		/// <summary>
		/// Packs x then y. The Java signature (FF)V fixes that order.
		/// </summary>
		[Register ("onTwoFingerTap", "(FF)V", "GetOnTwoFingerTap_FFHandler")]
		public virtual unsafe void OnTwoFingerTap (float x, float y)
		{
			const string __id = "onTwoFingerTap.(FF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// All four click events share one implementor and one Java listener slot. Adding a handler
		/// to any of them registers that implementor through SetMapClickEventListener.
		/// </summary>
		public event EventHandler<LocationButtonClickEventArgs> LocationButtonClick {
			add {
				// EventHelper reuses the live implementor held by the weak reference. Only when
				// there is none does it create one through the factory, register it with
				// SetMapClickEventListener and store it. It then adds value to this event's
				// delegate field.
				EventHelper.AddEventHandler<MapView.IMapClickEventListener, IMapClickEventListenerImplementor> (
						ref weak_implementor_SetMapClickEventListener,
						__CreateIMapClickEventListenerImplementor,
						SetMapClickEventListener,
						(__h) => __h.OnLocationButtonClickHandler += value);
			}
			remove {
				// Removes value from the delegate field. If __IsEmpty then reports no handlers
				// left for any of the four click events, the listener is cleared by passing null
				// and the weak reference is dropped.
				EventHelper.RemoveEventHandler<MapView.IMapClickEventListener, IMapClickEventListenerImplementor> (
						ref weak_implementor_SetMapClickEventListener,
						IMapClickEventListenerImplementor.__IsEmpty,
						(v) => SetMapClickEventListener (null),
						(__h) => __h.OnLocationButtonClickHandler -= value);
			}
		}

		/// <summary>
		/// Shares the click implementor, so adding a LongPress handler while a MapClick handler
		/// exists does not register a second listener.
		/// </summary>
		public event EventHandler<LongPressEventArgs> LongPress {
			add {
				EventHelper.AddEventHandler<MapView.IMapClickEventListener, IMapClickEventListenerImplementor> (
						ref weak_implementor_SetMapClickEventListener,
						__CreateIMapClickEventListenerImplementor,
						SetMapClickEventListener,
						(__h) => __h.OnLongPressHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<MapView.IMapClickEventListener, IMapClickEventListenerImplementor> (
						ref weak_implementor_SetMapClickEventListener,
						IMapClickEventListenerImplementor.__IsEmpty,
						(v) => SetMapClickEventListener (null),
						(__h) => __h.OnLongPressHandler -= value);
			}
		}

		/// <summary>
		/// Bound to the listener's boolean onMapClick. The view's void OnMapClick method is a
		/// separate member.
		/// </summary>
		public event EventHandler<MapClickEventArgs> MapClick {
			add {
				EventHelper.AddEventHandler<MapView.IMapClickEventListener, IMapClickEventListenerImplementor> (
						ref weak_implementor_SetMapClickEventListener,
						__CreateIMapClickEventListenerImplementor,
						SetMapClickEventListener,
						(__h) => __h.OnMapClickHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<MapView.IMapClickEventListener, IMapClickEventListenerImplementor> (
						ref weak_implementor_SetMapClickEventListener,
						IMapClickEventListenerImplementor.__IsEmpty,
						(v) => SetMapClickEventListener (null),
						(__h) => __h.OnMapClickHandler -= value);
			}
		}

		/// <summary>
		/// Fourth event on the click implementor. Removing it unregisters the listener only if the
		/// other three also have no handlers.
		/// </summary>
		public event EventHandler<OverviewButtonClickEventArgs> OverviewButtonClick {
			add {
				EventHelper.AddEventHandler<MapView.IMapClickEventListener, IMapClickEventListenerImplementor> (
						ref weak_implementor_SetMapClickEventListener,
						__CreateIMapClickEventListenerImplementor,
						SetMapClickEventListener,
						(__h) => __h.OnOverviewButtonClickHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<MapView.IMapClickEventListener, IMapClickEventListenerImplementor> (
						ref weak_implementor_SetMapClickEventListener,
						IMapClickEventListenerImplementor.__IsEmpty,
						(v) => SetMapClickEventListener (null),
						(__h) => __h.OnOverviewButtonClickHandler -= value);
			}
		}

		/// <summary>
		/// Passes this view as sender, so every click event handler receives the MapView as its
		/// sender argument.
		/// </summary>
		MapView.IMapClickEventListenerImplementor __CreateIMapClickEventListenerImplementor ()
		{
			return new MapView.IMapClickEventListenerImplementor (this);
		}
		/// <summary>
		/// First of eight events backed by the map event implementor, which is separate from the
		/// click implementor and registered through SetMapEventListener.
		/// </summary>
		public event EventHandler<LocationUpdatedEventArgs> LocationUpdated {
			add {
				// Same add sequence as the click events, using the map event weak reference and
				// factory.
				EventHelper.AddEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						__CreateIMapEventListenerImplementor,
						SetMapEventListener,
						(__h) => __h.OnLocationUpdatedHandler += value);
			}
			remove {
				// The map event listener is cleared only when all eight map event delegate fields
				// are null.
				EventHelper.RemoveEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						IMapEventListenerImplementor.__IsEmpty,
						(v) => SetMapEventListener (null),
						(__h) => __h.OnLocationUpdatedHandler -= value);
			}
		}

		/// <summary>
		/// The failure arrives as a Java Throwable inside MapLoadFailEventArgs.P0.
		/// </summary>
		public event EventHandler<MapLoadFailEventArgs> MapLoadFail {
			add {
				EventHelper.AddEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						__CreateIMapEventListenerImplementor,
						SetMapEventListener,
						(__h) => __h.OnMapLoadFailHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						IMapEventListenerImplementor.__IsEmpty,
						(v) => SetMapEventListener (null),
						(__h) => __h.OnMapLoadFailHandler -= value);
			}
		}

		/// <summary>
		/// A plain EventHandler. The implementor passes a new EventArgs because the Java callback
		/// has no arguments.
		/// </summary>
		public event EventHandler MapLoadFinish {
			add {
				EventHelper.AddEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						__CreateIMapEventListenerImplementor,
						SetMapEventListener,
						(__h) => __h.OnMapLoadFinishHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						IMapEventListenerImplementor.__IsEmpty,
						(v) => SetMapEventListener (null),
						(__h) => __h.OnMapLoadFinishHandler -= value);
			}
		}

		/// <summary>
		/// Plain EventHandler raised from the listener's onMapLoadStart.
		/// </summary>
		public event EventHandler MapLoadStart {
			add {
				EventHelper.AddEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						__CreateIMapEventListenerImplementor,
						SetMapEventListener,
						(__h) => __h.OnMapLoadStartHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						IMapEventListenerImplementor.__IsEmpty,
						(v) => SetMapEventListener (null),
						(__h) => __h.OnMapLoadStartHandler -= value);
			}
		}

		/// <summary>
		/// Plain EventHandler raised from the listener's onMapRenderFinish.
		/// </summary>
		public event EventHandler MapRenderFinish {
			add {
				EventHelper.AddEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						__CreateIMapEventListenerImplementor,
						SetMapEventListener,
						(__h) => __h.OnMapRenderFinishHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						IMapEventListenerImplementor.__IsEmpty,
						(v) => SetMapEventListener (null),
						(__h) => __h.OnMapRenderFinishHandler -= value);
			}
		}

		/// <summary>
		/// Carries the new Matrix in MapTransformChangeEventArgs.P0.
		/// </summary>
		public event EventHandler<MapTransformChangeEventArgs> MapTransformChange {
			add {
				EventHelper.AddEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						__CreateIMapEventListenerImplementor,
						SetMapEventListener,
						(__h) => __h.OnMapTransformChangeHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						IMapEventListenerImplementor.__IsEmpty,
						(v) => SetMapEventListener (null),
						(__h) => __h.OnMapTransformChangeHandler -= value);
			}
		}

		/// <summary>
		/// Carries the orientation object in OrientationUpdatedEventArgs.P0.
		/// </summary>
		public event EventHandler<OrientationUpdatedEventArgs> OrientationUpdated {
			add {
				EventHelper.AddEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						__CreateIMapEventListenerImplementor,
						SetMapEventListener,
						(__h) => __h.OnOrientationUpdatedHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						IMapEventListenerImplementor.__IsEmpty,
						(v) => SetMapEventListener (null),
						(__h) => __h.OnOrientationUpdatedHandler -= value);
			}
		}

		/// <summary>
		/// Plain EventHandler for the placemarks callback. It is the last of the eight map events.
		/// </summary>
		public event EventHandler PlacemarksLoadFinish {
			add {
				EventHelper.AddEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						__CreateIMapEventListenerImplementor,
						SetMapEventListener,
						(__h) => __h.OnPlacemarksLoadFinishHandler += value);
			}
			remove {
				EventHelper.RemoveEventHandler<MapView.IMapEventListener, IMapEventListenerImplementor> (
						ref weak_implementor_SetMapEventListener,
						IMapEventListenerImplementor.__IsEmpty,
						(v) => SetMapEventListener (null),
						(__h) => __h.OnPlacemarksLoadFinishHandler -= value);
			}
		}

		/// <summary>
		/// Creates the map event implementor with this view as sender.
		/// </summary>
		MapView.IMapEventListenerImplementor __CreateIMapEventListenerImplementor ()
		{
			return new MapView.IMapEventListenerImplementor (this);
		}

		// The following are fields from: com/sysanex/meridian/maps/MapView

		[Register ("REQUIRED_OPENGL_LEVEL")]
		public const int RequiredOpenglLevel = 2;

		/// <summary>
		/// Every method returns a JNI boolean, the ()Z signatures, which reports whether the click
		/// was consumed. The invoker named in the Register attribute wraps Java objects that
		/// implement this interface.
		/// </summary>
		[Register ("com/sysanex/meridian/maps/MapView$MapClickEventListener", "", "Selnora.Meridian.Maps.MapView/IMapClickEventListenerInvoker")]
		public interface IMapClickEventListener : IJavaObject, IDisposable, IJavaPeerable {
			/// <summary>
			/// The third Register argument names the handler and the invoker type that holds it, so
			/// a C# implementation can be called from Java through the invoker's connectors.
			/// </summary>
			[Register ("onLocationButtonClick", "()Z", "GetOnLocationButtonClickHandler:Selnora.Meridian.Maps.MapView/IMapClickEventListenerInvoker, Selnora.Meridian")]
			bool OnLocationButtonClick ();

			[Register ("onLongPress", "()Z", "GetOnLongPressHandler:Selnora.Meridian.Maps.MapView/IMapClickEventListenerInvoker, Selnora.Meridian")]
			bool OnLongPress ();

			[Register ("onMapClick", "()Z", "GetOnMapClickHandler:Selnora.Meridian.Maps.MapView/IMapClickEventListenerInvoker, Selnora.Meridian")]
			bool OnMapClick ();

			[Register ("onOverviewButtonClick", "()Z", "GetOnOverviewButtonClickHandler:Selnora.Meridian.Maps.MapView/IMapClickEventListenerInvoker, Selnora.Meridian")]
			bool OnOverviewButtonClick ();
		}

		/// <summary>
		/// Wraps a Java object that implements the click listener interface but has no managed
		/// peer, so C# can call its four methods through JNI.
		/// </summary>
		[global::Android.Runtime.Register ("com/sysanex/meridian/maps/MapView$MapClickEventListener", DoNotGenerateAcw=true)]
		internal class IMapClickEventListenerInvoker : global::Java.Lang.Object, IMapClickEventListener {

			/// <summary>
			/// Peer members for the interface type itself. They are used only for the Validate
			/// check and the threshold type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/MapView$MapClickEventListener", typeof (IMapClickEventListenerInvoker));

			/// <summary>
			/// Class reference for the Java interface. It is shared and owned by _members.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Supplies the interface's member table to the runtime.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the instance's own global class reference, not the interface class, so
			/// dispatch is resolved against the wrapped object's actual class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete class. It is created in the
			/// constructor and deleted in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer already registered for handle, or makes one, typed as the
			/// interface. It hides the inherited static GetObject.
			/// </summary>
			public static new IMapClickEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<MapView.IMapClickEventListener> (handle, transfer);
			}

			/// <summary>
			/// Checks the handle before the base constructor runs, because it is called from the
			/// constructor initializer.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// Example: a handle to a Java object that does not implement the listener makes
				// this throw InvalidCastException, naming the object's actual class and the
				// expected listener type.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.sysanex.meridian.maps.MapView.MapClickEventListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference before the base disposal releases the object
			/// handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				// The zero check and the reset after it mean a second Dispose does not delete the
				// same global reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				// The base disposal releases the wrapped object's own handle.
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs first, so an incompatible handle fails before any reference is taken.
			/// </summary>
			public IMapClickEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass gives the object's concrete class as a local reference.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Promoted to a global reference so it stays valid after this JNI frame ends, for
				// the later GetMethodID calls.
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				// The local reference is no longer needed once the global one exists.
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// The connector is static and shared by all invokers. The method ID below is per
			/// instance, because each wrapped object may have a different concrete class.
			/// </summary>
			static Delegate cb_onLocationButtonClick;
			/// <summary>
			/// Zero until the first call, then holds the method ID looked up from class_ref.
			/// </summary>
			IntPtr id_onLocationButtonClick;
#pragma warning disable 0169
			static Delegate GetOnLocationButtonClickHandler ()
			{
				if (cb_onLocationButtonClick == null)
					cb_onLocationButtonClick = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnLocationButtonClick);
				return cb_onLocationButtonClick;
			}

			static bool n_OnLocationButtonClick (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapView.IMapClickEventListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapClickEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnLocationButtonClick ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls the Java object's onLocationButtonClick and returns its boolean. The cost of
			/// the method lookup is paid only on the first call.
			/// </summary>
			public bool OnLocationButtonClick ()
			{
				// Looks up the method ID on the concrete class once per invoker instance.
				if (id_onLocationButtonClick == IntPtr.Zero)
					id_onLocationButtonClick = JNIEnv.GetMethodID (class_ref, "onLocationButtonClick", "()Z");
				// The JNI boolean result comes back as a C# bool.
				return JNIEnv.CallBooleanMethod (Handle, id_onLocationButtonClick);
			}

			static Delegate cb_onLongPress;
			IntPtr id_onLongPress;
#pragma warning disable 0169
			static Delegate GetOnLongPressHandler ()
			{
				if (cb_onLongPress == null)
					cb_onLongPress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnLongPress);
				return cb_onLongPress;
			}

			static bool n_OnLongPress (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapView.IMapClickEventListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapClickEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnLongPress ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Same lazy-lookup pattern for onLongPress.
			/// </summary>
			public bool OnLongPress ()
			{
				if (id_onLongPress == IntPtr.Zero)
					id_onLongPress = JNIEnv.GetMethodID (class_ref, "onLongPress", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_onLongPress);
			}

			static Delegate cb_onMapClick;
			IntPtr id_onMapClick;
#pragma warning disable 0169
			static Delegate GetOnMapClickHandler ()
			{
				if (cb_onMapClick == null)
					cb_onMapClick = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnMapClick);
				return cb_onMapClick;
			}

			static bool n_OnMapClick (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapView.IMapClickEventListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapClickEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnMapClick ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Same lazy-lookup pattern for onMapClick.
			/// </summary>
			public bool OnMapClick ()
			{
				if (id_onMapClick == IntPtr.Zero)
					id_onMapClick = JNIEnv.GetMethodID (class_ref, "onMapClick", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_onMapClick);
			}

			static Delegate cb_onOverviewButtonClick;
			IntPtr id_onOverviewButtonClick;
#pragma warning disable 0169
			static Delegate GetOnOverviewButtonClickHandler ()
			{
				if (cb_onOverviewButtonClick == null)
					cb_onOverviewButtonClick = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnOverviewButtonClick);
				return cb_onOverviewButtonClick;
			}

			static bool n_OnOverviewButtonClick (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapView.IMapClickEventListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapClickEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnOverviewButtonClick ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Same lazy-lookup pattern for onOverviewButtonClick.
			/// </summary>
			public bool OnOverviewButtonClick ()
			{
				if (id_onOverviewButtonClick == IntPtr.Zero)
					id_onOverviewButtonClick = JNIEnv.GetMethodID (class_ref, "onOverviewButtonClick", "()Z");
				return JNIEnv.CallBooleanMethod (Handle, id_onOverviewButtonClick);
			}

		}

		/// <summary>
		/// Lets handlers report back to Java whether they consumed the click. The implementor
		/// starts it at true.
		/// </summary>
		public class LocationButtonClickEventArgs : global::System.EventArgs {

			public LocationButtonClickEventArgs (bool handled)
			{
				this.handled = handled;
			}

			/// <summary>
			/// Backs Handled. Its value becomes the return value of the Java callback.
			/// </summary>
			bool handled;
			/// <summary>
			/// Settable, so any handler in the chain can change the result. The last write before
			/// the implementor reads it wins.
			/// </summary>
			public bool Handled {
				get { return handled; }
				set { this.handled = value; }
			}
		}

		public class LongPressEventArgs : global::System.EventArgs {

			public LongPressEventArgs (bool handled)
			{
				this.handled = handled;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { this.handled = value; }
			}
		}

		public class MapClickEventArgs : global::System.EventArgs {

			public MapClickEventArgs (bool handled)
			{
				this.handled = handled;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { this.handled = value; }
			}
		}

		public class OverviewButtonClickEventArgs : global::System.EventArgs {

			public OverviewButtonClickEventArgs (bool handled)
			{
				this.handled = handled;
			}

			bool handled;
			public bool Handled {
				get { return handled; }
				set { this.handled = value; }
			}
		}
		/// <summary>
		/// Managed object with a Java peer of class
		/// "mono/com/sysanex/meridian/maps/MapView_MapClickEventListenerImplementor". The Java
		/// view holds this peer as its click listener and calls back into the four methods below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/sysanex/meridian/maps/MapView_MapClickEventListenerImplementor")]
		internal sealed class IMapClickEventListenerImplementor : global::Java.Lang.Object, IMapClickEventListener {

			/// <summary>
			/// The object passed as sender to every handler. The factories set it to the owning
			/// MapView.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java implementor object with its no-argument constructor and takes over
			/// the local reference it returns.
			/// </summary>
			public IMapClickEventListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/sysanex/meridian/maps/MapView_MapClickEventListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Completes construction on the Java side after the managed peer has been bound to
				// the handle.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Called from Java when the location button is clicked. Its return value tells Java
			/// whether the click was handled.
			/// </summary>
			public bool OnLocationButtonClick ()
			{
				// Copying the delegate to a local means a handler removed on another thread
				// between the check and the call cannot produce a null invocation.
				var __h = OnLocationButtonClickHandler;
				if (__h == null)
					return false;
				// Starts at true: a handler that never touches Handled reports the click as
				// handled, and with no handler at all the method returns false before creating any
				// args.
				var __e = new MapView.LocationButtonClickEventArgs (true);
				// All handlers in the multicast delegate share this one args object.
				__h (sender, __e);
				// Example: if the first handler sets Handled to false and a second sets it to
				// true, Java receives true.
				return __e.Handled;
			}
			/// <summary>
			/// Public delegate field that the LocationButtonClick add and remove accessors combine
			/// into and remove from.
			/// </summary>
			public EventHandler<MapView.LocationButtonClickEventArgs> OnLocationButtonClickHandler;

			/// <summary>
			/// Same handled logic for long presses, returning false when no LongPress handler
			/// exists.
			/// </summary>
			public bool OnLongPress ()
			{
				var __h = OnLongPressHandler;
				if (__h == null)
					return false;
				var __e = new MapView.LongPressEventArgs (true);
				__h (sender, __e);
				return __e.Handled;
			}
			public EventHandler<MapView.LongPressEventArgs> OnLongPressHandler;

			/// <summary>
			/// Same handled logic for map clicks.
			/// </summary>
			public bool OnMapClick ()
			{
				var __h = OnMapClickHandler;
				if (__h == null)
					return false;
				var __e = new MapView.MapClickEventArgs (true);
				__h (sender, __e);
				return __e.Handled;
			}
			public EventHandler<MapView.MapClickEventArgs> OnMapClickHandler;

			/// <summary>
			/// Same handled logic for the overview button.
			/// </summary>
			public bool OnOverviewButtonClick ()
			{
				var __h = OnOverviewButtonClickHandler;
				if (__h == null)
					return false;
				var __e = new MapView.OverviewButtonClickEventArgs (true);
				__h (sender, __e);
				return __e.Handled;
			}
			public EventHandler<MapView.OverviewButtonClickEventArgs> OnOverviewButtonClickHandler;

			/// <summary>
			/// True only when all four delegate fields are null. The remove accessors use it to
			/// decide whether to unregister the listener.
			/// </summary>
			internal static bool __IsEmpty (IMapClickEventListenerImplementor value)
			{
				return value.OnLocationButtonClickHandler == null && value.OnLongPressHandler == null && value.OnMapClickHandler == null && value.OnOverviewButtonClickHandler == null;
			}
		}

		/// <summary>
		/// Eight void callbacks. Those with a parameter name it p0, which the event args expose as
		/// P0.
		/// </summary>
		[Register ("com/sysanex/meridian/maps/MapView$MapEventListener", "", "Selnora.Meridian.Maps.MapView/IMapEventListenerInvoker")]
		public interface IMapEventListener : IJavaObject, IDisposable, IJavaPeerable {
			/// <summary>
			/// The handler string names the invoker type, so a C# implementation of this interface
			/// is reachable from Java through it.
			/// </summary>
			[Register ("onLocationUpdated", "(Lcom/sysanex/meridian/location/MeridianLocation;)V", "GetOnLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_Handler:Selnora.Meridian.Maps.MapView/IMapEventListenerInvoker, Selnora.Meridian")]
			void OnLocationUpdated (global::Selnora.Meridian.Location.MeridianLocation p0);

			[Register ("onMapLoadFail", "(Ljava/lang/Throwable;)V", "GetOnMapLoadFail_Ljava_lang_Throwable_Handler:Selnora.Meridian.Maps.MapView/IMapEventListenerInvoker, Selnora.Meridian")]
			void OnMapLoadFail (global::Java.Lang.Throwable p0);

			[Register ("onMapLoadFinish", "()V", "GetOnMapLoadFinishHandler:Selnora.Meridian.Maps.MapView/IMapEventListenerInvoker, Selnora.Meridian")]
			void OnMapLoadFinish ();

			[Register ("onMapLoadStart", "()V", "GetOnMapLoadStartHandler:Selnora.Meridian.Maps.MapView/IMapEventListenerInvoker, Selnora.Meridian")]
			void OnMapLoadStart ();

			[Register ("onMapRenderFinish", "()V", "GetOnMapRenderFinishHandler:Selnora.Meridian.Maps.MapView/IMapEventListenerInvoker, Selnora.Meridian")]
			void OnMapRenderFinish ();

			[Register ("onMapTransformChange", "(Landroid/graphics/Matrix;)V", "GetOnMapTransformChange_Landroid_graphics_Matrix_Handler:Selnora.Meridian.Maps.MapView/IMapEventListenerInvoker, Selnora.Meridian")]
			void OnMapTransformChange (global::Android.Graphics.Matrix p0);

			[Register ("onOrientationUpdated", "(Lcom/sysanex/meridian/location/MeridianOrientation;)V", "GetOnOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_Handler:Selnora.Meridian.Maps.MapView/IMapEventListenerInvoker, Selnora.Meridian")]
			void OnOrientationUpdated (global::Selnora.Meridian.Location.MeridianOrientation p0);

			[Register ("onPlacemarksLoadFinish", "()V", "GetOnPlacemarksLoadFinishHandler:Selnora.Meridian.Maps.MapView/IMapEventListenerInvoker, Selnora.Meridian")]
			void OnPlacemarksLoadFinish ();
		}

		/// <summary>
		/// Wraps a Java object implementing the map event listener so C# can call its eight
		/// methods.
		/// </summary>
		[global::Android.Runtime.Register ("com/sysanex/meridian/maps/MapView$MapEventListener", DoNotGenerateAcw=true)]
		internal class IMapEventListenerInvoker : global::Java.Lang.Object, IMapEventListener {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/MapView$MapEventListener", typeof (IMapEventListenerInvoker));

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
			/// Global reference to the wrapped object's concrete class. It is released in Dispose
			/// and cleared there so it is not released twice.
			/// </summary>
			IntPtr class_ref;

			public static new IMapEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<MapView.IMapEventListener> (handle, transfer);
			}

			/// <summary>
			/// Throws InvalidCastException for a handle whose object does not implement the map
			/// event listener.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.sysanex.meridian.maps.MapView.MapEventListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validates the handle, then caches a global reference to the object's concrete class
			/// for the method ID lookups.
			/// </summary>
			public IMapEventListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Shared connector for onLocationUpdated, paired with a per-instance method ID.
			/// </summary>
			static Delegate cb_onLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_;
			IntPtr id_onLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_;
#pragma warning disable 0169
			static Delegate GetOnLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_Handler ()
			{
				if (cb_onLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_ == null)
					cb_onLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_);
				return cb_onLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_;
			}

			static void n_OnLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Selnora.Meridian.Maps.MapView.IMapEventListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Selnora.Meridian.Location.MeridianLocation p0 = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnLocationUpdated (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Looks up the method ID once, then calls the wrapped Java object with one argument.
			/// </summary>
			public unsafe void OnLocationUpdated (global::Selnora.Meridian.Location.MeridianLocation p0)
			{
				if (id_onLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_ == IntPtr.Zero)
					id_onLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_ = JNIEnv.GetMethodID (class_ref, "onLocationUpdated", "(Lcom/sysanex/meridian/location/MeridianLocation;)V");
				JValue* __args = stackalloc JValue [1];
				// JValue takes the location's handle; a null location is passed on as a null JNI
				// reference.
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onLocationUpdated_Lcom_sysanex_meridian_location_MeridianLocation_, __args);
			}

			static Delegate cb_onMapLoadFail_Ljava_lang_Throwable_;
			IntPtr id_onMapLoadFail_Ljava_lang_Throwable_;
#pragma warning disable 0169
			static Delegate GetOnMapLoadFail_Ljava_lang_Throwable_Handler ()
			{
				if (cb_onMapLoadFail_Ljava_lang_Throwable_ == null)
					cb_onMapLoadFail_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMapLoadFail_Ljava_lang_Throwable_);
				return cb_onMapLoadFail_Ljava_lang_Throwable_;
			}

			static void n_OnMapLoadFail_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Selnora.Meridian.Maps.MapView.IMapEventListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnMapLoadFail (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Same pattern with a Throwable argument.
			/// </summary>
			public unsafe void OnMapLoadFail (global::Java.Lang.Throwable p0)
			{
				if (id_onMapLoadFail_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_onMapLoadFail_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onMapLoadFail", "(Ljava/lang/Throwable;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onMapLoadFail_Ljava_lang_Throwable_, __args);
			}

			static Delegate cb_onMapLoadFinish;
			IntPtr id_onMapLoadFinish;
#pragma warning disable 0169
			static Delegate GetOnMapLoadFinishHandler ()
			{
				if (cb_onMapLoadFinish == null)
					cb_onMapLoadFinish = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMapLoadFinish);
				return cb_onMapLoadFinish;
			}

			static void n_OnMapLoadFinish (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapView.IMapEventListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnMapLoadFinish ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Parameterless call after the first-time method ID lookup.
			/// </summary>
			public void OnMapLoadFinish ()
			{
				if (id_onMapLoadFinish == IntPtr.Zero)
					id_onMapLoadFinish = JNIEnv.GetMethodID (class_ref, "onMapLoadFinish", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onMapLoadFinish);
			}

			static Delegate cb_onMapLoadStart;
			IntPtr id_onMapLoadStart;
#pragma warning disable 0169
			static Delegate GetOnMapLoadStartHandler ()
			{
				if (cb_onMapLoadStart == null)
					cb_onMapLoadStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMapLoadStart);
				return cb_onMapLoadStart;
			}

			static void n_OnMapLoadStart (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapView.IMapEventListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnMapLoadStart ();
			}
#pragma warning restore 0169

			public void OnMapLoadStart ()
			{
				if (id_onMapLoadStart == IntPtr.Zero)
					id_onMapLoadStart = JNIEnv.GetMethodID (class_ref, "onMapLoadStart", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onMapLoadStart);
			}

			static Delegate cb_onMapRenderFinish;
			IntPtr id_onMapRenderFinish;
#pragma warning disable 0169
			static Delegate GetOnMapRenderFinishHandler ()
			{
				if (cb_onMapRenderFinish == null)
					cb_onMapRenderFinish = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnMapRenderFinish);
				return cb_onMapRenderFinish;
			}

			static void n_OnMapRenderFinish (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapView.IMapEventListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnMapRenderFinish ();
			}
#pragma warning restore 0169

			public void OnMapRenderFinish ()
			{
				if (id_onMapRenderFinish == IntPtr.Zero)
					id_onMapRenderFinish = JNIEnv.GetMethodID (class_ref, "onMapRenderFinish", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onMapRenderFinish);
			}

			static Delegate cb_onMapTransformChange_Landroid_graphics_Matrix_;
			IntPtr id_onMapTransformChange_Landroid_graphics_Matrix_;
#pragma warning disable 0169
			static Delegate GetOnMapTransformChange_Landroid_graphics_Matrix_Handler ()
			{
				if (cb_onMapTransformChange_Landroid_graphics_Matrix_ == null)
					cb_onMapTransformChange_Landroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnMapTransformChange_Landroid_graphics_Matrix_);
				return cb_onMapTransformChange_Landroid_graphics_Matrix_;
			}

			static void n_OnMapTransformChange_Landroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Selnora.Meridian.Maps.MapView.IMapEventListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Graphics.Matrix p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnMapTransformChange (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Passes the Matrix as the single JValue argument.
			/// </summary>
			public unsafe void OnMapTransformChange (global::Android.Graphics.Matrix p0)
			{
				if (id_onMapTransformChange_Landroid_graphics_Matrix_ == IntPtr.Zero)
					id_onMapTransformChange_Landroid_graphics_Matrix_ = JNIEnv.GetMethodID (class_ref, "onMapTransformChange", "(Landroid/graphics/Matrix;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onMapTransformChange_Landroid_graphics_Matrix_, __args);
			}

			static Delegate cb_onOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_;
			IntPtr id_onOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_;
#pragma warning disable 0169
			static Delegate GetOnOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_Handler ()
			{
				if (cb_onOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_ == null)
					cb_onOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_);
				return cb_onOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_;
			}

			static void n_OnOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Selnora.Meridian.Maps.MapView.IMapEventListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Selnora.Meridian.Location.MeridianOrientation p0 = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianOrientation> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnOrientationUpdated (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Passes the orientation object as the single JValue argument.
			/// </summary>
			public unsafe void OnOrientationUpdated (global::Selnora.Meridian.Location.MeridianOrientation p0)
			{
				if (id_onOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_ == IntPtr.Zero)
					id_onOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_ = JNIEnv.GetMethodID (class_ref, "onOrientationUpdated", "(Lcom/sysanex/meridian/location/MeridianOrientation;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onOrientationUpdated_Lcom_sysanex_meridian_location_MeridianOrientation_, __args);
			}

			static Delegate cb_onPlacemarksLoadFinish;
			IntPtr id_onPlacemarksLoadFinish;
#pragma warning disable 0169
			static Delegate GetOnPlacemarksLoadFinishHandler ()
			{
				if (cb_onPlacemarksLoadFinish == null)
					cb_onPlacemarksLoadFinish = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPlacemarksLoadFinish);
				return cb_onPlacemarksLoadFinish;
			}

			static void n_OnPlacemarksLoadFinish (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapView.IMapEventListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnPlacemarksLoadFinish ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Last of the eight invoker methods; parameterless.
			/// </summary>
			public void OnPlacemarksLoadFinish ()
			{
				if (id_onPlacemarksLoadFinish == IntPtr.Zero)
					id_onPlacemarksLoadFinish = JNIEnv.GetMethodID (class_ref, "onPlacemarksLoadFinish", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onPlacemarksLoadFinish);
			}

		}

		/// <summary>
		/// Carries the location from onLocationUpdated. P0 is read-only once constructed.
		/// </summary>
		public class LocationUpdatedEventArgs : global::System.EventArgs {

			public LocationUpdatedEventArgs (global::Selnora.Meridian.Location.MeridianLocation p0)
			{
				this.p0 = p0;
			}

			global::Selnora.Meridian.Location.MeridianLocation p0;
			public global::Selnora.Meridian.Location.MeridianLocation P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Carries the Throwable from onMapLoadFail.
		/// </summary>
		public class MapLoadFailEventArgs : global::System.EventArgs {

			public MapLoadFailEventArgs (global::Java.Lang.Throwable p0)
			{
				this.p0 = p0;
			}

			global::Java.Lang.Throwable p0;
			public global::Java.Lang.Throwable P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Carries the Matrix from onMapTransformChange.
		/// </summary>
		public class MapTransformChangeEventArgs : global::System.EventArgs {

			public MapTransformChangeEventArgs (global::Android.Graphics.Matrix p0)
			{
				this.p0 = p0;
			}

			global::Android.Graphics.Matrix p0;
			public global::Android.Graphics.Matrix P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Carries the orientation object from onOrientationUpdated.
		/// </summary>
		public class OrientationUpdatedEventArgs : global::System.EventArgs {

			public OrientationUpdatedEventArgs (global::Selnora.Meridian.Location.MeridianOrientation p0)
			{
				this.p0 = p0;
			}

			global::Selnora.Meridian.Location.MeridianOrientation p0;
			public global::Selnora.Meridian.Location.MeridianOrientation P0 {
				get { return p0; }
			}
		}
		/// <summary>
		/// Java peer of class
		/// "mono/com/sysanex/meridian/maps/MapView_MapEventListenerImplementor". The Java view
		/// holds it as its map event listener and calls the eight methods below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/sysanex/meridian/maps/MapView_MapEventListenerImplementor")]
		internal sealed class IMapEventListenerImplementor : global::Java.Lang.Object, IMapEventListener {

			object sender;

			/// <summary>
			/// Creates the Java implementor with its no-argument constructor, then stores sender
			/// for the handlers.
			/// </summary>
			public IMapEventListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/sysanex/meridian/maps/MapView_MapEventListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				// sender is set after the Java object exists. A callback arriving earlier would
				// pass a null sender.
				this.sender = sender;
			}

			/// <summary>
			/// Void callback, so nothing is reported back. With no handler attached the call does
			/// nothing.
			/// </summary>
			public void OnLocationUpdated (global::Selnora.Meridian.Location.MeridianLocation p0)
			{
				// Read once into a local, so a concurrent removal cannot leave a null delegate
				// between the check and the call.
				var __h = OnLocationUpdatedHandler;
				if (__h != null)
					__h (sender, new MapView.LocationUpdatedEventArgs (p0));
			}
			public EventHandler<MapView.LocationUpdatedEventArgs> OnLocationUpdatedHandler;

			/// <summary>
			/// Wraps the Throwable in MapLoadFailEventArgs for the handlers.
			/// </summary>
			public void OnMapLoadFail (global::Java.Lang.Throwable p0)
			{
				var __h = OnMapLoadFailHandler;
				if (__h != null)
					__h (sender, new MapView.MapLoadFailEventArgs (p0));
			}
			public EventHandler<MapView.MapLoadFailEventArgs> OnMapLoadFailHandler;

			/// <summary>
			/// Callbacks without parameters raise a plain EventHandler with a new EventArgs.
			/// </summary>
			public void OnMapLoadFinish ()
			{
				var __h = OnMapLoadFinishHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}
			public EventHandler OnMapLoadFinishHandler;

			public void OnMapLoadStart ()
			{
				var __h = OnMapLoadStartHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}
			public EventHandler OnMapLoadStartHandler;

			public void OnMapRenderFinish ()
			{
				var __h = OnMapRenderFinishHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}
			public EventHandler OnMapRenderFinishHandler;

			/// <summary>
			/// Wraps the Matrix in MapTransformChangeEventArgs.
			/// </summary>
			public void OnMapTransformChange (global::Android.Graphics.Matrix p0)
			{
				var __h = OnMapTransformChangeHandler;
				if (__h != null)
					__h (sender, new MapView.MapTransformChangeEventArgs (p0));
			}
			public EventHandler<MapView.MapTransformChangeEventArgs> OnMapTransformChangeHandler;

			public void OnOrientationUpdated (global::Selnora.Meridian.Location.MeridianOrientation p0)
			{
				var __h = OnOrientationUpdatedHandler;
				if (__h != null)
					__h (sender, new MapView.OrientationUpdatedEventArgs (p0));
			}
			public EventHandler<MapView.OrientationUpdatedEventArgs> OnOrientationUpdatedHandler;

			/// <summary>
			/// Last callback; raises PlacemarksLoadFinish.
			/// </summary>
			public void OnPlacemarksLoadFinish ()
			{
				var __h = OnPlacemarksLoadFinishHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}
			public EventHandler OnPlacemarksLoadFinishHandler;

			/// <summary>
			/// True only when all eight delegate fields are null, which tells the remove accessors
			/// to clear the map event listener.
			/// </summary>
			internal static bool __IsEmpty (IMapEventListenerImplementor value)
			{
				return value.OnLocationUpdatedHandler == null && value.OnMapLoadFailHandler == null && value.OnMapLoadFinishHandler == null && value.OnMapLoadStartHandler == null && value.OnMapRenderFinishHandler == null && value.OnMapTransformChangeHandler == null && value.OnOrientationUpdatedHandler == null && value.OnPlacemarksLoadFinishHandler == null;
			}
		}

		/// <summary>
		/// Managed peer for a Java RuntimeException nested in the view class. Its Java constructor
		/// takes the outer view, so it is an inner class bound to a MapView instance.
		/// </summary>
		[global::Android.Runtime.Register ("com/sysanex/meridian/maps/MapView$OpenGLNotSupportedException", DoNotGenerateAcw=true)]
		public class OpenGLNotSupportedException : global::Java.Lang.RuntimeException {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/MapView$OpenGLNotSupportedException", typeof (OpenGLNotSupportedException));
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java exception object, for example one raised by the view and
			/// surfaced to C#.
			/// </summary>
			protected OpenGLNotSupportedException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// __self supplies the outer view for the inner Java class, and level is sent as a JNI
			/// int.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lcom/sysanex/meridian/maps/MapView;I)V", "")]
			public unsafe OpenGLNotSupportedException (global::Selnora.Meridian.Maps.MapView __self, int level) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature is built at runtime from the JNI name of the declaring type. For
				// this exact class that gives "(Lcom/sysanex/meridian/maps/MapView;I)V".
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (((global::System.Reflection.MemberInfo) this.GetType ()).DeclaringType) + ";I)V";
				// When the runtime is only wrapping an existing Java exception, the handle is
				// already set and no second Java object is built.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;
				// Two arguments in Java constructor order: the outer view first, then level.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
				__args [1] = new JniArgumentValue (level);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}

		}

		/// <summary>
		/// Connector for rectWithCenter, which takes two objects and returns a RectF.
		/// </summary>
		static Delegate cb_rectWithCenter_Landroid_graphics_PointF_Lcom_sysanex_meridian_maps_MapInfo_ZoomLevel_;
#pragma warning disable 0169
		static Delegate GetRectWithCenter_Landroid_graphics_PointF_Lcom_sysanex_meridian_maps_MapInfo_ZoomLevel_Handler ()
		{
			if (cb_rectWithCenter_Landroid_graphics_PointF_Lcom_sysanex_meridian_maps_MapInfo_ZoomLevel_ == null)
				cb_rectWithCenter_Landroid_graphics_PointF_Lcom_sysanex_meridian_maps_MapInfo_ZoomLevel_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RectWithCenter_Landroid_graphics_PointF_Lcom_sysanex_meridian_maps_MapInfo_ZoomLevel_);
			return cb_rectWithCenter_Landroid_graphics_PointF_Lcom_sysanex_meridian_maps_MapInfo_ZoomLevel_;
		}

		/// <summary>
		/// Converts both arguments to managed peers, calls the override and hands its RectF back as
		/// a local reference.
		/// </summary>
		static IntPtr n_RectWithCenter_Landroid_graphics_PointF_Lcom_sysanex_meridian_maps_MapInfo_ZoomLevel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_centerPoint, IntPtr native_zoomLevel)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.PointF centerPoint = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_centerPoint, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.MapInfo.ZoomLevel zoomLevel = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (native_zoomLevel, JniHandleOwnership.DoNotTransfer);
			// Whatever the override returns, including null, is passed through ToLocalJniHandle
			// for Java.
			global::Android.Graphics.RectF __ret = __this.RectWithCenter (centerPoint, zoomLevel);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Both argument wrappers stay alive until after the returned RectF has been wrapped, so
		/// neither handle can be released mid-call.
		/// </summary>
		[Register ("rectWithCenter", "(Landroid/graphics/PointF;Lcom/sysanex/meridian/maps/MapInfo$ZoomLevel;)Landroid/graphics/RectF;", "GetRectWithCenter_Landroid_graphics_PointF_Lcom_sysanex_meridian_maps_MapInfo_ZoomLevel_Handler")]
		public virtual unsafe global::Android.Graphics.RectF RectWithCenter (global::Android.Graphics.PointF centerPoint, global::Selnora.Meridian.Maps.MapInfo.ZoomLevel zoomLevel)
		{
			const string __id = "rectWithCenter.(Landroid/graphics/PointF;Lcom/sysanex/meridian/maps/MapInfo$ZoomLevel;)Landroid/graphics/RectF;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((centerPoint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) centerPoint).Handle);
			__args [1] = new JniArgumentValue ((zoomLevel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) zoomLevel).Handle);
			// The returned object reference is wrapped on the next line, which takes over its
			// local reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef makes the new RectF wrapper responsible for the local reference
			// from the call.
			global::Android.Graphics.RectF __retval = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (centerPoint);
			GC.KeepAlive (zoomLevel);
			return __retval;
		}

		/// <summary>
		/// Connector for restoreRoute, which takes a route and an int step index.
		/// </summary>
		static Delegate cb_restoreRoute_Lcom_sysanex_meridian_maps_directions_Route_I;
#pragma warning disable 0169
		static Delegate GetRestoreRoute_Lcom_sysanex_meridian_maps_directions_Route_IHandler ()
		{
			if (cb_restoreRoute_Lcom_sysanex_meridian_maps_directions_Route_I == null)
				cb_restoreRoute_Lcom_sysanex_meridian_maps_directions_Route_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_RestoreRoute_Lcom_sysanex_meridian_maps_directions_Route_I);
			return cb_restoreRoute_Lcom_sysanex_meridian_maps_directions_Route_I;
		}

		static void n_RestoreRoute_Lcom_sysanex_meridian_maps_directions_Route_I (IntPtr jnienv, IntPtr native__this, IntPtr native_route, int stepIndex)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.Directions.Route route = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (native_route, JniHandleOwnership.DoNotTransfer);
			__this.RestoreRoute (route, stepIndex);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the route handle and the index. The index crosses JNI as a plain int with no
		/// bounds check here.
		/// </summary>
		[Register ("restoreRoute", "(Lcom/sysanex/meridian/maps/directions/Route;I)V", "GetRestoreRoute_Lcom_sysanex_meridian_maps_directions_Route_IHandler")]
		public virtual unsafe void RestoreRoute (global::Selnora.Meridian.Maps.Directions.Route route, int stepIndex)
		{
			const string __id = "restoreRoute.(Lcom/sysanex/meridian/maps/directions/Route;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((route == null) ? IntPtr.Zero : ((global::Java.Lang.Object) route).Handle);
			__args [1] = new JniArgumentValue (stepIndex);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (route);
		}

		/// <summary>
		/// Connector for scrollToOverview.
		/// </summary>
		static Delegate cb_scrollToOverview;
#pragma warning disable 0169
		static Delegate GetScrollToOverviewHandler ()
		{
			if (cb_scrollToOverview == null)
				cb_scrollToOverview = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ScrollToOverview);
			return cb_scrollToOverview;
		}

		static void n_ScrollToOverview (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ScrollToOverview ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Parameterless forward to Java.
		/// </summary>
		[Register ("scrollToOverview", "()V", "GetScrollToOverviewHandler")]
		public virtual unsafe void ScrollToOverview ()
		{
			const string __id = "scrollToOverview.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// First of four scrollToRect connectors. Each Java overload needs its own connector, keyed
		/// by its signature suffix.
		/// </summary>
		static Delegate cb_scrollToRect_Landroid_graphics_RectF_;
#pragma warning disable 0169
		static Delegate GetScrollToRect_Landroid_graphics_RectF_Handler ()
		{
			if (cb_scrollToRect_Landroid_graphics_RectF_ == null)
				cb_scrollToRect_Landroid_graphics_RectF_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ScrollToRect_Landroid_graphics_RectF_);
			return cb_scrollToRect_Landroid_graphics_RectF_;
		}

		static void n_ScrollToRect_Landroid_graphics_RectF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_target)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.RectF target = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_target, JniHandleOwnership.DoNotTransfer);
			__this.ScrollToRect (target);
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector for the overload with a boolean, the Z suffix.
		/// </summary>
		static Delegate cb_scrollToRect_Landroid_graphics_RectF_Z;
#pragma warning disable 0169
		static Delegate GetScrollToRect_Landroid_graphics_RectF_ZHandler ()
		{
			if (cb_scrollToRect_Landroid_graphics_RectF_Z == null)
				cb_scrollToRect_Landroid_graphics_RectF_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_ScrollToRect_Landroid_graphics_RectF_Z);
			return cb_scrollToRect_Landroid_graphics_RectF_Z;
		}

		static void n_ScrollToRect_Landroid_graphics_RectF_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_target, bool animated)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.RectF target = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_target, JniHandleOwnership.DoNotTransfer);
			__this.ScrollToRect (target, animated);
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector for the overload with a float heading, the F suffix.
		/// </summary>
		static Delegate cb_scrollToRect_Landroid_graphics_RectF_F;
#pragma warning disable 0169
		static Delegate GetScrollToRect_Landroid_graphics_RectF_FHandler ()
		{
			if (cb_scrollToRect_Landroid_graphics_RectF_F == null)
				cb_scrollToRect_Landroid_graphics_RectF_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float>) n_ScrollToRect_Landroid_graphics_RectF_F);
			return cb_scrollToRect_Landroid_graphics_RectF_F;
		}

		static void n_ScrollToRect_Landroid_graphics_RectF_F (IntPtr jnienv, IntPtr native__this, IntPtr native_target, float heading)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.RectF target = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_target, JniHandleOwnership.DoNotTransfer);
			__this.ScrollToRect (target, heading);
		}
#pragma warning restore 0169

		/// <summary>
		/// Connector for the overload with both heading and animated, the FZ suffix.
		/// </summary>
		static Delegate cb_scrollToRect_Landroid_graphics_RectF_FZ;
#pragma warning disable 0169
		static Delegate GetScrollToRect_Landroid_graphics_RectF_FZHandler ()
		{
			if (cb_scrollToRect_Landroid_graphics_RectF_FZ == null)
				cb_scrollToRect_Landroid_graphics_RectF_FZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, float, bool>) n_ScrollToRect_Landroid_graphics_RectF_FZ);
			return cb_scrollToRect_Landroid_graphics_RectF_FZ;
		}

		static void n_ScrollToRect_Landroid_graphics_RectF_FZ (IntPtr jnienv, IntPtr native__this, IntPtr native_target, float heading, bool animated)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.RectF target = global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (native_target, JniHandleOwnership.DoNotTransfer);
			__this.ScrollToRect (target, heading, animated);
		}
#pragma warning restore 0169

		/// <summary>
		/// Four overloads map to four Java signatures. In C#, ScrollToRect(r, true) picks the bool
		/// overload, and ScrollToRect(r, 90) picks the float heading overload because an int
		/// converts to float.
		/// </summary>
		[Register ("scrollToRect", "(Landroid/graphics/RectF;)V", "GetScrollToRect_Landroid_graphics_RectF_Handler")]
		public virtual unsafe void ScrollToRect (global::Android.Graphics.RectF target)
		{
			const string __id = "scrollToRect.(Landroid/graphics/RectF;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((target == null) ? IntPtr.Zero : ((global::Java.Lang.Object) target).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (target);
		}

		/// <summary>
		/// The bool is sent as a JNI boolean after the rect handle.
		/// </summary>
		[Register ("scrollToRect", "(Landroid/graphics/RectF;Z)V", "GetScrollToRect_Landroid_graphics_RectF_ZHandler")]
		public virtual unsafe void ScrollToRect (global::Android.Graphics.RectF target, bool animated)
		{
			const string __id = "scrollToRect.(Landroid/graphics/RectF;Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((target == null) ? IntPtr.Zero : ((global::Java.Lang.Object) target).Handle);
			__args [1] = new JniArgumentValue (animated);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (target);
		}

		/// <summary>
		/// The heading is sent as a raw float.
		/// </summary>
		[Register ("scrollToRect", "(Landroid/graphics/RectF;F)V", "GetScrollToRect_Landroid_graphics_RectF_FHandler")]
		public virtual unsafe void ScrollToRect (global::Android.Graphics.RectF target, float heading)
		{
			const string __id = "scrollToRect.(Landroid/graphics/RectF;F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((target == null) ? IntPtr.Zero : ((global::Java.Lang.Object) target).Handle);
			__args [1] = new JniArgumentValue (heading);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (target);
		}

		/// <summary>
		/// Three arguments in fixed order: rect, heading, animated.
		/// </summary>
		[Register ("scrollToRect", "(Landroid/graphics/RectF;FZ)V", "GetScrollToRect_Landroid_graphics_RectF_FZHandler")]
		public virtual unsafe void ScrollToRect (global::Android.Graphics.RectF target, float heading, bool animated)
		{
			const string __id = "scrollToRect.(Landroid/graphics/RectF;FZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((target == null) ? IntPtr.Zero : ((global::Java.Lang.Object) target).Handle);
			__args [1] = new JniArgumentValue (heading);
			__args [2] = new JniArgumentValue (animated);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (target);
		}

		/// <summary>
		/// Static, so it takes a context instead of an instance and cannot be overridden; there is
		/// no connector.
		/// </summary>
		[Register ("setAccessibleRoutes", "(Landroid/content/Context;Z)V", "")]
		public static unsafe void SetAccessibleRoutes (global::Android.Content.Context context, bool useAccessibleRoutes)
		{
			const string __id = "setAccessibleRoutes.(Landroid/content/Context;Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (useAccessibleRoutes);
			// StaticMethods invokes the method on the class itself with the packed context and
			// flag.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
			GC.KeepAlive (context);
		}

		/// <summary>
		/// Connector for setDirectionPathOptions, which takes two ints and a float.
		/// </summary>
		static Delegate cb_setDirectionPathOptions_IIF;
#pragma warning disable 0169
		static Delegate GetSetDirectionPathOptions_IIFHandler ()
		{
			if (cb_setDirectionPathOptions_IIF == null)
				cb_setDirectionPathOptions_IIF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, float>) n_SetDirectionPathOptions_IIF);
			return cb_setDirectionPathOptions_IIF;
		}

		static void n_SetDirectionPathOptions_IIF (IntPtr jnienv, IntPtr native__this, int activeStepColor, int inactiveStepColor, float thicknessRatio)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDirectionPathOptions (activeStepColor, inactiveStepColor, thicknessRatio);
		}
#pragma warning restore 0169

		/// <summary>
		/// The two colours travel as raw 32-bit ints and the ratio as a float, all unchanged, so
		/// any colour encoding is whatever Java expects.
		/// </summary>
		[Register ("setDirectionPathOptions", "(IIF)V", "GetSetDirectionPathOptions_IIFHandler")]
		public virtual unsafe void SetDirectionPathOptions (int activeStepColor, int inactiveStepColor, float thicknessRatio)
		{
			const string __id = "setDirectionPathOptions.(IIF)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (activeStepColor);
			__args [1] = new JniArgumentValue (inactiveStepColor);
			__args [2] = new JniArgumentValue (thicknessRatio);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector used when Java calls setMapClickEventListener on a managed subclass.
		/// </summary>
		static Delegate cb_setMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_;
#pragma warning disable 0169
		static Delegate GetSetMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_Handler ()
		{
			if (cb_setMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_ == null)
				cb_setMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_);
			return cb_setMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_;
		}

		static void n_SetMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.MapView.IMapClickEventListener listener = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapClickEventListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetMapClickEventListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// The click events above register their implementor through this same method and pass null
		/// to it when their last handler is removed. Calling it directly therefore competes with
		/// those events for the same listener.
		/// </summary>
		[Register ("setMapClickEventListener", "(Lcom/sysanex/meridian/maps/MapView$MapClickEventListener;)V", "GetSetMapClickEventListener_Lcom_sysanex_meridian_maps_MapView_MapClickEventListener_Handler")]
		public virtual unsafe void SetMapClickEventListener (global::Selnora.Meridian.Maps.MapView.IMapClickEventListener listener)
		{
			const string __id = "setMapClickEventListener.(Lcom/sysanex/meridian/maps/MapView$MapClickEventListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The cast to Java.Lang.Object maps a null listener to a null reference. A listener
			// that is not a Java.Lang.Object makes this cast throw InvalidCastException.
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) listener) == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (listener);
		}

		/// <summary>
		/// Connector used when Java calls setMapEventListener on a managed subclass.
		/// </summary>
		static Delegate cb_setMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_;
#pragma warning disable 0169
		static Delegate GetSetMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_Handler ()
		{
			if (cb_setMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_ == null)
				cb_setMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_);
			return cb_setMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_;
		}

		static void n_SetMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.MapView.IMapEventListener listener = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView.IMapEventListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetMapEventListener (listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// The map events register their implementor here and pass null when their last handler is
		/// removed, so a listener set directly shares that slot.
		/// </summary>
		[Register ("setMapEventListener", "(Lcom/sysanex/meridian/maps/MapView$MapEventListener;)V", "GetSetMapEventListener_Lcom_sysanex_meridian_maps_MapView_MapEventListener_Handler")]
		public virtual unsafe void SetMapEventListener (global::Selnora.Meridian.Maps.MapView.IMapEventListener listener)
		{
			const string __id = "setMapEventListener.(Lcom/sysanex/meridian/maps/MapView$MapEventListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object) listener) == null ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (listener);
		}

		/// <summary>
		/// Connector for the two-argument setOptions. It is distinct from the property setter's
		/// one-argument connector.
		/// </summary>
		static Delegate cb_setOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_Handler ()
		{
			if (cb_setOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_ == null)
				cb_setOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_);
			return cb_setOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-C# path for setOptions with a list. The list handle is wrapped without taking
		/// ownership.
		/// </summary>
		static void n_SetOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_options, IntPtr native_maps)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.MapOptions options = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapOptions> (native_options, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle gives a JavaList view over Java's list. DoNotTransfer leaves the
			// reference with Java.
			global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo> maps = global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.MapInfo>.FromJniHandle (native_maps, JniHandleOwnership.DoNotTransfer);
			__this.SetOptions (options, maps);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends options together with a list of maps. Unlike the Options setter, this overload
		/// takes the list as a second argument.
		/// </summary>
		[Register ("setOptions", "(Lcom/sysanex/meridian/maps/MapOptions;Ljava/util/List;)V", "GetSetOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_Handler")]
		public virtual unsafe void SetOptions (global::Selnora.Meridian.Maps.MapOptions options, global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo> maps)
		{
			const string __id = "setOptions.(Lcom/sysanex/meridian/maps/MapOptions;Ljava/util/List;)V";
			// ToLocalJniHandle yields a Java list handle for maps as a local reference, which the
			// finally deletes.
			IntPtr native_maps = global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.MapInfo>.ToLocalJniHandle (maps);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : ((global::Java.Lang.Object) options).Handle);
				__args [1] = new JniArgumentValue (native_maps);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The local list reference is released even if the Java call throws. Both wrappers
				// are then kept alive up to this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_maps);
				GC.KeepAlive (options);
				GC.KeepAlive (maps);
			}
		}

		/// <summary>
		/// Connector for setPlacemarkId, which takes one string.
		/// </summary>
		static Delegate cb_setPlacemarkId_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPlacemarkId_Ljava_lang_String_Handler ()
		{
			if (cb_setPlacemarkId_Ljava_lang_String_ == null)
				cb_setPlacemarkId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetPlacemarkId_Ljava_lang_String_);
			return cb_setPlacemarkId_Ljava_lang_String_;
		}

		static void n_SetPlacemarkId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_placemarkId)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string placemarkId = JNIEnv.GetString (native_placemarkId, JniHandleOwnership.DoNotTransfer);
			__this.SetPlacemarkId (placemarkId);
		}
#pragma warning restore 0169

		/// <summary>
		/// The identifier goes to Java as a new string local reference, which is deleted in the
		/// finally block.
		/// </summary>
		[Register ("setPlacemarkId", "(Ljava/lang/String;)V", "GetSetPlacemarkId_Ljava_lang_String_Handler")]
		public virtual unsafe void SetPlacemarkId (string placemarkId)
		{
			const string __id = "setPlacemarkId.(Ljava/lang/String;)V";
			IntPtr native_placemarkId = JNIEnv.NewString (placemarkId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_placemarkId);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_placemarkId);
			}
		}

		/// <summary>
		/// Connector for the two-argument setRoute. It is distinct from the Route property setter.
		/// </summary>
		static Delegate cb_setRoute_Lcom_sysanex_meridian_maps_directions_Route_I;
#pragma warning disable 0169
		static Delegate GetSetRoute_Lcom_sysanex_meridian_maps_directions_Route_IHandler ()
		{
			if (cb_setRoute_Lcom_sysanex_meridian_maps_directions_Route_I == null)
				cb_setRoute_Lcom_sysanex_meridian_maps_directions_Route_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetRoute_Lcom_sysanex_meridian_maps_directions_Route_I);
			return cb_setRoute_Lcom_sysanex_meridian_maps_directions_Route_I;
		}

		static void n_SetRoute_Lcom_sysanex_meridian_maps_directions_Route_I (IntPtr jnienv, IntPtr native__this, IntPtr native_route, int stepIndex)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Maps.Directions.Route route = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (native_route, JniHandleOwnership.DoNotTransfer);
			__this.SetRoute (route, stepIndex);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the route and a starting step index. Only the route needs KeepAlive, since the
		/// index is a plain int.
		/// </summary>
		[Register ("setRoute", "(Lcom/sysanex/meridian/maps/directions/Route;I)V", "GetSetRoute_Lcom_sysanex_meridian_maps_directions_Route_IHandler")]
		public virtual unsafe void SetRoute (global::Selnora.Meridian.Maps.Directions.Route route, int stepIndex)
		{
			const string __id = "setRoute.(Lcom/sysanex/meridian/maps/directions/Route;I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((route == null) ? IntPtr.Zero : ((global::Java.Lang.Object) route).Handle);
			__args [1] = new JniArgumentValue (stepIndex);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (route);
		}

		/// <summary>
		/// Connector for setShowsPlacemarks.
		/// </summary>
		static Delegate cb_setShowsPlacemarks_Z;
#pragma warning disable 0169
		static Delegate GetSetShowsPlacemarks_ZHandler ()
		{
			if (cb_setShowsPlacemarks_Z == null)
				cb_setShowsPlacemarks_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShowsPlacemarks_Z);
			return cb_setShowsPlacemarks_Z;
		}

		static void n_SetShowsPlacemarks_Z (IntPtr jnienv, IntPtr native__this, bool showsPlacemarks)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetShowsPlacemarks (showsPlacemarks);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the flag as a JNI boolean. ShowsPlacemarks reads it back from Java.
		/// </summary>
		[Register ("setShowsPlacemarks", "(Z)V", "GetSetShowsPlacemarks_ZHandler")]
		public virtual unsafe void SetShowsPlacemarks (bool showsPlacemarks)
		{
			const string __id = "setShowsPlacemarks.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (showsPlacemarks);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for setShowsUserLocation.
		/// </summary>
		static Delegate cb_setShowsUserLocation_Z;
#pragma warning disable 0169
		static Delegate GetSetShowsUserLocation_ZHandler ()
		{
			if (cb_setShowsUserLocation_Z == null)
				cb_setShowsUserLocation_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetShowsUserLocation_Z);
			return cb_setShowsUserLocation_Z;
		}

		static void n_SetShowsUserLocation_Z (IntPtr jnienv, IntPtr native__this, bool showUserLocation)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetShowsUserLocation (showUserLocation);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the flag as a JNI boolean. ShowsUserLocation reads it back.
		/// </summary>
		[Register ("setShowsUserLocation", "(Z)V", "GetSetShowsUserLocation_ZHandler")]
		public virtual unsafe void SetShowsUserLocation (bool showUserLocation)
		{
			const string __id = "setShowsUserLocation.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (showUserLocation);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for showBannerMessage.
		/// </summary>
		static Delegate cb_showBannerMessage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetShowBannerMessage_Ljava_lang_String_Handler ()
		{
			if (cb_showBannerMessage_Ljava_lang_String_ == null)
				cb_showBannerMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ShowBannerMessage_Ljava_lang_String_);
			return cb_showBannerMessage_Ljava_lang_String_;
		}

		static void n_ShowBannerMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.ShowBannerMessage (message);
		}
#pragma warning restore 0169

		/// <summary>
		/// The message goes to Java as a new local string reference, which the finally block
		/// deletes.
		/// </summary>
		[Register ("showBannerMessage", "(Ljava/lang/String;)V", "GetShowBannerMessage_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowBannerMessage (string message)
		{
			const string __id = "showBannerMessage.(Ljava/lang/String;)V";
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		/// <summary>
		/// Connector for hideBannerMessage, which also takes a string.
		/// </summary>
		static Delegate cb_hideBannerMessage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHideBannerMessage_Ljava_lang_String_Handler ()
		{
			if (cb_hideBannerMessage_Ljava_lang_String_ == null)
				cb_hideBannerMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HideBannerMessage_Ljava_lang_String_);
			return cb_hideBannerMessage_Ljava_lang_String_;
		}

		static void n_HideBannerMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accessibilityMessage)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string accessibilityMessage = JNIEnv.GetString (native_accessibilityMessage, JniHandleOwnership.DoNotTransfer);
			__this.HideBannerMessage (accessibilityMessage);
		}
#pragma warning restore 0169

		/// <summary>
		/// Hiding takes its own text argument too, converted and freed the same way as the message
		/// for showing.
		/// </summary>
		[Register ("hideBannerMessage", "(Ljava/lang/String;)V", "GetHideBannerMessage_Ljava_lang_String_Handler")]
		public virtual unsafe void HideBannerMessage (string accessibilityMessage)
		{
			const string __id = "hideBannerMessage.(Ljava/lang/String;)V";
			IntPtr native_accessibilityMessage = JNIEnv.NewString (accessibilityMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_accessibilityMessage);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_accessibilityMessage);
			}
		}

		/// <summary>
		/// Connector for showLoadingCurtain.
		/// </summary>
		static Delegate cb_showLoadingCurtain_Z;
#pragma warning disable 0169
		static Delegate GetShowLoadingCurtain_ZHandler ()
		{
			if (cb_showLoadingCurtain_Z == null)
				cb_showLoadingCurtain_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowLoadingCurtain_Z);
			return cb_showLoadingCurtain_Z;
		}

		static void n_ShowLoadingCurtain_Z (IntPtr jnienv, IntPtr native__this, bool show)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowLoadingCurtain (show);
		}
#pragma warning restore 0169

		/// <summary>
		/// A single boolean picks the state. There is no separate hide method in this class.
		/// </summary>
		[Register ("showLoadingCurtain", "(Z)V", "GetShowLoadingCurtain_ZHandler")]
		public virtual unsafe void ShowLoadingCurtain (bool show)
		{
			const string __id = "showLoadingCurtain.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (show);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Connector for the showsPlacemarks query.
		/// </summary>
		static Delegate cb_showsPlacemarks;
#pragma warning disable 0169
		static Delegate GetShowsPlacemarksHandler ()
		{
			if (cb_showsPlacemarks == null)
				cb_showsPlacemarks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShowsPlacemarks);
			return cb_showsPlacemarks;
		}

		static bool n_ShowsPlacemarks (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShowsPlacemarks ();
		}
#pragma warning restore 0169

		/// <summary>
		/// A method, not a property, in C#, and the counterpart of SetShowsPlacemarks. The value is
		/// read from Java on every call.
		/// </summary>
		[Register ("showsPlacemarks", "()Z", "GetShowsPlacemarksHandler")]
		public virtual unsafe bool ShowsPlacemarks ()
		{
			const string __id = "showsPlacemarks.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for the showsUserLocation query.
		/// </summary>
		static Delegate cb_showsUserLocation;
#pragma warning disable 0169
		static Delegate GetShowsUserLocationHandler ()
		{
			if (cb_showsUserLocation == null)
				cb_showsUserLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShowsUserLocation);
			return cb_showsUserLocation;
		}

		static bool n_ShowsUserLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShowsUserLocation ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the flag from Java on every call. It is the counterpart of SetShowsUserLocation.
		/// </summary>
		[Register ("showsUserLocation", "()Z", "GetShowsUserLocationHandler")]
		public virtual unsafe bool ShowsUserLocation ()
		{
			const string __id = "showsUserLocation.()Z";
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// Connector for updateForLocation, which takes one location object.
		/// </summary>
		static Delegate cb_updateForLocation_Lcom_sysanex_meridian_location_MeridianLocation_;
#pragma warning disable 0169
		static Delegate GetUpdateForLocation_Lcom_sysanex_meridian_location_MeridianLocation_Handler ()
		{
			if (cb_updateForLocation_Lcom_sysanex_meridian_location_MeridianLocation_ == null)
				cb_updateForLocation_Lcom_sysanex_meridian_location_MeridianLocation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UpdateForLocation_Lcom_sysanex_meridian_location_MeridianLocation_);
			return cb_updateForLocation_Lcom_sysanex_meridian_location_MeridianLocation_;
		}

		static void n_UpdateForLocation_Lcom_sysanex_meridian_location_MeridianLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location)
		{
			global::Selnora.Meridian.Maps.MapView __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Selnora.Meridian.Location.MeridianLocation location = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (native_location, JniHandleOwnership.DoNotTransfer);
			__this.UpdateForLocation (location);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the location to Java and keeps its wrapper alive until the call returns. A null
		/// location goes as a null reference.
		/// </summary>
		[Register ("updateForLocation", "(Lcom/sysanex/meridian/location/MeridianLocation;)V", "GetUpdateForLocation_Lcom_sysanex_meridian_location_MeridianLocation_Handler")]
		public virtual unsafe void UpdateForLocation (global::Selnora.Meridian.Location.MeridianLocation location)
		{
			const string __id = "updateForLocation.(Lcom/sysanex/meridian/location/MeridianLocation;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((location == null) ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (location);
		}
	}
}
