/*
 * Lets C# code read and change the icon, icon color, icon padding, text color, text size and
 * on-map text visibility of a Java marker-options object, and build such an object from a
 * placemark. Each C# property or method packs its arguments and calls the matching Java method
 * through the shared static `_members` table, keyed by a "name.signature" string. Calls also run
 * the other way: each `Get...Handler` lazily builds and caches a delegate around an `n_` method,
 * found by the handler name in the `Register` attribute. When Java calls into a managed subclass,
 * that `n_` method finds the C# wrapper for the Java `this` and calls the virtual C# member, so
 * overrides run. `FromPlacemark` is the only static entry point and returns a new wrapper owning
 * the returned reference.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;


namespace Selnora.Meridian.Maps
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='PlacemarkMarkerOptions']"
	[global::Android.Runtime.RegisterAttribute ("com/arubanetworks/meridian/maps/PlacemarkMarkerOptions", DoNotGenerateAcw=true)]
	public class PlacemarkMarkerOptions : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Gives the JNI class handle held by `_members`; `new` hides the base class member of the
		/// same name so code in this type gets this class, not the base one.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime takes from this table the class and method lookups for every invoke in the
		/// class, so it must describe this exact Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with `ThresholdType`, lets the runtime tell whether the instance is this exact
		/// binding type or a managed subclass when it chooses how to dispatch calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; `transfer` decides whether this wrapper takes over
		/// that JNI reference or leaves it with the caller.
		/// </summary>
		protected PlacemarkMarkerOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegates, null until their handler is first asked for; keeping them in
		/// static fields keeps them reachable while native code may still call through them.
		/// </summary>
		static Delegate cb_getIcon;
		static Delegate cb_setIcon_I;
		static Delegate cb_getIconColor;
		static Delegate cb_setIconColor_I;
		static Delegate cb_getIconPadding;
		static Delegate cb_setIconPadding_I;
		static Delegate cb_getTextColor;
		static Delegate cb_setTextColor_I;
		static Delegate cb_getTextSize;
		static Delegate cb_setTextSize_F;
		static Delegate cb_setShowsTextOnMap_Z;
		static Delegate cb_setTextSizeInDP_F;
		static Delegate cb_showsTextOnMap;
			static Delegate GetGetIconHandler ()
			{
				// Lazy creation without a lock: a race can only build two equivalent delegates,
				// and the last write wins.
				if (cb_getIcon == null)
					cb_getIcon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIcon);
				return cb_getIcon;
			}

			static int n_GetIcon (IntPtr jnienv, IntPtr native__this)
			{
				// `DoNotTransfer` because the reference belongs to the caller's JNI frame and must
				// not be freed here; the virtual `Icon` getter is used so a subclass override
				// answers.
				return Java.Lang.Object.GetObject<Selnora.Meridian.Maps.PlacemarkMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Icon;
			}

			static Delegate GetSetIcon_IHandler ()
			{
				if (cb_setIcon_I == null)
					cb_setIcon_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetIcon_I);
				return cb_setIcon_I;
			}

			static void n_SetIcon_I (IntPtr jnienv, IntPtr native__this, int iconResId)
			{
				// Forwards the Java-side set to the C# property, so an override of the setter runs
				// when Java code calls `setIcon`.
				global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.PlacemarkMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Icon = iconResId;
			}
		public virtual unsafe int Icon {
			[global::Android.Runtime.RegisterAttribute ("getIcon", "()I", "GetGetIconHandler")]
			get {
				// No arguments, so null is passed; "()I" selects the Java method that takes
				// nothing and returns an int.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getIcon.()I", this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setIcon", "(I)V", "GetSetIcon_IHandler")]
			set {
				// One stack slot holds the argument only for the duration of the call, with no
				// heap allocation; the int is passed to Java unchanged.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setIcon.(I)V", this, __args);
			}
		}

			static Delegate GetGetIconColorHandler ()
			{
				if (cb_getIconColor == null)
					cb_getIconColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIconColor);
				return cb_getIconColor;
			}

			static int n_GetIconColor (IntPtr jnienv, IntPtr native__this)
			{
				// Same path as `n_GetIcon`, but reading `IconColor`.
				return Java.Lang.Object.GetObject<Selnora.Meridian.Maps.PlacemarkMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IconColor;
			}

			static Delegate GetSetIconColor_IHandler ()
			{
				if (cb_setIconColor_I == null)
					cb_setIconColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetIconColor_I);
				return cb_setIconColor_I;
			}

			static void n_SetIconColor_I (IntPtr jnienv, IntPtr native__this, int iconColor)
			{
				global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.PlacemarkMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IconColor = iconColor;
			}
		/// <summary>
		/// Int color value passed straight to and from Java; its encoding is not checked or changed
		/// on the C# side.
		/// </summary>
		public virtual unsafe int IconColor {
			[global::Android.Runtime.RegisterAttribute ("getIconColor", "()I", "GetGetIconColorHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getIconColor.()I", this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setIconColor", "(I)V", "GetSetIconColor_IHandler")]
			set {
				// "(I)V" means one int argument and no result, which matches the single slot
				// filled here.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setIconColor.(I)V", this, __args);
			}
		}

			static Delegate GetGetIconPaddingHandler ()
			{
				if (cb_getIconPadding == null)
					cb_getIconPadding = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIconPadding);
				return cb_getIconPadding;
			}

			static int n_GetIconPadding (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<Selnora.Meridian.Maps.PlacemarkMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IconPadding;
			}

			static Delegate GetSetIconPadding_IHandler ()
			{
				if (cb_setIconPadding_I == null)
					cb_setIconPadding_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetIconPadding_I);
				return cb_setIconPadding_I;
			}

			static void n_SetIconPadding_I (IntPtr jnienv, IntPtr native__this, int iconPadding)
			{
				global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.PlacemarkMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IconPadding = iconPadding;
			}
		/// <summary>
		/// Forwards to Java in the same way as `Icon`; no range check happens before the value
		/// reaches Java.
		/// </summary>
		public virtual unsafe int IconPadding {
			[global::Android.Runtime.RegisterAttribute ("getIconPadding", "()I", "GetGetIconPaddingHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getIconPadding.()I", this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setIconPadding", "(I)V", "GetSetIconPadding_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setIconPadding.(I)V", this, __args);
			}
		}

			static Delegate GetGetTextColorHandler ()
			{
				if (cb_getTextColor == null)
					cb_getTextColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTextColor);
				return cb_getTextColor;
			}

			static int n_GetTextColor (IntPtr jnienv, IntPtr native__this)
			{
				return Java.Lang.Object.GetObject<Selnora.Meridian.Maps.PlacemarkMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TextColor;
			}

			static Delegate GetSetTextColor_IHandler ()
			{
				if (cb_setTextColor_I == null)
					cb_setTextColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTextColor_I);
				return cb_setTextColor_I;
			}

			static void n_SetTextColor_I (IntPtr jnienv, IntPtr native__this, int textColor)
			{
				global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.PlacemarkMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TextColor = textColor;
			}
		/// <summary>
		/// Int text color, handled like `IconColor`.
		/// </summary>
		public virtual unsafe int TextColor {
			[global::Android.Runtime.RegisterAttribute ("getTextColor", "()I", "GetGetTextColorHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getTextColor.()I", this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setTextColor", "(I)V", "GetSetTextColor_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTextColor.(I)V", this, __args);
			}
		}

			static Delegate GetGetTextSizeHandler ()
			{
				if (cb_getTextSize == null)
					cb_getTextSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetTextSize);
				return cb_getTextSize;
			}

			static float n_GetTextSize (IntPtr jnienv, IntPtr native__this)
			{
				// Returns a float, so this handler is built with the "PP_F" delegate type, not the
				// int one used above.
				return Java.Lang.Object.GetObject<Selnora.Meridian.Maps.PlacemarkMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TextSize;
			}

			static Delegate GetSetTextSize_FHandler ()
			{
				if (cb_setTextSize_F == null)
					cb_setTextSize_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetTextSize_F);
				return cb_setTextSize_F;
			}

			static void n_SetTextSize_F (IntPtr jnienv, IntPtr native__this, float textSize)
			{
				global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.PlacemarkMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TextSize = textSize;
			}
		/// <summary>
		/// Uses the single-precision invoke because the Java signature ends in F.
		/// </summary>
		public virtual unsafe float TextSize {
			[global::Android.Runtime.RegisterAttribute ("getTextSize", "()F", "GetGetTextSizeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getTextSize.()F", this, null);
			}
			[global::Android.Runtime.RegisterAttribute ("setTextSize", "(F)V", "GetSetTextSize_FHandler")]
			set {
				// Any float, including NaN or a negative, reaches Java as is.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTextSize.(F)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='PlacemarkMarkerOptions']/method[@name='fromPlacemark' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.editor.Placemark']]"
		[Register ("fromPlacemark", "(Lcom/arubanetworks/meridian/editor/Placemark;)Lcom/arubanetworks/meridian/maps/PlacemarkMarkerOptions;", "")]
		public static unsafe global::Selnora.Meridian.Maps.PlacemarkMarkerOptions FromPlacemark (global::Selnora.Meridian.Editor.Placemark placemark)
		{
			// The key joins the Java method name with its full JNI signature: it takes one
			// placemark object and returns a marker-options object.
			const string __id = "fromPlacemark.(Lcom/arubanetworks/meridian/editor/Placemark;)Lcom/arubanetworks/meridian/maps/PlacemarkMarkerOptions;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null placemark is sent as `IntPtr.Zero`, which Java sees as null; what Java
				// does with it is decided on that side.
				__args [0] = new JniArgumentValue (placemark == null ? IntPtr.Zero : ((global::Java.Lang.Object) placemark).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// `TransferLocalRef` hands the returned local reference to the wrapper, which
				// releases it; a zero handle gives null back to the caller.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.PlacemarkMarkerOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps `placemark` reachable until the Java call ends, because only its raw
				// handle was read and it could otherwise be collected while Java still uses that
				// handle.
				GC.KeepAlive (placemark);
			}
		}

			static Delegate GetSetShowsTextOnMap_ZHandler ()
			{
				if (cb_setShowsTextOnMap_Z == null)
					cb_setShowsTextOnMap_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShowsTextOnMap_Z);
				return cb_setShowsTextOnMap_Z;
			}

			static void n_SetShowsTextOnMap_Z (IntPtr jnienv, IntPtr native__this, bool showsTextOnMap)
			{
				// Java's boolean arrives as a C# `bool` and is passed to the virtual setter, so an
				// override sees every Java-side call.
				global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.PlacemarkMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetShowsTextOnMap (showsTextOnMap);
			}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='PlacemarkMarkerOptions']/method[@name='setShowsTextOnMap' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setShowsTextOnMap", "(Z)V", "GetSetShowsTextOnMap_ZHandler")]
		public virtual unsafe void SetShowsTextOnMap (bool showsTextOnMap)
		{
			// "(Z)V" means one boolean argument and no result.
			const string __id = "setShowsTextOnMap.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (showsTextOnMap);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

			static Delegate GetSetTextSizeInDP_FHandler ()
			{
				if (cb_setTextSizeInDP_F == null)
					cb_setTextSizeInDP_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetTextSizeInDP_F);
				return cb_setTextSizeInDP_F;
			}

			static void n_SetTextSizeInDP_F (IntPtr jnienv, IntPtr native__this, float textSize)
			{
				// Calls the virtual `SetTextSizeInDP` rather than the `TextSize` setter, so the
				// two paths stay separate Java methods.
				global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.PlacemarkMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetTextSizeInDP (textSize);
			}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='PlacemarkMarkerOptions']/method[@name='setTextSizeInDP' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setTextSizeInDP", "(F)V", "GetSetTextSizeInDP_FHandler")]
		public virtual unsafe void SetTextSizeInDP (float textSize)
		{
			// A separate Java method from `setTextSize`; how the two read their float is decided
			// on the Java side.
			const string __id = "setTextSizeInDP.(F)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (textSize);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

			static Delegate GetShowsTextOnMapHandler ()
			{
				if (cb_showsTextOnMap == null)
					cb_showsTextOnMap = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShowsTextOnMap);
				return cb_showsTextOnMap;
			}

			static bool n_ShowsTextOnMap (IntPtr jnienv, IntPtr native__this)
			{
				// Calls the virtual method so that a managed override decides what Java gets back.
				return Java.Lang.Object.GetObject<Selnora.Meridian.Maps.PlacemarkMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ShowsTextOnMap ();
			}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps']/class[@name='PlacemarkMarkerOptions']/method[@name='showsTextOnMap' and count(parameter)=0]"
		[Register ("showsTextOnMap", "()Z", "GetShowsTextOnMapHandler")]
		public virtual unsafe bool ShowsTextOnMap ()
		{
			const string __id = "showsTextOnMap.()Z";
			// No arguments; "()Z" gives a Java boolean, returned as a C# `bool`.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}
		/// <summary>
		/// Shared by every member above; it turns each "name.signature" key into the Java method to
		/// call on this class, so each key must match the Java method exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/PlacemarkMarkerOptions", typeof (PlacemarkMarkerOptions));
	}
}
