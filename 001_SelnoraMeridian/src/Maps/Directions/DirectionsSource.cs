/*
 * Binds a Java class hierarchy of direction sources to managed code. Every managed call here goes
 * through JNI to the Java class named in the matching Register attribute, and no value is computed
 * on the managed side. The static factories on the base class build a source from a map key plus a
 * point, or from a placemark key. The two nested subclasses expose the stored values. Each class
 * keeps its own static member table, which handles method IDs, dispatch and instance creation. The
 * n_ methods and their cached delegates run the other way, letting Java calls reach the managed
 * getters and setters.
 */
using System;
using Android.Runtime;

namespace Selnora.Meridian.Maps.Directions;

[global::Android.Runtime.Register ("com/sysanex/meridian/maps/directions/DirectionsSource", DoNotGenerateAcw=true)]
public class DirectionsSource : global::Java.Lang.Object, global::Java.IO.ISerializable {

	/// <summary>
	/// Member table for the base Java class. Each nested class declares its own _members, which
	/// hides this one inside its body, so calls there resolve against the $MapPoint or
	/// $PlacemarkKey Java class instead.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/sysanex/meridian/maps/directions/DirectionsSource", typeof (global::Selnora.Meridian.Maps.Directions.DirectionsSource));

	/// <summary>
	/// Hides the inherited class_ref so it returns the JNI class handle from this type's own member
	/// table, not the handle of a Java base type.
	/// </summary>
	internal static new IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}
	/// <inheritdoc/>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}
	/// <inheritdoc/>
	protected override IntPtr ThresholdClass {
		// Together with ThresholdType, this tells the binding runtime which Java class and managed
		// type this wrapper stands for. The InvokeVirtual calls compare against them when choosing
		// how to dispatch.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}
	/// <inheritdoc/>
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}
	/// <inheritdoc/>
	protected DirectionsSource (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}
	/// <inheritdoc/>
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe DirectionsSource () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero handle means a Java object is already attached to this peer, so the
		// constructor returns without allocating another.
		if (Handle != IntPtr.Zero)
			return;
		global::Java.Interop.JniObjectReference reference;
		// Start allocates the Java object for the runtime type GetType(). SetHandle then takes
		// ownership of the returned local reference, and Finish runs the ()V constructor on that
		// object. These three steps must stay in this order.
		reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}
	/// <summary>
	/// The source is a map point.
	/// </summary>
	/// <param name="mapKey">mapKey - The map's Editor Key.</param>
	/// <param name="point">point - The location on the map.</param>
	/// <returns>The direction source for a map point.</returns>
	[global::Android.Runtime.Register ("forMapPoint", "(Lcom/sysanex/meridian/editor/EditorKey;Landroid/graphics/PointF;)Lcom/sysanex/meridian/maps/directions/DirectionsSource;", "")]
	public static unsafe global::Selnora.Meridian.Maps.Directions.DirectionsSource? ForMapPoint (global::Selnora.Meridian.Editor.EditorKey? mapKey, global::Android.Graphics.PointF? point)
	{
		// Lookup key in the form name.signature. The static method table uses it to find and cache
		// the Java method ID.
		const string __id = "forMapPoint.(Lcom/sysanex/meridian/editor/EditorKey;Landroid/graphics/PointF;)Lcom/sysanex/meridian/maps/directions/DirectionsSource;";
		var parameters = stackalloc global::Java.Interop.JniArgumentValue [2];
		// A null managed argument becomes IntPtr.Zero, which Java receives as null. For example,
		// ForMapPoint(key, null) calls forMapPoint with a null PointF. The array length 2 must
		// match the two parameters in the JNI signature.
		parameters [0] = new global::Java.Interop.JniArgumentValue ((mapKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapKey).Handle);
		parameters [1] = new global::Java.Interop.JniArgumentValue ((point == null) ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, parameters);
		// TransferLocalRef hands the returned local reference to the wrapper, which then owns it.
		// A null Java result gives a null managed value.
		var __return = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsSource> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		// Keeps both argument wrappers reachable until the JNI call has returned, so their handles
		// stay valid while Java uses them.
		global::System.GC.KeepAlive (mapKey);
		global::System.GC.KeepAlive (point);
		return __return;
	}

	/// <summary>
	/// The source is a placemark.
	/// </summary>
	/// <param name="placemarkKey">placemarkKey - The placemark's Editor Key.</param>
	/// <returns>The direction source for a placemark.</returns>
	[global::Android.Runtime.Register ("forPlacemarkKey", "(Lcom/sysanex/meridian/editor/EditorKey;)Lcom/sysanex/meridian/maps/directions/DirectionsSource;", "")]
	public static unsafe global::Selnora.Meridian.Maps.Directions.DirectionsSource? ForPlacemarkKey (global::Selnora.Meridian.Editor.EditorKey? placemarkKey)
	{
		const string __id = "forPlacemarkKey.(Lcom/sysanex/meridian/editor/EditorKey;)Lcom/sysanex/meridian/maps/directions/DirectionsSource;";
		var parameters = stackalloc global::Java.Interop.JniArgumentValue [1];
		// Same pattern as ForMapPoint, with one EditorKey argument. A null key reaches Java as
		// null.
		parameters [0] = new global::Java.Interop.JniArgumentValue ((placemarkKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) placemarkKey).Handle);
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, parameters);
		var __return = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsSource> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		global::System.GC.KeepAlive (placemarkKey);
		return __return;
	}

	/// <summary>
	/// DoNotGenerateAcw means no Java callable wrapper is generated for this class. It only wraps
	/// the existing nested Java class $MapPoint.
	/// </summary>
	[global::Android.Runtime.Register ("com/sysanex/meridian/maps/directions/DirectionsSource$MapPoint", DoNotGenerateAcw=true)]
	public class MapPoint : global::Selnora.Meridian.Maps.Directions.DirectionsSource {

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/sysanex/meridian/maps/directions/DirectionsSource$MapPoint", typeof (global::Selnora.Meridian.Maps.Directions.DirectionsSource.MapPoint));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <inheritdoc/>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <inheritdoc/>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <inheritdoc/>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <inheritdoc/>
		protected MapPoint (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <inheritdoc/>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MapPoint () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			global::Java.Interop.JniObjectReference reference;
			// The base call passed a zero handle, so this body creates the Java object. Because
			// _members here is the $MapPoint table, the allocated object is of that Java class.
			reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Filled on first request and then reused, so every later lookup gets the same delegate
		/// instance.
		/// </summary>
		static Delegate? cb_getMapKey;
#pragma warning disable 0169
		/// <summary>
		/// Connector named as the third argument of the getMapKey Register attribute. The runtime
		/// looks it up by that name to get the native callback for the Java method.
		/// </summary>
		static Delegate GetGetMapKeyHandler ()
		{
			if (cb_getMapKey == null)
				cb_getMapKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMapKey);
			return cb_getMapKey;
		}

		/// <summary>
		/// Java-to-managed entry. It wraps the Java this without taking ownership of the caller's
		/// reference, then reads MapKey through the managed property so a managed override runs. It
		/// returns a new local reference for Java, or zero when the key is null.
		/// </summary>
		static IntPtr n_GetMapKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.Directions.DirectionsSource.MapPoint __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsSource.MapPoint> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.MapKey);
		}
#pragma warning restore 0169

		static Delegate? cb_setMapKey_Lcom_sysanex_meridian_editor_EditorKey_;
#pragma warning disable 0169
		static Delegate GetSetMapKey_Lcom_sysanex_meridian_editor_EditorKey_Handler ()
		{
			if (cb_setMapKey_Lcom_sysanex_meridian_editor_EditorKey_ == null)
				cb_setMapKey_Lcom_sysanex_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMapKey_Lcom_sysanex_meridian_editor_EditorKey_);
			return cb_setMapKey_Lcom_sysanex_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// Both incoming handles belong to the JNI caller, hence DoNotTransfer. A Java null key
		/// arrives as a null managed key and is passed straight to the setter.
		/// </summary>
		static void n_SetMapKey_Lcom_sysanex_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapKey)
		{
			global::Selnora.Meridian.Maps.Directions.DirectionsSource.MapPoint __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsSource.MapPoint> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Selnora.Meridian.Editor.EditorKey? mapKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_mapKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.MapKey = mapKey!;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each get or set is a JNI round trip, and nothing is cached on the managed side. A read
		/// returns whatever the Java object holds at that moment.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey? MapKey {
			[global::Android.Runtime.Register ("getMapKey", "()Lcom/sysanex/meridian/editor/EditorKey;", "GetGetMapKeyHandler")]
			get {
				const string __id = "getMapKey.()Lcom/sysanex/meridian/editor/EditorKey;";
				// Virtual invocation, so a Java override of getMapKey is honored.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setMapKey", "(Lcom/sysanex/meridian/editor/EditorKey;)V", "GetSetMapKey_Lcom_sysanex_meridian_editor_EditorKey_Handler")] set {
				const string __id = "setMapKey.(Lcom/sysanex/meridian/editor/EditorKey;)V";
				var parameters = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Null is sent as IntPtr.Zero, so setting null stores a Java null. KeepAlive below
				// holds the wrapper until the call returns.
				parameters [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, parameters);
				global::System.GC.KeepAlive (value);
			}
		}

		static Delegate? cb_getPoint;
#pragma warning disable 0169
		static Delegate GetGetPointHandler ()
		{
			if (cb_getPoint == null)
				cb_getPoint = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPoint);
			return cb_getPoint;
		}

		/// <summary>
		/// Same callback pattern as n_GetMapKey, applied to the PointF value.
		/// </summary>
		static IntPtr n_GetPoint (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.Directions.DirectionsSource.MapPoint __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsSource.MapPoint> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Point);
		}
#pragma warning restore 0169

		static Delegate? cb_setPoint_Landroid_graphics_PointF_;
#pragma warning disable 0169
		static Delegate GetSetPoint_Landroid_graphics_PointF_Handler ()
		{
			if (cb_setPoint_Landroid_graphics_PointF_ == null)
				cb_setPoint_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPoint_Landroid_graphics_PointF_);
			return cb_setPoint_Landroid_graphics_PointF_;
		}

		/// <summary>
		/// As in n_SetMapKey, a Java null point reaches the managed setter as null.
		/// </summary>
		static void n_SetPoint_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_point)
		{
			global::Selnora.Meridian.Maps.Directions.DirectionsSource.MapPoint __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsSource.MapPoint> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.PointF? point = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_point, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Point = point!;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same round-trip rules as MapKey: each access reads or writes the Java object's PointF,
		/// and nothing is kept here.
		/// </summary>
		public virtual unsafe global::Android.Graphics.PointF? Point {
			[global::Android.Runtime.Register ("getPoint", "()Landroid/graphics/PointF;", "GetGetPointHandler")]
			get {
				const string __id = "getPoint.()Landroid/graphics/PointF;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setPoint", "(Landroid/graphics/PointF;)V", "GetSetPoint_Landroid_graphics_PointF_Handler")] set {
				const string __id = "setPoint.(Landroid/graphics/PointF;)V";
				var parameters = stackalloc global::Java.Interop.JniArgumentValue [1];
				parameters [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, parameters);
				global::System.GC.KeepAlive (value);
			}
		}

	}

	/// <summary>
	/// Wraps the nested Java class $PlacemarkKey. Its _members below hides the outer table for
	/// every call in this class.
	/// </summary>
	[global::Android.Runtime.Register ("com/sysanex/meridian/maps/directions/DirectionsSource$PlacemarkKey", DoNotGenerateAcw=true)]
	public class PlacemarkKey : DirectionsSource {

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/sysanex/meridian/maps/directions/DirectionsSource$PlacemarkKey", typeof (global::Selnora.Meridian.Maps.Directions.DirectionsSource.PlacemarkKey));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <inheritdoc/>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <inheritdoc/>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <inheritdoc/>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <inheritdoc/>
		protected PlacemarkKey (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <inheritdoc/>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PlacemarkKey () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			global::Java.Interop.JniObjectReference reference;
			// Allocates a $PlacemarkKey Java object, because this class's member table is used.
			reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate? cb_getPlacemarkKey;
#pragma warning disable 0169
		static Delegate GetGetPlacemarkKeyHandler ()
		{
			if (cb_getPlacemarkKey == null)
				cb_getPlacemarkKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPlacemarkKey);
			return cb_getPlacemarkKey;
		}

		static IntPtr n_GetPlacemarkKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.Directions.DirectionsSource.PlacemarkKey __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsSource.PlacemarkKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Reads through the managed GetPlacemarkKey method, so a managed override of it is
			// what Java sees.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetPlacemarkKey ());
		}
#pragma warning restore 0169

		/// <summary>
		/// This is a method pair rather than a property: C# forbids a member named like its
		/// enclosing type, so a PlacemarkKey property inside this class could not exist.
		/// </summary>
		[global::Android.Runtime.Register ("getPlacemarkKey", "()Lcom/sysanex/meridian/editor/EditorKey;", "GetGetPlacemarkKeyHandler")]
		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey? GetPlacemarkKey ()
		{
			const string __id = "getPlacemarkKey.()Lcom/sysanex/meridian/editor/EditorKey;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setPlacemarkKey_Lcom_sysanex_meridian_editor_EditorKey_;
#pragma warning disable 0169
		static Delegate GetSetPlacemarkKey_Lcom_sysanex_meridian_editor_EditorKey_Handler ()
		{
			if (cb_setPlacemarkKey_Lcom_sysanex_meridian_editor_EditorKey_ == null)
				cb_setPlacemarkKey_Lcom_sysanex_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPlacemarkKey_Lcom_sysanex_meridian_editor_EditorKey_);
			return cb_setPlacemarkKey_Lcom_sysanex_meridian_editor_EditorKey_;
		}

		static void n_SetPlacemarkKey_Lcom_sysanex_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_placemarkKey)
		{
			global::Selnora.Meridian.Maps.Directions.DirectionsSource.PlacemarkKey __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsSource.PlacemarkKey> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Selnora.Meridian.Editor.EditorKey? placemarkKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_placemarkKey, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// A Java null key arrives here as null and is forwarded to SetPlacemarkKey unchanged.
			__this.SetPlacemarkKey (placemarkKey!);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setPlacemarkKey", "(Lcom/sysanex/meridian/editor/EditorKey;)V", "GetSetPlacemarkKey_Lcom_sysanex_meridian_editor_EditorKey_Handler")]
		public virtual unsafe void SetPlacemarkKey (global::Selnora.Meridian.Editor.EditorKey? placemarkKey)
		{
			const string __id = "setPlacemarkKey.(Lcom/sysanex/meridian/editor/EditorKey;)V";
			var parameters = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null key becomes IntPtr.Zero, which clears the Java field to null.
			parameters [0] = new global::Java.Interop.JniArgumentValue ((placemarkKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) placemarkKey).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, parameters);
			global::System.GC.KeepAlive (placemarkKey);
		}

	}
}
