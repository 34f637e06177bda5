/*
 * Exposes a Java location-data object to managed code through JNI, working in both directions.
 * Managed property getters and setters call the Java method named by a "name.signature" id through
 * the single static _members table. They convert each value (strings, lists, maps, key objects,
 * primitives) to and from JNI references. The static n_ methods run the other way: Java calls
 * them, they find the managed wrapper for the Java object, and they read or write the managed
 * property, so a managed subclass's overrides are reached. Each n_ method's delegate is built on
 * first request by its Get...Handler method and kept in a static field, and FromJSONObject is the
 * only static entry point.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Location;

/// <summary>
/// The Register attribute binds this managed type to the Java class by its JNI name;
/// DoNotGenerateAcw=true means no Android callable wrapper is emitted for this type itself.
/// </summary>
[global::Android.Runtime.RegisterAttribute("com/arubanetworks/meridian/location/ClientLocationData", DoNotGenerateAcw=true)]
public class ClientLocationData : global::Java.Lang.Object {

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'GetFieldID\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Every instance and static call in this class goes through this one table, which resolves
	/// Java methods from the "name.signature" id strings and ties the Java class to
	/// typeof(ClientLocationData).
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/location/ClientLocationData", typeof (ClientLocationData));

	/// <summary>
	/// Hands the base Java.Lang.Object the same static table, so calls the base class makes on this
	/// object resolve against this Java class.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'PeerMembers.get_ManagedPeerType\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType tell the base runtime which Java class and managed type
	/// this binding stands for, so it can tell an instance of this exact type from one of a managed
	/// subclass.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'PeerMembers.get_ManagedPeerType\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2073:Target parameter argument does not satisfy \'DynamicallyAccessedMembersAttribute\' in call to target method. The return value of the source method does not have matching annotations.", Justification = "https://github.com/xamarin/xamarin-android/issues/2698")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'PeerMembers.get_ManagedPeerType\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java reference; transfer says whether the new wrapper takes ownership of
	/// that reference or leaves it with the caller.
	/// </summary>
	protected ClientLocationData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	/// <summary>
	/// Creates a new Java object through its no-argument constructor "()V"; the base call starts
	/// with no handle, and the steps below supply one.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.StartCreateInstance\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Correctness", "LA0006:Missing JniValueMarshaler<T> for assignment code generator", Justification = "java_dollar_interop_newobj_return_type(javaType: com.arubanetworks.meridian.location.ClientLocationData)")]
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe ClientLocationData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle is already present when the Java side created the object first and then
		// activated this managed wrapper; building a second Java object here would leave two
		// peers, so construction stops.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		const string __id = "()V";
		// Passing the runtime type rather than typeof(ClientLocationData) lets a managed subclass
		// have its own Java peer class created instead of this one.
		var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
		// TransferLocalRef makes the wrapper take over the new local reference, so it is not
		// deleted here; FinishCreateInstance then completes construction for the same "()V" id.
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
	}

	/// <summary>
	/// Cached delegate for n_GetAppKey; it stays null until the runtime first asks for the
	/// getAppKey handler.
	/// </summary>
	static Delegate? cb_getAppKey;
#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute on the AppKey getter; the runtime calls it when it registers
	/// native methods for a class that overrides getAppKey, and the first call builds the wrapped
	/// delegate that later calls reuse.
	/// </summary>
	static Delegate GetGetAppKeyHandler ()
	{
		if (cb_getAppKey is null)
			cb_getAppKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAppKey);
		return cb_getAppKey;
	}

	/// <summary>
	/// Entry point for Java calls to getAppKey on an object with a managed peer: it looks up the
	/// managed wrapper for native__this without taking ownership of the caller's reference, reads
	/// AppKey (reaching any managed override), and returns a new local reference for Java to own.
	/// </summary>
	static IntPtr n_GetAppKey (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.AppKey);
	}
#pragma warning restore 0169

	static Delegate? cb_setAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_;
#pragma warning disable 0169
	/// <summary>
	/// Same lazy build-and-reuse pattern as the getAppKey handler, for the setter callback.
	/// </summary>
	static Delegate GetSetAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_Handler ()
	{
		if (cb_setAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_ is null)
			cb_setAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_);
		return cb_setAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_;
	}

	/// <summary>
	/// Reverse path for setAppKey: both the target object and the argument are resolved with
	/// DoNotTransfer because the Java caller still owns those references.
	/// </summary>
	static void n_SetAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = global::Java.Lang.Object.GetObject<Selnora.Meridian.Editor.EditorKey> (native_value, JniHandleOwnership.DoNotTransfer)!;
		__this.AppKey = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Get and set call the Java methods virtually, so a Java override of getAppKey or setAppKey
	/// runs instead of the base method.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualObjectMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualVoidMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual unsafe global::Selnora.Meridian.Editor.EditorKey? AppKey {
		[global::Android.Runtime.Register ("getAppKey", "()Lcom/arubanetworks/meridian/editor/EditorKey;", "GetGetAppKeyHandler")]
		get {
			const string __id = "getAppKey.()Lcom/arubanetworks/meridian/editor/EditorKey;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef hands the returned local reference to GetObject, which takes
			// ownership of it, so no DeleteLocalRef is needed here; a null Java result comes back
			// as null.
			return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[global::Android.Runtime.Register ("setAppKey", "(Lcom/arubanetworks/meridian/editor/EditorKey;)V", "GetSetAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_Handler")]
		set {
			const string __id = "setAppKey.(Lcom/arubanetworks/meridian/editor/EditorKey;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a null Java reference; otherwise the wrapper's existing
				// handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns; without it the
				// collector could finalize value mid-call and release the handle passed in __args.
				global::System.GC.KeepAlive (value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for n_GetBeaconPlacemarks, filled on the first handler request.
	/// </summary>
	static Delegate? cb_getBeaconPlacemarks;
#pragma warning disable 0169
	static Delegate GetGetBeaconPlacemarksHandler ()
	{
		if (cb_getBeaconPlacemarks is null)
			cb_getBeaconPlacemarks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBeaconPlacemarks);
		return cb_getBeaconPlacemarks;
	}

	/// <summary>
	/// Returns the managed BeaconPlacemarks to Java as a java.util.Map local reference, built by
	/// JavaDictionary from the string-to-Placemark dictionary.
	/// </summary>
	static IntPtr n_GetBeaconPlacemarks (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JavaDictionary<string, global::Selnora.Meridian.Editor.Placemark>.ToLocalJniHandle (__this.BeaconPlacemarks);
	}
#pragma warning restore 0169

	static Delegate? cb_setBeaconPlacemarks_Ljava_util_Map_;
#pragma warning disable 0169
	static Delegate GetSetBeaconPlacemarks_Ljava_util_Map_Handler ()
	{
		if (cb_setBeaconPlacemarks_Ljava_util_Map_ is null)
			cb_setBeaconPlacemarks_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBeaconPlacemarks_Ljava_util_Map_);
		return cb_setBeaconPlacemarks_Ljava_util_Map_;
	}

	/// <summary>
	/// Wraps the incoming java.util.Map as a JavaDictionary without taking ownership, then assigns
	/// it through the managed setter.
	/// </summary>
	static void n_SetBeaconPlacemarks_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JavaDictionary<string, global::Selnora.Meridian.Editor.Placemark>.FromJniHandle (native_value, JniHandleOwnership.DoNotTransfer)!;
		__this.BeaconPlacemarks = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Reads and writes the Java map of string keys to Placemark values; the getter's FromJniHandle
	/// takes over the returned local reference and returns a JavaDictionary over it.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualObjectMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualVoidMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Selnora.Meridian.Editor.Placemark>? BeaconPlacemarks {
		[global::Android.Runtime.Register ("getBeaconPlacemarks", "()Ljava/util/Map;", "GetGetBeaconPlacemarksHandler")]
		get {
			const string __id = "getBeaconPlacemarks.()Ljava/util/Map;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JavaDictionary<string, global::Selnora.Meridian.Editor.Placemark>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[global::Android.Runtime.Register ("setBeaconPlacemarks", "(Ljava/util/Map;)V", "GetSetBeaconPlacemarks_Ljava_util_Map_Handler")]
		set {
			const string __id = "setBeaconPlacemarks.(Ljava/util/Map;)V";
			// ToLocalJniHandle yields a local reference owned by this setter, which is why the
			// finally block deletes it.
			IntPtr native_value = JavaDictionary<string, global::Selnora.Meridian.Editor.Placemark>.ToLocalJniHandle (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Deleting in finally frees the local reference even if the Java call throws,
				// since local references pile up in the current JNI frame until released;
				// KeepAlive then holds value until after the call.
				JNIEnv.DeleteLocalRef (native_value);
				global::System.GC.KeepAlive (value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for n_GetExclusionAreas.
	/// </summary>
	static Delegate? cb_getExclusionAreas;
#pragma warning disable 0169
	static Delegate GetGetExclusionAreasHandler ()
	{
		if (cb_getExclusionAreas is null)
			cb_getExclusionAreas = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetExclusionAreas);
		return cb_getExclusionAreas;
	}

	/// <summary>
	/// Java-to-managed getExclusionAreas: the managed list is turned into a java.util.List local
	/// reference by JavaList for the caller to own.
	/// </summary>
	static IntPtr n_GetExclusionAreas (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JavaList<global::Selnora.Meridian.Editor.Placemark>.ToLocalJniHandle (__this.ExclusionAreas);
	}
#pragma warning restore 0169

	static Delegate? cb_setExclusionAreas_Ljava_util_List_;
#pragma warning disable 0169
	static Delegate GetSetExclusionAreas_Ljava_util_List_Handler ()
	{
		if (cb_setExclusionAreas_Ljava_util_List_ is null)
			cb_setExclusionAreas_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetExclusionAreas_Ljava_util_List_);
		return cb_setExclusionAreas_Ljava_util_List_;
	}

	/// <summary>
	/// setExclusionAreas from Java: the list reference stays owned by the caller, and the managed
	/// setter receives a JavaList wrapper over it.
	/// </summary>
	static void n_SetExclusionAreas_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JavaList<global::Selnora.Meridian.Editor.Placemark>.FromJniHandle (native_value, JniHandleOwnership.DoNotTransfer)!;
		__this.ExclusionAreas = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Same pattern as BeaconPlacemarks, but with a java.util.List of Placemark marshaled by
	/// JavaList instead of a map.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualObjectMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualVoidMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual unsafe global::System.Collections.Generic.IList<global::Selnora.Meridian.Editor.Placemark>? ExclusionAreas {
		[global::Android.Runtime.Register ("getExclusionAreas", "()Ljava/util/List;", "GetGetExclusionAreasHandler")]
		get {
			const string __id = "getExclusionAreas.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JavaList<global::Selnora.Meridian.Editor.Placemark>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[global::Android.Runtime.Register ("setExclusionAreas", "(Ljava/util/List;)V", "GetSetExclusionAreas_Ljava_util_List_Handler")]
		set {
			const string __id = "setExclusionAreas.(Ljava/util/List;)V";
			// The local reference created here is released in the finally block, and value is kept
			// alive until the call ends.
			IntPtr native_value = JavaList<global::Selnora.Meridian.Editor.Placemark>.ToLocalJniHandle (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				global::System.GC.KeepAlive (value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for n_GetLocationBeaconUUID.
	/// </summary>
	static Delegate? cb_getLocationBeaconUUID;
#pragma warning disable 0169
	static Delegate GetGetLocationBeaconUUIDHandler ()
	{
		if (cb_getLocationBeaconUUID is null)
			cb_getLocationBeaconUUID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocationBeaconUUID);
		return cb_getLocationBeaconUUID;
	}

	/// <summary>
	/// Java-to-managed getLocationBeaconUUID: the managed string is placed in a new Java string
	/// whose local reference is returned to the caller.
	/// </summary>
	static IntPtr n_GetLocationBeaconUUID (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.LocationBeaconUUID);
	}
#pragma warning restore 0169

	static Delegate? cb_setLocationBeaconUUID_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetLocationBeaconUUID_Ljava_lang_String_Handler ()
	{
		if (cb_setLocationBeaconUUID_Ljava_lang_String_ is null)
			cb_setLocationBeaconUUID_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLocationBeaconUUID_Ljava_lang_String_);
		return cb_setLocationBeaconUUID_Ljava_lang_String_;
	}

	/// <summary>
	/// The incoming Java string is read with DoNotTransfer, so the caller's reference is left
	/// intact.
	/// </summary>
	static void n_SetLocationBeaconUUID_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
		__this.LocationBeaconUUID = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// String-valued property; the getter converts the returned Java string to a managed string and
	/// takes over the returned local reference.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualObjectMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualVoidMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual unsafe string? LocationBeaconUUID {
		[global::Android.Runtime.Register ("getLocationBeaconUUID", "()Ljava/lang/String;", "GetGetLocationBeaconUUIDHandler")]
		get {
			const string __id = "getLocationBeaconUUID.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[global::Android.Runtime.Register ("setLocationBeaconUUID", "(Ljava/lang/String;)V", "GetSetLocationBeaconUUID_Ljava_lang_String_Handler")]
		set {
			const string __id = "setLocationBeaconUUID.(Ljava/lang/String;)V";
			// NewString creates a new Java string whose local reference this setter owns and
			// deletes in finally; there is no GC.KeepAlive because Java receives only this new
			// string, never a managed wrapper.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for n_GetOutdoorAreaMaps.
	/// </summary>
	static Delegate? cb_getOutdoorAreaMaps;
#pragma warning disable 0169
	static Delegate GetGetOutdoorAreaMapsHandler ()
	{
		if (cb_getOutdoorAreaMaps is null)
			cb_getOutdoorAreaMaps = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOutdoorAreaMaps);
		return cb_getOutdoorAreaMaps;
	}

	/// <summary>
	/// Java-to-managed getOutdoorAreaMaps: the managed dictionary from EditorKey to MapInfo goes
	/// back as a java.util.Map local reference.
	/// </summary>
	static IntPtr n_GetOutdoorAreaMaps (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JavaDictionary<global::Selnora.Meridian.Editor.EditorKey, global::Selnora.Meridian.Maps.MapInfo>.ToLocalJniHandle (__this.OutdoorAreaMaps);
	}
#pragma warning restore 0169

	static Delegate? cb_setOutdoorAreaMaps_Ljava_util_Map_;
#pragma warning disable 0169
	static Delegate GetSetOutdoorAreaMaps_Ljava_util_Map_Handler ()
	{
		if (cb_setOutdoorAreaMaps_Ljava_util_Map_ is null)
			cb_setOutdoorAreaMaps_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOutdoorAreaMaps_Ljava_util_Map_);
		return cb_setOutdoorAreaMaps_Ljava_util_Map_;
	}

	/// <summary>
	/// The incoming map is wrapped as a JavaDictionary keyed by EditorKey without taking the
	/// caller's reference.
	/// </summary>
	static void n_SetOutdoorAreaMaps_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JavaDictionary<global::Selnora.Meridian.Editor.EditorKey, global::Selnora.Meridian.Maps.MapInfo>.FromJniHandle (native_value, JniHandleOwnership.DoNotTransfer)!;
		__this.OutdoorAreaMaps = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Map from EditorKey objects to MapInfo objects; marshaling matches BeaconPlacemarks, and only
	/// the key and value types differ.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualObjectMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualVoidMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual unsafe global::System.Collections.Generic.IDictionary<global::Selnora.Meridian.Editor.EditorKey, global::Selnora.Meridian.Maps.MapInfo>? OutdoorAreaMaps {
		[global::Android.Runtime.Register ("getOutdoorAreaMaps", "()Ljava/util/Map;", "GetGetOutdoorAreaMapsHandler")]
		get {
			const string __id = "getOutdoorAreaMaps.()Ljava/util/Map;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JavaDictionary<global::Selnora.Meridian.Editor.EditorKey, global::Selnora.Meridian.Maps.MapInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[global::Android.Runtime.Register ("setOutdoorAreaMaps", "(Ljava/util/Map;)V", "GetSetOutdoorAreaMaps_Ljava_util_Map_Handler")]
		set {
			const string __id = "setOutdoorAreaMaps.(Ljava/util/Map;)V";
			// The local reference is released in finally after the call, with value kept alive
			// until then.
			IntPtr native_value = JavaDictionary<global::Selnora.Meridian.Editor.EditorKey, global::Selnora.Meridian.Maps.MapInfo>.ToLocalJniHandle (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				global::System.GC.KeepAlive (value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for n_GetOutdoorAreas.
	/// </summary>
	static Delegate? cb_getOutdoorAreas;
#pragma warning disable 0169
	static Delegate GetGetOutdoorAreasHandler ()
	{
		if (cb_getOutdoorAreas is null)
			cb_getOutdoorAreas = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOutdoorAreas);
		return cb_getOutdoorAreas;
	}

	/// <summary>
	/// Java-to-managed getOutdoorAreas, returning the managed Placemark list as a java.util.List
	/// local reference.
	/// </summary>
	static IntPtr n_GetOutdoorAreas (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JavaList<global::Selnora.Meridian.Editor.Placemark>.ToLocalJniHandle (__this.OutdoorAreas);
	}
#pragma warning restore 0169

	static Delegate? cb_setOutdoorAreas_Ljava_util_List_;
#pragma warning disable 0169
	static Delegate GetSetOutdoorAreas_Ljava_util_List_Handler ()
	{
		if (cb_setOutdoorAreas_Ljava_util_List_ is null)
			cb_setOutdoorAreas_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetOutdoorAreas_Ljava_util_List_);
		return cb_setOutdoorAreas_Ljava_util_List_;
	}

	/// <summary>
	/// The caller keeps ownership of the list reference; the managed setter receives a JavaList
	/// wrapper.
	/// </summary>
	static void n_SetOutdoorAreas_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var value = JavaList<global::Selnora.Meridian.Editor.Placemark>.FromJniHandle (native_value, JniHandleOwnership.DoNotTransfer)!;
		__this.OutdoorAreas = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Placemark list handled exactly like ExclusionAreas, through a different pair of Java
	/// methods.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualObjectMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualVoidMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual unsafe global::System.Collections.Generic.IList<global::Selnora.Meridian.Editor.Placemark>? OutdoorAreas {
		[global::Android.Runtime.Register ("getOutdoorAreas", "()Ljava/util/List;", "GetGetOutdoorAreasHandler")]
		get {
			const string __id = "getOutdoorAreas.()Ljava/util/List;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JavaList<global::Selnora.Meridian.Editor.Placemark>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
		[global::Android.Runtime.Register ("setOutdoorAreas", "(Ljava/util/List;)V", "GetSetOutdoorAreas_Ljava_util_List_Handler")]
		set {
			const string __id = "setOutdoorAreas.(Ljava/util/List;)V";
			// Local reference owned here and deleted in finally, whether or not the Java call
			// succeeds.
			IntPtr native_value = JavaList<global::Selnora.Meridian.Editor.Placemark>.ToLocalJniHandle (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				global::System.GC.KeepAlive (value);
			}
		}
	}

	/// <summary>
	/// Delegate cache for n_GetRSSIOffsetEnabled; its delegate returns a bool, matching the "()Z"
	/// signature.
	/// </summary>
	static Delegate? cb_getRSSIOffsetEnabled;
#pragma warning disable 0169
	static Delegate GetGetRSSIOffsetEnabledHandler ()
	{
		if (cb_getRSSIOffsetEnabled is null)
			cb_getRSSIOffsetEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetRSSIOffsetEnabled);
		return cb_getRSSIOffsetEnabled;
	}

	/// <summary>
	/// Primitive result: the bool goes back to Java directly, with no reference to create or free.
	/// </summary>
	static bool n_GetRSSIOffsetEnabled (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.RSSIOffsetEnabled;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only: with no setter there is only a get callback, and InvokeVirtualBooleanMethod
	/// returns the Java boolean as a bool.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualBooleanMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual unsafe bool RSSIOffsetEnabled {
		[global::Android.Runtime.Register ("getRSSIOffsetEnabled", "()Z", "GetGetRSSIOffsetEnabledHandler")]
		get {
			const string __id = "getRSSIOffsetEnabled.()Z";
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}

	/// <summary>
	/// Delegate cache for n_GetTimestamp, whose delegate returns a long for the "()J" signature.
	/// </summary>
	static Delegate? cb_getTimestamp;
#pragma warning disable 0169
	static Delegate GetGetTimestampHandler ()
	{
		if (cb_getTimestamp is null)
			cb_getTimestamp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimestamp);
		return cb_getTimestamp;
	}

	/// <summary>
	/// Returns the managed Timestamp to Java as a jlong; no reference handling is needed.
	/// </summary>
	static long n_GetTimestamp (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Timestamp;
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only long read by a virtual call to getTimestamp; the value passes through unchanged,
	/// and nothing here fixes its unit or range.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualInt64Method\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual unsafe long Timestamp {
		[global::Android.Runtime.Register ("getTimestamp", "()J", "GetGetTimestampHandler")]
		get {
			const string __id = "getTimestamp.()J";
			var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			return __rm;
		}
	}

	/// <summary>
	/// Delegate cache for n_GetUnitsPerMeter.
	/// </summary>
	static Delegate? cb_getUnitsPerMeter;
#pragma warning disable 0169
	static Delegate GetGetUnitsPerMeterHandler ()
	{
		if (cb_getUnitsPerMeter is null)
			cb_getUnitsPerMeter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUnitsPerMeter);
		return cb_getUnitsPerMeter;
	}

	/// <summary>
	/// Sends the managed UnitsPerMeter dictionary to Java as a java.util.Map local reference.
	/// </summary>
	static IntPtr n_GetUnitsPerMeter (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JavaDictionary<string, global::Java.Lang.Double>.ToLocalJniHandle (__this.UnitsPerMeter);
	}
#pragma warning restore 0169

	/// <summary>
	/// Read-only map from string keys to Java.Lang.Double objects rather than double values; with
	/// no setter, only a get callback exists.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'InstanceMethods.InvokeVirtualObjectMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Double>? UnitsPerMeter {
		[global::Android.Runtime.Register ("getUnitsPerMeter", "()Ljava/util/Map;", "GetGetUnitsPerMeterHandler")]
		get {
			const string __id = "getUnitsPerMeter.()Ljava/util/Map;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return JavaDictionary<string, global::Java.Lang.Double>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Static factory that calls the Java fromJSONObject with a JSON object and a key; no instance
	/// is involved, so it goes through StaticMethods rather than InstanceMethods.
	/// </summary>
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Calling \'StaticMethods.InvokeObjectMethod\' can have unexpected behavior when it\'s members are trimmed.", Justification = "https://github.com/xamarin/xamarin-android/issues/2962")]
	[global::Android.Runtime.Register ("fromJSONObject", "(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/location/ClientLocationData;", "")]
	public unsafe static global::Selnora.Meridian.Location.ClientLocationData? FromJSONObject (global::Org.Json.JSONObject? json, global::Selnora.Meridian.Editor.EditorKey? editorKey)
	{
		const string __id = "fromJSONObject.(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/location/ClientLocationData;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Null arguments become null Java references, and the Java method decides what they
			// mean.
			__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
			__args [1] = new JniArgumentValue ((editorKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) editorKey).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// GetObject takes over the returned local reference and yields the managed wrapper, or
			// null when Java returns null.
			return global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.ClientLocationData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Both arguments stay reachable until the static call returns, so the handles placed
			// in __args remain valid throughout the call.
			global::System.GC.KeepAlive (json);
			global::System.GC.KeepAlive (editorKey);
		}
	}

}
