/*
 * Exposes a Java map-description class and its nested zoom-level enum to C# through JNI. Each
 * property or method forms a member id from a Java name plus JNI signature and passes it, with
 * marshalled arguments, to the shared member table _members. Any Java reference that comes back is
 * wrapped in a managed object that takes over the local reference. For each overridable Java
 * method, a cached static delegate, a Get…Handler factory and an n_ callback form the return path,
 * so Java can reach a managed subclass override. ZoomLevel reads its constants from Java static
 * fields, and static factories build MapInfo instances or lists from JSON plus a key.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/MapInfo", DoNotGenerateAcw=true)]
	public class MapInfo : global::Java.Lang.Object {

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the peer type in _members. It is declared
		/// new to hide the base class's member of the same name, so code in this assembly that asks
		/// MapInfo for its class gets this Java class and not java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base type this class's member table, so any id lookup made through the base
		/// resolves against the Java MapInfo class rather than java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// binding stops at. The base compares an instance's runtime type with them when it must
		/// choose between virtual and non-virtual calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type recorded in _members, which is typeof(MapInfo) as passed when _members
		/// was built below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is being wrapped: the runtime passes the JNI reference
		/// and says whether this wrapper now owns it. No Java constructor runs on this path.
		/// </summary>
		protected MapInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One table shared by all MapInfo members; it finds Java method and field ids by the name
		/// and signature strings in each __id. A string that does not match a real Java member
		/// exactly fails only when that member is first used, not at startup.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/arubanetworks/meridian/maps/MapInfo", typeof (global::Selnora.Meridian.Maps.MapInfo));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/constructor[@name='MapInfo' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MapInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// "()V" is the JNI signature of the no-argument Java constructor: an empty parameter
			// list and a void result.
			const string __id = "()V";

			// Handle is non-zero only if the runtime already tied this instance to a Java object
			// while the base constructor ran. Starting a second Java object here would leave the
			// first unreferenced, so construction ends early.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type instead of typeof(MapInfo) lets a managed subclass get
				// its own Java counterpart class, so Java calls on it can reach managed overrides.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Binds the new reference to this wrapper before the Java constructor body runs.
				// TransferLocalRef lets the wrapper take the local reference over and replace it
				// with a longer-lived one.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object bound just above. It must come after
				// SetHandle, because the constructor call needs this wrapper's handle.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}
		/// <summary>
		/// Holds the delegate that Java invokes when a managed subclass overrides GpsMultiplier. It
		/// stays null until the handler below is first asked for.
		/// </summary>
		static Delegate cb_getGpsMultiplier;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on GpsMultiplier. The runtime
		/// calls it while registering native methods for a managed subclass. The delegate is built
		/// on the first request and the cached one is returned after that.
		/// </summary>
		static Delegate GetGetGpsMultiplierHandler ()
		{
			if (cb_getGpsMultiplier == null)
				cb_getGpsMultiplier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetGpsMultiplier);
			return cb_getGpsMultiplier;
		}

		/// <summary>
		/// Entry point from Java. The managed wrapper for native__this is looked up with
		/// DoNotTransfer because Java still owns that reference. Then the virtual GpsMultiplier is
		/// read, so a managed override supplies the value.
		/// </summary>
		static double n_GetGpsMultiplier (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GpsMultiplier;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the Java getter getGpsMultiplier. "()D" means no arguments and a double result, so
		/// the value returns as a plain number with no reference to release.
		/// </summary>
		public virtual unsafe double GpsMultiplier {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getGpsMultiplier' and count(parameter)=0]"
			[Register ("getGpsMultiplier", "()D", "GetGetGpsMultiplierHandler")]
			get {
				const string __id = "getGpsMultiplier.()D";
				try {
					// The virtual-invoke helper dispatches virtually when the instance is exactly
					// MapInfo. For a managed subclass it calls the Java MapInfo body
					// non-virtually, so an override that reads base.GpsMultiplier reaches Java
					// instead of looping back into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of GpsTransform, filled lazily by the handler below.
		/// </summary>
		static Delegate cb_getGpsTransform;
#pragma warning disable 0169
		static Delegate GetGetGpsTransformHandler ()
		{
			if (cb_getGpsTransform == null)
				cb_getGpsTransform = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGpsTransform);
			return cb_getGpsTransform;
		}

		/// <summary>
		/// Forwards Java's call to the managed GpsTransform, which may be an override, and turns
		/// the managed Matrix back into a JNI reference.
		/// </summary>
		static IntPtr n_GetGpsTransform (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the returned Matrix, or zero
			// for null. By JNI rules it is released when the native call returns to Java.
			return JNIEnv.ToLocalJniHandle (__this.GpsTransform);
		}
#pragma warning restore 0169

		/// <summary>
		/// "()Landroid/graphics/Matrix;" means no arguments and an android.graphics.Matrix result,
		/// so the raw reference must be wrapped before it is returned.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Matrix GpsTransform {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getGpsTransform' and count(parameter)=0]"
			[Register ("getGpsTransform", "()Landroid/graphics/Matrix;", "GetGetGpsTransformHandler")]
			get {
				const string __id = "getGpsTransform.()Landroid/graphics/Matrix;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject returns null for a zero handle. Otherwise it finds or makes the
					// Matrix wrapper, and TransferLocalRef makes it responsible for the local
					// reference it received.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of GroupKey.
		/// </summary>
		static Delegate cb_getGroupKey;
#pragma warning disable 0169
		static Delegate GetGetGroupKeyHandler ()
		{
			if (cb_getGroupKey == null)
				cb_getGroupKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroupKey);
			return cb_getGroupKey;
		}

		static IntPtr n_GetGroupKey (IntPtr jnienv, IntPtr native__this)
		{
			// Same lookup as the other n_ callbacks; the EditorKey from the managed property is
			// handed back as a fresh local reference.
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GroupKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getGroupKey, whose result is the same key type that Key and OverviewKey return and
		/// that the JSON factories take as their second argument.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey GroupKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getGroupKey' and count(parameter)=0]"
			[Register ("getGroupKey", "()Lcom/arubanetworks/meridian/editor/EditorKey;", "GetGetGroupKeyHandler")]
			get {
				const string __id = "getGroupKey.()Lcom/arubanetworks/meridian/editor/EditorKey;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// A zero handle from Java yields a null EditorKey instead of an exception.
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of GroupName.
		/// </summary>
		static Delegate cb_getGroupName;
#pragma warning disable 0169
		static Delegate GetGetGroupNameHandler ()
		{
			if (cb_getGroupName == null)
				cb_getGroupName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetGroupName);
			return cb_getGroupName;
		}

		static IntPtr n_GetGroupName (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A .NET string is not a Java object, so NewString builds a new java.lang.String local
			// reference from the override's result; a null string becomes a zero handle.
			return JNIEnv.NewString (__this.GroupName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getGroupName; "()Ljava/lang/String;" means no arguments and a Java string result.
		/// </summary>
		public virtual unsafe string GroupName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getGroupName' and count(parameter)=0]"
			[Register ("getGroupName", "()Ljava/lang/String;", "GetGetGroupNameHandler")]
			get {
				const string __id = "getGroupName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the Java text into a .NET string, returns null for a zero
					// handle, and releases the local reference because of TransferLocalRef.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of Height.
		/// </summary>
		static Delegate cb_getHeight;
#pragma warning disable 0169
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetHeight);
			return cb_getHeight;
		}

		static double n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The double from the managed property passes straight back to Java; primitives need
			// no reference handling.
			return __this.Height;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getHeight unchanged. It is a separate Java getter from HeightMeters, and no
		/// conversion between them happens here.
		/// </summary>
		public virtual unsafe double Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getHeight' and count(parameter)=0]"
			[Register ("getHeight", "()D", "GetGetHeightHandler")]
			get {
				const string __id = "getHeight.()D";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of HeightMeters.
		/// </summary>
		static Delegate cb_getHeightMeters;
#pragma warning disable 0169
		static Delegate GetGetHeightMetersHandler ()
		{
			if (cb_getHeightMeters == null)
				cb_getHeightMeters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetHeightMeters);
			return cb_getHeightMeters;
		}

		static double n_GetHeightMeters (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HeightMeters;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getHeightMeters as a double with the same virtual or non-virtual choice as the
		/// other getters.
		/// </summary>
		public virtual unsafe double HeightMeters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getHeightMeters' and count(parameter)=0]"
			[Register ("getHeightMeters", "()D", "GetGetHeightMetersHandler")]
			get {
				const string __id = "getHeightMeters.()D";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of ImageURI.
		/// </summary>
		static Delegate cb_getImageURI;
#pragma warning disable 0169
		static Delegate GetGetImageURIHandler ()
		{
			if (cb_getImageURI == null)
				cb_getImageURI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImageURI);
			return cb_getImageURI;
		}

		static IntPtr n_GetImageURI (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Android Uri from the managed property is returned to Java as a new local
			// reference, or zero when it is null.
			return JNIEnv.ToLocalJniHandle (__this.ImageURI);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getImageURI and wraps the result as Android.Net.Uri, which is a Java object and
		/// not System.Uri.
		/// </summary>
		public virtual unsafe global::Android.Net.Uri ImageURI {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getImageURI' and count(parameter)=0]"
			[Register ("getImageURI", "()Landroid/net/Uri;", "GetGetImageURIHandler")]
			get {
				const string __id = "getImageURI.()Landroid/net/Uri;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of IsDefaultMap.
		/// </summary>
		static Delegate cb_isDefaultMap;
#pragma warning disable 0169
		static Delegate GetIsDefaultMapHandler ()
		{
			if (cb_isDefaultMap == null)
				cb_isDefaultMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDefaultMap);
			return cb_isDefaultMap;
		}

		/// <summary>
		/// Boolean callbacks use the _Z marshal delegate type, so the managed bool is converted to
		/// a JNI boolean on return.
		/// </summary>
		static bool n_IsDefaultMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDefaultMap;
		}
#pragma warning restore 0169

		/// <summary>
		/// "()Z": Z is the JNI letter for boolean, so the helper returns a .NET bool directly.
		/// </summary>
		public virtual unsafe bool IsDefaultMap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='isDefaultMap' and count(parameter)=0]"
			[Register ("isDefaultMap", "()Z", "GetIsDefaultMapHandler")]
			get {
				const string __id = "isDefaultMap.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of IsInvalid.
		/// </summary>
		static Delegate cb_isInvalid;
#pragma warning disable 0169
		static Delegate GetIsInvalidHandler ()
		{
			if (cb_isInvalid == null)
				cb_isInvalid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInvalid);
			return cb_isInvalid;
		}

		static bool n_IsInvalid (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInvalid;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads isInvalid from Java on each access; no value is kept on the managed side, so
		/// repeated reads may differ if the Java object changes.
		/// </summary>
		public virtual unsafe bool IsInvalid {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='isInvalid' and count(parameter)=0]"
			[Register ("isInvalid", "()Z", "GetIsInvalidHandler")]
			get {
				const string __id = "isInvalid.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of IsOutdoor.
		/// </summary>
		static Delegate cb_isOutdoor;
#pragma warning disable 0169
		static Delegate GetIsOutdoorHandler ()
		{
			if (cb_isOutdoor == null)
				cb_isOutdoor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOutdoor);
			return cb_isOutdoor;
		}

		static bool n_IsOutdoor (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOutdoor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads isOutdoor through the same boolean path as IsDefaultMap.
		/// </summary>
		public virtual unsafe bool IsOutdoor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='isOutdoor' and count(parameter)=0]"
			[Register ("isOutdoor", "()Z", "GetIsOutdoorHandler")]
			get {
				const string __id = "isOutdoor.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of IsPublished.
		/// </summary>
		static Delegate cb_isPublished;
#pragma warning disable 0169
		static Delegate GetIsPublishedHandler ()
		{
			if (cb_isPublished == null)
				cb_isPublished = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPublished);
			return cb_isPublished;
		}

		static bool n_IsPublished (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPublished;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads isPublished; a managed override is reached from Java through the handler named in
		/// the Register attribute.
		/// </summary>
		public virtual unsafe bool IsPublished {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='isPublished' and count(parameter)=0]"
			[Register ("isPublished", "()Z", "GetIsPublishedHandler")]
			get {
				const string __id = "isPublished.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of Key.
		/// </summary>
		static Delegate cb_getKey;
#pragma warning disable 0169
		static Delegate GetGetKeyHandler ()
		{
			if (cb_getKey == null)
				cb_getKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKey);
			return cb_getKey;
		}

		static IntPtr n_GetKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Key);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getKey. The JNI name of the returned EditorKey class is spelled out in the
		/// signature, and it must match the Java class exactly for the id lookup to succeed.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey Key {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getKey' and count(parameter)=0]"
			[Register ("getKey", "()Lcom/arubanetworks/meridian/editor/EditorKey;", "GetGetKeyHandler")]
			get {
				const string __id = "getKey.()Lcom/arubanetworks/meridian/editor/EditorKey;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the key reference, or returns null for a zero handle.
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Java enum nested inside MapInfo; the $ in the JNI name marks the nesting. It is sealed
		/// and has only an internal constructor, so managed instances come from the static
		/// properties, ValueOf, Values or values Java passes in.
		/// </summary>
		[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/MapInfo$ZoomLevel", DoNotGenerateAcw=true)]
		public sealed class ZoomLevel : global::Java.Lang.Enum {

			/// <summary>
			/// Static-field reads have no override path, so these properties register only the Java
			/// field name and have no handler.
			/// </summary>
			[global::Android.Runtime.Register ("ZOOM_LEVEL_ATOM")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelAtom {
				get {
					// A field id is the field name, a dot, then the field's JNI type; here the
					// type is the enum itself.
					const string __id = "ZOOM_LEVEL_ATOM.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					// Inside ZoomLevel, _members refers to the nested type's own table, so the
					// field is looked up on the enum class and not on MapInfo. The field is read
					// again on each access.
					var __v = _members.StaticFields.GetObjectValue (__id);
					// GetObject wraps the local reference to the enum constant and takes it over.
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads ZOOM_LEVEL_CONFERENCE_ROOM with the same static-field read as ZoomLevelAtom.
			/// </summary>
			[global::Android.Runtime.Register ("ZOOM_LEVEL_CONFERENCE_ROOM")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelConferenceRoom {
				get {
					const string __id = "ZOOM_LEVEL_CONFERENCE_ROOM.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads ZOOM_LEVEL_CUBICLE in the same way; nothing here gives the constants an order,
			/// and Values or LevelValue give what Java defines.
			/// </summary>
			[global::Android.Runtime.Register ("ZOOM_LEVEL_CUBICLE")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelCubicle {
				get {
					const string __id = "ZOOM_LEVEL_CUBICLE.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ZOOM_LEVEL_DEPARTMENT")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelDepartment {
				get {
					const string __id = "ZOOM_LEVEL_DEPARTMENT.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads ZOOM_LEVEL_LARGE_BUILDING; the field name in __id and in the Register
			/// attribute must stay identical.
			/// </summary>
			[global::Android.Runtime.Register ("ZOOM_LEVEL_LARGE_BUILDING")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelLargeBuilding {
				get {
					const string __id = "ZOOM_LEVEL_LARGE_BUILDING.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ZOOM_LEVEL_LARGE_CAMPUS")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelLargeCampus {
				get {
					const string __id = "ZOOM_LEVEL_LARGE_CAMPUS.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ZOOM_LEVEL_LARGE_STORE")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelLargeStore {
				get {
					const string __id = "ZOOM_LEVEL_LARGE_STORE.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads ZOOM_LEVEL_MEDIUM_BUILDING the same way.
			/// </summary>
			[global::Android.Runtime.Register ("ZOOM_LEVEL_MEDIUM_BUILDING")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelMediumBuilding {
				get {
					const string __id = "ZOOM_LEVEL_MEDIUM_BUILDING.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ZOOM_LEVEL_MEDIUM_CAMPUS")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelMediumCampus {
				get {
					const string __id = "ZOOM_LEVEL_MEDIUM_CAMPUS.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ZOOM_LEVEL_MEDIUM_STORE")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelMediumStore {
				get {
					const string __id = "ZOOM_LEVEL_MEDIUM_STORE.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads ZOOM_LEVEL_OFFICE the same way.
			/// </summary>
			[global::Android.Runtime.Register ("ZOOM_LEVEL_OFFICE")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelOffice {
				get {
					const string __id = "ZOOM_LEVEL_OFFICE.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ZOOM_LEVEL_SMALL_CAMPUS")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelSmallCampus {
				get {
					const string __id = "ZOOM_LEVEL_SMALL_CAMPUS.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ZOOM_LEVEL_SMALL_STORE")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelSmallStore {
				get {
					const string __id = "ZOOM_LEVEL_SMALL_STORE.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads ZOOM_LEVEL_TOWN the same way.
			/// </summary>
			[global::Android.Runtime.Register ("ZOOM_LEVEL_TOWN")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelTown {
				get {
					const string __id = "ZOOM_LEVEL_TOWN.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads ZOOM_LEVEL_WORLD; like the others, each access makes a new JNI field read.
			/// </summary>
			[global::Android.Runtime.Register ("ZOOM_LEVEL_WORLD")]
			public static global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ZoomLevelWorld {
				get {
					const string __id = "ZOOM_LEVEL_WORLD.Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";

					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Class handle of the nested enum, resolved through ZoomLevel's own _members rather
			/// than MapInfo's.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Hands the base type the enum's member table, so inherited java.lang.Enum calls
			/// resolve against this Java enum class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold values for the enum wrapper, used by the base class in the same way as on
			/// MapInfo.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only the runtime and this assembly wrap existing Java constants;
			/// managed code cannot create new enum values.
			/// </summary>
			internal ZoomLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Member table for the Java enum class; it hides MapInfo._members for all code inside
			/// ZoomLevel.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/MapInfo$ZoomLevel", typeof (global::Selnora.Meridian.Maps.MapInfo.ZoomLevel));

			/// <summary>
			/// Not virtual and has no handler, so managed code cannot override it; the value always
			/// comes from Java.
			/// </summary>
			public unsafe int LevelValue {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo.ZoomLevel']/method[@name='getLevelValue' and count(parameter)=0]"
				[Register ("getLevelValue", "()I", "")]
				get {
					const string __id = "getLevelValue.()I";
					try {
						// The abstract-invoke helper always dispatches virtually, so the Java body
						// of the particular enum constant supplies the int.
						var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo.ZoomLevel']/method[@name='getScaleFor' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
			[Register ("getScaleFor", "(DD)F", "")]
			public static unsafe float GetScaleFor (double p0, double p1)
			{
				// "(DD)F" means two doubles in and a float out. The method is static, so no
				// instance reference is passed.
				const string __id = "getScaleFor.(DD)F";
				try {
					// stackalloc keeps the argument slots on the stack only for this call, and the
					// slot order must follow the signature: p0 goes into slot 0 and p1 into slot
					// 1.
					var __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (p0);
					__args [1] = new JniArgumentValue (p1);
					// The static float helper calls the Java class method directly, with no
					// dispatch choice.
					var __rm = _members.StaticMethods.InvokeSingleMethod (__id, __args);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo.ZoomLevel']/method[@name='getScaleFor' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("getScaleFor", "(F)F", "")]
			public unsafe float GetScaleFor (float p0)
			{
				// Instance overload "(F)F": one float in and a float out, answered by this
				// constant's Java implementation.
				const string __id = "getScaleFor.(F)F";
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (p0);
					// Abstract-style virtual dispatch, like LevelValue, so each enum constant can
					// compute its own scale.
					var __rm = _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, __args);
					return __rm;
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo.ZoomLevel']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;", "")]
			public static unsafe global::Selnora.Meridian.Maps.MapInfo.ZoomLevel ValueOf (string p0)
			{
				// "(Ljava/lang/String;)" followed by the enum type means a Java string name in and
				// one enum constant out.
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";
				// Makes a local Java string from the name; a null name becomes a zero handle,
				// which Java's enum valueOf rejects by throwing.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// An unknown name makes Java throw, and that exception reaches the caller as a
					// managed exception wrapping the Java one.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The temporary string reference is deleted even when the call throws, since
					// no wrapper owns it.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo.ZoomLevel']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;", "")]
			public static unsafe global::Selnora.Meridian.Maps.MapInfo.ZoomLevel[] Values ()
			{
				// "()[L…;" means no arguments and an array of the enum type.
				const string __id = "values.()[Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray builds a managed ZoomLevel[] of wrappers from the Java array;
					// TransferLocalRef releases the array reference afterwards, and the cast
					// matches the element type passed.
					return (global::Selnora.Meridian.Maps.MapInfo.ZoomLevel[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Selnora.Meridian.Maps.MapInfo.ZoomLevel));
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='fromClientLocationDataJSON' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='com.arubanetworks.meridian.editor.EditorKey']]"
		[Register ("fromClientLocationDataJSON", "(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/maps/MapInfo;", "")]
		public static unsafe global::Selnora.Meridian.Maps.MapInfo FromClientLocationDataJSON (global::Org.Json.JSONObject p0, global::Selnora.Meridian.Editor.EditorKey p1)
		{
			// Static factory taking a JSONObject and an EditorKey and returning one MapInfo, or
			// null when Java returns null.
			const string __id = "fromClientLocationDataJSON.(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/maps/MapInfo;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// A null argument is sent as a zero handle, and the Java method decides what that
				// means; otherwise the wrapper's existing handle is passed without copying the
				// Java object.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result is wrapped as MapInfo; if Java returned a subclass, the wrapper is
				// still looked up as this type.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive keeps both wrappers reachable until the Java call has returned, so a
				// collection during the call cannot finalize them and release handles Java is
				// still reading.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='fromJSONArray' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='com.arubanetworks.meridian.editor.EditorKey']]"
		[Register ("fromJSONArray", "(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo> FromJSONArray (global::Org.Json.JSONObject p0, global::Selnora.Meridian.Editor.EditorKey p1)
		{
			// Same arguments as FromJSONObject, but the result is a java.util.List, as the
			// ")Ljava/util/List;" ending of the signature shows.
			const string __id = "fromJSONArray.(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;)Ljava/util/List;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// JavaList<MapInfo>.FromJniHandle exposes the returned Java list as
				// IList<MapInfo>, yields null for a zero handle, and takes over the local
				// reference.
				return global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.MapInfo>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the JSON and key wrappers alive across the call, as in the other
				// factories.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='fromJSONObject' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='com.arubanetworks.meridian.editor.EditorKey']]"
		[Register ("fromJSONObject", "(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/maps/MapInfo;", "")]
		public static unsafe global::Selnora.Meridian.Maps.MapInfo FromJSONObject (global::Org.Json.JSONObject p0, global::Selnora.Meridian.Editor.EditorKey p1)
		{
			// Builds one MapInfo from a JSONObject and key through a different Java method than
			// FromClientLocationDataJSON; only the JSON shape each expects differs, and that lives
			// in Java.
			const string __id = "fromJSONObject.(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/maps/MapInfo;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Same lifetime guard for the arguments as in the factories above.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// The _FF suffix names the two float parameters, so an overload with other parameters
		/// would get its own cache field.
		/// </summary>
		static Delegate cb_latLongToMapPoint_FF;
#pragma warning disable 0169
		static Delegate GetLatLongToMapPoint_FFHandler ()
		{
			if (cb_latLongToMapPoint_FF == null)
				cb_latLongToMapPoint_FF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFF_L) n_LatLongToMapPoint_FF);
			return cb_latLongToMapPoint_FF;
		}

		/// <summary>
		/// Receives both floats exactly as Java sent them, runs the possibly overridden managed
		/// method, and returns its PointF as a new local reference.
		/// </summary>
		static IntPtr n_LatLongToMapPoint_FF (IntPtr jnienv, IntPtr native__this, float lat, float @long)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.LatLongToMapPoint (lat, @long));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='latLongToMapPoint' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("latLongToMapPoint", "(FF)Landroid/graphics/PointF;", "GetLatLongToMapPoint_FFHandler")]
		public virtual unsafe global::Android.Graphics.PointF LatLongToMapPoint (float lat, float @long)
		{
			const string __id = "latLongToMapPoint.(FF)Landroid/graphics/PointF;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Slot 0 takes lat and slot 1 takes @long, in the order "(FF)" lists them; for
				// example, lat 12.5f and long 3.25f arrive in Java as two 32-bit floats in that
				// order.
				__args [0] = new JniArgumentValue (lat);
				__args [1] = new JniArgumentValue (@long);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned android.graphics.PointF, or yields null for a zero handle.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for overrides of MapPointLatLong.
		/// </summary>
		static Delegate cb_mapPointLatLong_FF;
#pragma warning disable 0169
		static Delegate GetMapPointLatLong_FFHandler ()
		{
			if (cb_mapPointLatLong_FF == null)
				cb_mapPointLatLong_FF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPFF_L) n_MapPointLatLong_FF);
			return cb_mapPointLatLong_FF;
		}

		/// <summary>
		/// Reverse of the callback above: the x and y floats come in from Java and the managed
		/// result goes back as a PointF reference.
		/// </summary>
		static IntPtr n_MapPointLatLong_FF (IntPtr jnienv, IntPtr native__this, float x, float y)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MapPointLatLong (x, y));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='mapPointLatLong' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[Register ("mapPointLatLong", "(FF)Landroid/graphics/PointF;", "GetMapPointLatLong_FFHandler")]
		public virtual unsafe global::Android.Graphics.PointF MapPointLatLong (float x, float y)
		{
			const string __id = "mapPointLatLong.(FF)Landroid/graphics/PointF;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (x);
				__args [1] = new JniArgumentValue (y);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for overrides of Name.
		/// </summary>
		static Delegate cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A managed override's name is turned into a new Java string, and null becomes a zero
			// handle.
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getName and copies the text into a .NET string on each access.
		/// </summary>
		public virtual unsafe string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of North.
		/// </summary>
		static Delegate cb_getNorth;
#pragma warning disable 0169
		static Delegate GetGetNorthHandler ()
		{
			if (cb_getNorth == null)
				cb_getNorth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetNorth);
			return cb_getNorth;
		}

		static double n_GetNorth (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.North;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getNorth as a double; it is a separate getter from NorthOffset, and neither is
		/// derived from the other here.
		/// </summary>
		public virtual unsafe double North {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getNorth' and count(parameter)=0]"
			[Register ("getNorth", "()D", "GetGetNorthHandler")]
			get {
				const string __id = "getNorth.()D";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of NorthOffset.
		/// </summary>
		static Delegate cb_getNorthOffset;
#pragma warning disable 0169
		static Delegate GetGetNorthOffsetHandler ()
		{
			if (cb_getNorthOffset == null)
				cb_getNorthOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetNorthOffset);
			return cb_getNorthOffset;
		}

		static double n_GetNorthOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NorthOffset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getNorthOffset with the usual double path.
		/// </summary>
		public virtual unsafe double NorthOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getNorthOffset' and count(parameter)=0]"
			[Register ("getNorthOffset", "()D", "GetGetNorthOffsetHandler")]
			get {
				const string __id = "getNorthOffset.()D";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of OverviewKey.
		/// </summary>
		static Delegate cb_getOverviewKey;
#pragma warning disable 0169
		static Delegate GetGetOverviewKeyHandler ()
		{
			if (cb_getOverviewKey == null)
				cb_getOverviewKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOverviewKey);
			return cb_getOverviewKey;
		}

		static IntPtr n_GetOverviewKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.OverviewKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getOverviewKey; it yields null when Java returns null.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey OverviewKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getOverviewKey' and count(parameter)=0]"
			[Register ("getOverviewKey", "()Lcom/arubanetworks/meridian/editor/EditorKey;", "GetGetOverviewKeyHandler")]
			get {
				const string __id = "getOverviewKey.()Lcom/arubanetworks/meridian/editor/EditorKey;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of SvgURI.
		/// </summary>
		static Delegate cb_getSvgURI;
#pragma warning disable 0169
		static Delegate GetGetSvgURIHandler ()
		{
			if (cb_getSvgURI == null)
				cb_getSvgURI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSvgURI);
			return cb_getSvgURI;
		}

		static IntPtr n_GetSvgURI (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SvgURI);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getSvgURI and wraps the result as an Android Uri, like ImageURI.
		/// </summary>
		public virtual unsafe global::Android.Net.Uri SvgURI {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getSvgURI' and count(parameter)=0]"
			[Register ("getSvgURI", "()Landroid/net/Uri;", "GetGetSvgURIHandler")]
			get {
				const string __id = "getSvgURI.()Landroid/net/Uri;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of Level; it uses the _I marshal type because the result is
		/// a Java int.
		/// </summary>
		static Delegate cb_getLevel;
#pragma warning disable 0169
		static Delegate GetGetLevelHandler ()
		{
			if (cb_getLevel == null)
				cb_getLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLevel);
			return cb_getLevel;
		}

		static int n_GetLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Level;
		}
#pragma warning restore 0169

		/// <summary>
		/// "()I" means no arguments and a 32-bit int result. This is MapInfo's own level and is
		/// unrelated to ZoomLevel.LevelValue.
		/// </summary>
		public virtual unsafe int Level {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getLevel' and count(parameter)=0]"
			[Register ("getLevel", "()I", "GetGetLevelHandler")]
			get {
				const string __id = "getLevel.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of LevelLabel.
		/// </summary>
		static Delegate cb_getLevelLabel;
#pragma warning disable 0169
		static Delegate GetGetLevelLabelHandler ()
		{
			if (cb_getLevelLabel == null)
				cb_getLevelLabel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLevelLabel);
			return cb_getLevelLabel;
		}

		static IntPtr n_GetLevelLabel (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LevelLabel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getLevelLabel as text; null passes through as null.
		/// </summary>
		public virtual unsafe string LevelLabel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getLevelLabel' and count(parameter)=0]"
			[Register ("getLevelLabel", "()Ljava/lang/String;", "GetGetLevelLabelHandler")]
			get {
				const string __id = "getLevelLabel.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of MaxZoom.
		/// </summary>
		static Delegate cb_getMaxZoom;
#pragma warning disable 0169
		static Delegate GetGetMaxZoomHandler ()
		{
			if (cb_getMaxZoom == null)
				cb_getMaxZoom = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetMaxZoom);
			return cb_getMaxZoom;
		}

		static double n_GetMaxZoom (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxZoom;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getMaxZoom; MaxZoomScale below is a separate Java getter.
		/// </summary>
		public virtual unsafe double MaxZoom {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getMaxZoom' and count(parameter)=0]"
			[Register ("getMaxZoom", "()D", "GetGetMaxZoomHandler")]
			get {
				const string __id = "getMaxZoom.()D";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of MaxZoomScale.
		/// </summary>
		static Delegate cb_getMaxZoomScale;
#pragma warning disable 0169
		static Delegate GetGetMaxZoomScaleHandler ()
		{
			if (cb_getMaxZoomScale == null)
				cb_getMaxZoomScale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetMaxZoomScale);
			return cb_getMaxZoomScale;
		}

		static double n_GetMaxZoomScale (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxZoomScale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getMaxZoomScale as a double.
		/// </summary>
		public virtual unsafe double MaxZoomScale {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getMaxZoomScale' and count(parameter)=0]"
			[Register ("getMaxZoomScale", "()D", "GetGetMaxZoomScaleHandler")]
			get {
				const string __id = "getMaxZoomScale.()D";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of ToClientLocationDataJSON.
		/// </summary>
		static Delegate cb_toClientLocationDataJSON;
#pragma warning disable 0169
		static Delegate GetToClientLocationDataJSONHandler ()
		{
			if (cb_toClientLocationDataJSON == null)
				cb_toClientLocationDataJSON = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToClientLocationDataJSON);
			return cb_toClientLocationDataJSON;
		}

		static IntPtr n_ToClientLocationDataJSON (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The JSONObject a managed override returns is handed to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.ToClientLocationDataJSON ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='toClientLocationDataJSON' and count(parameter)=0]"
		[Register ("toClientLocationDataJSON", "()Lorg/json/JSONObject;", "GetToClientLocationDataJSONHandler")]
		public virtual unsafe global::Org.Json.JSONObject ToClientLocationDataJSON ()
		{
			const string __id = "toClientLocationDataJSON.()Lorg/json/JSONObject;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the JSON reference, or yields null for a zero handle.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for overrides of UnitsPerMeter.
		/// </summary>
		static Delegate cb_getUnitsPerMeter;
#pragma warning disable 0169
		static Delegate GetGetUnitsPerMeterHandler ()
		{
			if (cb_getUnitsPerMeter == null)
				cb_getUnitsPerMeter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetUnitsPerMeter);
			return cb_getUnitsPerMeter;
		}

		static double n_GetUnitsPerMeter (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UnitsPerMeter;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getUnitsPerMeter as a double straight from Java.
		/// </summary>
		public virtual unsafe double UnitsPerMeter {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getUnitsPerMeter' and count(parameter)=0]"
			[Register ("getUnitsPerMeter", "()D", "GetGetUnitsPerMeterHandler")]
			get {
				const string __id = "getUnitsPerMeter.()D";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of Width.
		/// </summary>
		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetWidth);
			return cb_getWidth;
		}

		static double n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getWidth, which is separate from WidthMeters, just as Height is separate from
		/// HeightMeters.
		/// </summary>
		public virtual unsafe double Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()D", "GetGetWidthHandler")]
			get {
				const string __id = "getWidth.()D";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of WidthMeters.
		/// </summary>
		static Delegate cb_getWidthMeters;
#pragma warning disable 0169
		static Delegate GetGetWidthMetersHandler ()
		{
			if (cb_getWidthMeters == null)
				cb_getWidthMeters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetWidthMeters);
			return cb_getWidthMeters;
		}

		static double n_GetWidthMeters (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WidthMeters;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads getWidthMeters as a double.
		/// </summary>
		public virtual unsafe double WidthMeters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='getWidthMeters' and count(parameter)=0]"
			[Register ("getWidthMeters", "()D", "GetGetWidthMetersHandler")]
			get {
				const string __id = "getWidthMeters.()D";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for overrides of ZoomLevelFromScale; the _D suffix marks its one double
		/// parameter.
		/// </summary>
		static Delegate cb_zoomLevelFromScale_D;
#pragma warning disable 0169
		static Delegate GetZoomLevelFromScale_DHandler ()
		{
			if (cb_zoomLevelFromScale_D == null)
				cb_zoomLevelFromScale_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_F) n_ZoomLevelFromScale_D);
			return cb_zoomLevelFromScale_D;
		}

		/// <summary>
		/// Passes Java's double to the managed method and returns its float; "_PPD_F" means JNI
		/// env, instance, one double, float result.
		/// </summary>
		static float n_ZoomLevelFromScale_D (IntPtr jnienv, IntPtr native__this, double scale)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ZoomLevelFromScale (scale);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='zoomLevelFromScale' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("zoomLevelFromScale", "(D)F", "GetZoomLevelFromScale_DHandler")]
		public virtual unsafe float ZoomLevelFromScale (double scale)
		{
			const string __id = "zoomLevelFromScale.(D)F";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// The single double fills slot 0, matching the one parameter in the signature.
				__args [0] = new JniArgumentValue (scale);
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// The long name encodes the JNI type of the ZoomLevel parameter, keeping this cache
		/// distinct from any overload with other arguments.
		/// </summary>
		static Delegate cb_zoomScaleFromLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_;
#pragma warning disable 0169
		static Delegate GetZoomScaleFromLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_Handler ()
		{
			if (cb_zoomScaleFromLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_ == null)
				cb_zoomScaleFromLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_D) n_ZoomScaleFromLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_);
			return cb_zoomScaleFromLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_;
		}

		/// <summary>
		/// The level arrives as a raw reference alongside the instance reference.
		/// </summary>
		static double n_ZoomScaleFromLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_ (IntPtr jnienv, IntPtr native__this, IntPtr level)
		{
			global::Selnora.Meridian.Maps.MapInfo __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The enum argument is wrapped without taking ownership, since Java owns it; a zero
			// handle gives the override a null level.
			global::Selnora.Meridian.Maps.MapInfo.ZoomLevel p0 = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (level, JniHandleOwnership.DoNotTransfer);
			return __this.ZoomScaleFromLevel (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='MapInfo']/method[@name='zoomScaleFromLevel' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.maps.MapInfo.ZoomLevel']]"
		[Register ("zoomScaleFromLevel", "(Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;)D", "GetZoomScaleFromLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_Handler")]
		public virtual unsafe double ZoomScaleFromLevel (global::Selnora.Meridian.Maps.MapInfo.ZoomLevel level)
		{
			const string __id = "zoomScaleFromLevel.(Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;)D";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null level is sent as a zero handle; otherwise the enum wrapper's existing
				// handle is passed.
				__args [0] = new JniArgumentValue (level == null ? IntPtr.Zero : ((global::Java.Lang.Object) level).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the level wrapper alive until Java returns, so its handle stays valid for
				// the whole call.
				GC.KeepAlive (level);
			}
		}

	}
}
