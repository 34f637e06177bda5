/*
 * Exposes a Java FrameLayout-based map-controls view to C# and lets Java call back into managed
 * code. Each property or method packs its arguments into a small stack array and invokes the Java
 * member by name and signature through one shared static member table. Afterwards it releases any
 * local references it created and keeps managed arguments alive until the call returns. Each
 * overridable member also has a lazily cached delegate and a static n_ callback, so a Java call on
 * a managed subclass resolves the managed peer and runs its override. The nested listener
 * interface has two bridges: an invoker that calls a Java-implemented listener through cached
 * method IDs, and an implementor whose Java peer turns listener calls into .NET events sent with a
 * stored sender.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Runtime;
using Android.Widget;
using Java.Interop;
using Java.Lang;
using Selnora.Meridian.Maps;
using Android.Util;
using Selnora.Meridian.Maps.Directions;

namespace Selnora.Meridian.Maps {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']"
	[global::Android.Runtime.Register ("com/sysanex/meridian/maps/MapControls", DoNotGenerateAcw=true)]
	public class MapControls : global::Android.Widget.FrameLayout, global::Selnora.Meridian.Maps.Directions.DirectionsControl.IDirectionsControlListener, global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl.IListener, global::Selnora.Meridian.Maps.MapCallout.IMapCalloutListener {
		/// <summary>
		/// JNI handle of the Java class, read from the shared member table; internal so other
		/// wrappers in the same assembly can hand this class to JNI calls that need it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every instance returns the same static table, so Java method IDs are resolved and cached
		/// once per class rather than per object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, reports to the runtime which Java class and managed type these
		/// wrappers target. When a managed subclass calls a base member, the runtime can then call
		/// the Java implementation non-virtually. Without that, the call would dispatch back into
		/// the subclass override and recurse.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return JniPeerMembers.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// An instance whose runtime type equals this type is a plain wrapper, and its calls go out
		/// virtually; a derived managed type is what triggers the non-virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes ownership of the passed reference and must release it later.
		/// </summary>
		protected MapControls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Keyed by the Java class name and this managed type. The invoke calls below look up Java
		/// members by "name.signature" strings and cache each resolved ID. A string that does not
		/// match the Java declaration therefore fails only when that member is first called, not at
		/// load time.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/sysanex/meridian/maps/MapControls", typeof (MapControls));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/constructor[@name='MapControls' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe MapControls (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and the runtime is binding
			// this managed peer to it, for example when Java inflated the view. Creating a second
			// Java instance here would leave two objects for one peer.
			if (Handle != IntPtr.Zero)
				return;

			// One slot per Java constructor parameter, in signature order; a null managed argument
			// goes across as a null JNI reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
			// Passing GetType() lets the runtime allocate the Java type that matches a managed
			// subclass, so later Java-side virtual calls on the object can reach managed
			// overrides; the Java constructor has not run yet at this point.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
			// The handle is bound before the constructor runs, so a Java constructor that calls an
			// overridden method finds this peer instead of making another. TransferLocalRef hands
			// the new local reference to this wrapper to manage.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the two-argument Java constructor on the object allocated above; it must come
			// after SetHandle for the reason given there.
			_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			// Only raw handles were copied into __args. These calls keep context and attrs
			// reachable until the Java constructor has returned, so the collector cannot release
			// their references mid-call.
			GC.KeepAlive (context);
			GC.KeepAlive (attrs);
		}


		/// <summary>
		/// Holds the callback delegate once built; keeping it in a static field also keeps it
		/// reachable for as long as Java may call through it.
		/// </summary>
		static Delegate cb_getAccessibilityButton;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of AccessibilityButton; the runtime asks for it when
		/// registering native methods for the Java type behind a managed subclass. The delegate is
		/// created on first request and reused afterwards.
		/// </summary>
		static Delegate GetGetAccessibilityButtonHandler ()
		{
			if (cb_getAccessibilityButton == null)
				cb_getAccessibilityButton = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAccessibilityButton);
			return cb_getAccessibilityButton;
		}

		/// <summary>
		/// Entry point for Java calls to getAccessibilityButton on a managed-subclass instance.
		/// DoNotTransfer is used because the this-reference belongs to the Java caller. Reading the
		/// virtual property runs the override, and the result goes back as a new local reference
		/// that Java then owns.
		/// </summary>
		static IntPtr n_GetAccessibilityButton (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AccessibilityButton);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Widget.ImageView AccessibilityButton {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='getAccessibilityButton' and count(parameter)=0]"
			[Register ("getAccessibilityButton", "()Landroid/widget/ImageView;", "GetGetAccessibilityButtonHandler")]
			get {
				// Java returns a local reference, and TransferLocalRef makes the returned
				// ImageView wrapper responsible for releasing it. A null Java result still comes
				// back as null: the ! operator only silences nullable warnings.
				return global::Java.Lang.Object.GetObject<global::Android.Widget.ImageView> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAccessibilityButton.()Landroid/widget/ImageView;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_getDirectionsControlHeight;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the accessibility-button handler, here for
		/// getDirectionsControlHeight; the delegate returns a float.
		/// </summary>
		static Delegate GetGetDirectionsControlHeightHandler ()
		{
			if (cb_getDirectionsControlHeight == null)
				cb_getDirectionsControlHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetDirectionsControlHeight);
			return cb_getDirectionsControlHeight;
		}

		/// <summary>
		/// A Java float maps directly to a C# float, so the override's value is returned with no
		/// reference bookkeeping.
		/// </summary>
		static float n_GetDirectionsControlHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DirectionsControlHeight;
		}
#pragma warning restore 0169

		public virtual unsafe float DirectionsControlHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='getDirectionsControlHeight' and count(parameter)=0]"
			[Register ("getDirectionsControlHeight", "()F", "GetGetDirectionsControlHeightHandler")]
			get {
				// No JNI references are created for a float result, so there is nothing to release
				// after the call.
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getDirectionsControlHeight.()F", this, null);
			}
		}

		static Delegate cb_isLocationButtonSpinning;
#pragma warning disable 0169
		static Delegate GetIsLocationButtonSpinningHandler ()
		{
			if (cb_isLocationButtonSpinning == null)
				cb_isLocationButtonSpinning = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLocationButtonSpinning);
			return cb_isLocationButtonSpinning;
		}

		/// <summary>
		/// A managed override's bool goes back to Java as a JNI boolean; no reference handling is
		/// needed.
		/// </summary>
		static bool n_IsLocationButtonSpinning (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsLocationButtonSpinning;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsLocationButtonSpinning {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='isLocationButtonSpinning' and count(parameter)=0]"
			[Register ("isLocationButtonSpinning", "()Z", "GetIsLocationButtonSpinningHandler")]
			get {
				// Reads the Java boolean with no arguments, so null is passed for the argument
				// array.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isLocationButtonSpinning.()Z", this, null);
			}
		}

		static Delegate cb_getLevelPickerControl;
#pragma warning disable 0169
		static Delegate GetGetLevelPickerControlHandler ()
		{
			if (cb_getLevelPickerControl == null)
				cb_getLevelPickerControl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLevelPickerControl);
			return cb_getLevelPickerControl;
		}

		/// <summary>
		/// Same path as the accessibility-button callback: the override's control is returned to
		/// Java as a new local reference, or as a null reference when the override returns null.
		/// </summary>
		static IntPtr n_GetLevelPickerControl (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.LevelPickerControl);
		}
#pragma warning restore 0169

		public virtual unsafe global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl LevelPickerControl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='getLevelPickerControl' and count(parameter)=0]"
			[Register ("getLevelPickerControl", "()Lcom/sysanex/meridian/maps/levelpicker/LevelPickerControl;", "GetGetLevelPickerControlHandler")]
			get {
				// The local reference returned by Java becomes owned by the LevelPickerControl
				// wrapper via TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getLevelPickerControl.()Lcom/sysanex/meridian/maps/levelpicker/LevelPickerControl;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_dispose;
#pragma warning disable 0169
		static Delegate GetDisposeHandler ()
		{
			if (cb_dispose == null)
				cb_dispose = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Dispose);
			return cb_dispose;
		}

		/// <summary>
		/// Reached when Java calls dispose() on a managed-subclass instance; it runs the managed
		/// override of the parameterless Dispose below.
		/// </summary>
		static void n_Dispose (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Dispose ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='dispose' and count(parameter)=0]"
		[Register ("dispose", "()V", "GetDisposeHandler")]
		public virtual unsafe void Dispose ()
		{
			// Invokes only the Java dispose() method; nothing in this method releases this
			// wrapper's own JNI handle.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("dispose.()V", this, null);
		}

		static Delegate cb_expandPicker;
#pragma warning disable 0169
		static Delegate GetExpandPickerHandler ()
		{
			if (cb_expandPicker == null)
				cb_expandPicker = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ExpandPicker);
			return cb_expandPicker;
		}

		/// <summary>
		/// Java's expandPicker on a managed-subclass instance lands here and runs the ExpandPicker
		/// override.
		/// </summary>
		static void n_ExpandPicker (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ExpandPicker ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='expandPicker' and count(parameter)=0]"
		[Register ("expandPicker", "()V", "GetExpandPickerHandler")]
		public virtual unsafe void ExpandPicker ()
		{
			// No parameters, so null is passed as the argument pointer; the "name.signature" key
			// must match the Java method exactly.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("expandPicker.()V", this, null);
		}

		static Delegate cb_hideBannerMessage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHideBannerMessage_Ljava_lang_String_Handler ()
		{
			if (cb_hideBannerMessage_Ljava_lang_String_ == null)
				cb_hideBannerMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_HideBannerMessage_Ljava_lang_String_);
			return cb_hideBannerMessage_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string reference belongs to the caller, so it is read with DoNotTransfer and
		/// not released here.
		/// </summary>
		static void n_HideBannerMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_accessibilityMessage)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the Java string to a managed string before the override runs; a null Java
			// reference becomes null.
			string? accessibilityMessage = JNIEnv.GetString (native_accessibilityMessage, JniHandleOwnership.DoNotTransfer);
			__this.HideBannerMessage (accessibilityMessage);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='hideBannerMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("hideBannerMessage", "(Ljava/lang/String;)V", "GetHideBannerMessage_Ljava_lang_String_Handler")]
		public virtual unsafe void HideBannerMessage (string? accessibilityMessage)
		{
			// NewString creates a local reference that lives until the current JNI frame ends
			// unless deleted. Releasing it in finally keeps repeated calls from piling up local
			// references, even when the Java method throws.
			IntPtr native_accessibilityMessage = JNIEnv.NewString (accessibilityMessage);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_accessibilityMessage);
				// The single string argument sits in slot 0 to match the (String)V signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("hideBannerMessage.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_accessibilityMessage);
			}
		}

		static Delegate cb_hideDebugCallout;
#pragma warning disable 0169
		static Delegate GetHideDebugCalloutHandler ()
		{
			if (cb_hideDebugCallout == null)
				cb_hideDebugCallout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_HideDebugCallout);
			return cb_hideDebugCallout;
		}

		/// <summary>
		/// Java's hideDebugCallout on a managed-subclass instance runs the managed override through
		/// this callback.
		/// </summary>
		static void n_HideDebugCallout (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.HideDebugCallout ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='hideDebugCallout' and count(parameter)=0]"
		[Register ("hideDebugCallout", "()V", "GetHideDebugCalloutHandler")]
		public virtual unsafe void HideDebugCallout ()
		{
			// Parameterless call; no references are created, so no cleanup follows.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("hideDebugCallout.()V", this, null);
		}

		static Delegate cb_hidePicker;
#pragma warning disable 0169
		static Delegate GetHidePickerHandler ()
		{
			if (cb_hidePicker == null)
				cb_hidePicker = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_HidePicker);
			return cb_hidePicker;
		}

		/// <summary>
		/// Routes Java's hidePicker on a managed-subclass instance to the HidePicker override.
		/// </summary>
		static void n_HidePicker (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.HidePicker ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='hidePicker' and count(parameter)=0]"
		[Register ("hidePicker", "()V", "GetHidePickerHandler")]
		public virtual unsafe void HidePicker ()
		{
			// Forwards to Java's hidePicker with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("hidePicker.()V", this, null);
		}

		static Delegate cb_locationButtonSpinner_Z;
#pragma warning disable 0169
		static Delegate GetLocationButtonSpinner_ZHandler ()
		{
			if (cb_locationButtonSpinner_Z == null)
				cb_locationButtonSpinner_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_LocationButtonSpinner_Z);
			return cb_locationButtonSpinner_Z;
		}

		/// <summary>
		/// enable arrives already converted from a JNI boolean and is handed unchanged to the
		/// override.
		/// </summary>
		static void n_LocationButtonSpinner_Z (IntPtr jnienv, IntPtr native__this, bool enable)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LocationButtonSpinner (enable);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='locationButtonSpinner' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("locationButtonSpinner", "(Z)V", "GetLocationButtonSpinner_ZHandler")]
		public virtual unsafe void LocationButtonSpinner (bool enable)
		{
			// A one-slot stack array holds the boolean, matching the (Z)V signature; stack memory
			// needs no release.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enable);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("locationButtonSpinner.(Z)V", this, __args);
		}

		static Delegate cb_onCalloutClicked;
#pragma warning disable 0169
		static Delegate GetOnCalloutClickedHandler ()
		{
			if (cb_onCalloutClicked == null)
				cb_onCalloutClicked = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCalloutClicked);
			return cb_onCalloutClicked;
		}

		/// <summary>
		/// Java's onCalloutClicked on a managed-subclass instance reaches the managed override
		/// here.
		/// </summary>
		static void n_OnCalloutClicked (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnCalloutClicked ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='onCalloutClicked' and count(parameter)=0]"
		[Register ("onCalloutClicked", "()V", "GetOnCalloutClickedHandler")]
		public virtual unsafe void OnCalloutClicked ()
		{
			// Forwards the callout click to the Java implementation with no arguments.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onCalloutClicked.()V", this, null);
		}

		static Delegate cb_onDirectionsStepChanged_I;
#pragma warning disable 0169
		static Delegate GetOnDirectionsStepChanged_IHandler ()
		{
			if (cb_onDirectionsStepChanged_I == null)
				cb_onDirectionsStepChanged_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_OnDirectionsStepChanged_I);
			return cb_onDirectionsStepChanged_I;
		}

		/// <summary>
		/// index is a Java int passed through unchanged; nothing on this path checks its range.
		/// </summary>
		static void n_OnDirectionsStepChanged_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnDirectionsStepChanged (index);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='onDirectionsStepChanged' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onDirectionsStepChanged", "(I)V", "GetOnDirectionsStepChanged_IHandler")]
		public virtual unsafe void OnDirectionsStepChanged (int index)
		{
			// The int goes in the only slot; this wrapper performs no bounds check on the step
			// index either.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onDirectionsStepChanged.(I)V", this, __args);
		}

		static Delegate cb_onLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_;
#pragma warning disable 0169
		static Delegate GetOnLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_Handler ()
		{
			if (cb_onLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_ == null)
				cb_onLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_);
			return cb_onLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_;
		}

		/// <summary>
		/// The MapInfo reference belongs to the Java caller, so the wrapper is obtained with
		/// DoNotTransfer.
		/// </summary>
		static void n_OnLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_map)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var map = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (native_map, JniHandleOwnership.DoNotTransfer);
			// A null Java MapInfo reaches the override as null; the ! operator only silences
			// warnings, so an override must cope with null itself.
			__this.OnLevelSelected (map!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='onLevelSelected' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.MapInfo']]"
		[Register ("onLevelSelected", "(Lcom/sysanex/meridian/maps/MapInfo;)V", "GetOnLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_Handler")]
		public virtual unsafe void OnLevelSelected (global::Selnora.Meridian.Maps.MapInfo map)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// map is passed by handle, or as a null reference when map is null.
			__args [0] = new JniArgumentValue ((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object) map).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onLevelSelected.(Lcom/sysanex/meridian/maps/MapInfo;)V", this, __args);
			// Keeps map, and so its handle, alive until the Java call has returned.
			GC.KeepAlive (map);
		}

		static Delegate cb_onLevelsLoaded;
#pragma warning disable 0169
		static Delegate GetOnLevelsLoadedHandler ()
		{
			if (cb_onLevelsLoaded == null)
				cb_onLevelsLoaded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnLevelsLoaded);
			return cb_onLevelsLoaded;
		}

		/// <summary>
		/// Java's onLevelsLoaded on a managed-subclass instance runs the OnLevelsLoaded override
		/// through this callback.
		/// </summary>
		static void n_OnLevelsLoaded (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnLevelsLoaded ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='onLevelsLoaded' and count(parameter)=0]"
		[Register ("onLevelsLoaded", "()V", "GetOnLevelsLoadedHandler")]
		public virtual unsafe void OnLevelsLoaded ()
		{
			// Parameterless forward to Java's onLevelsLoaded.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onLevelsLoaded.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='onCurrentLevelReselected' and count(parameter)=0]"
		[Register ("onCurrentLevelReselected", "()V", "")]
		public virtual unsafe void OnCurrentLevelReselected ()
		{
			// Its Register attribute names no handler and no n_ callback exists for it. Unlike the
			// other virtual members here, Java therefore has no path into a managed override of
			// this one; only managed callers reach an override.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onCurrentLevelReselected.()V", this, null);
		}

		/// <summary>
		/// Serves only the two-boolean overload of setCalloutVisible; the five-argument overload
		/// has its own cache and handler below, and each Register signature decides which one Java
		/// binds.
		/// </summary>
		static Delegate cb_setCalloutVisible_ZZ;
#pragma warning disable 0169
		static Delegate GetSetCalloutVisible_ZZHandler ()
		{
			if (cb_setCalloutVisible_ZZ == null)
				cb_setCalloutVisible_ZZ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZZ_V) n_SetCalloutVisible_ZZ);
			return cb_setCalloutVisible_ZZ;
		}

		/// <summary>
		/// visible and animated arrive as converted booleans in signature order and go straight to
		/// the two-argument override.
		/// </summary>
		static void n_SetCalloutVisible_ZZ (IntPtr jnienv, IntPtr native__this, bool visible, bool animated)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCalloutVisible (visible, animated);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='setCalloutVisible' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[Register ("setCalloutVisible", "(ZZ)V", "GetSetCalloutVisible_ZZHandler")]
		public virtual unsafe void SetCalloutVisible (bool visible, bool animated)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (visible);
			__args [1] = new JniArgumentValue (animated);
			// The lookup key carries the (ZZ)V signature, so this resolves to the two-boolean Java
			// overload and never to the five-argument one.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setCalloutVisible.(ZZ)V", this, __args);
		}

		static Delegate cb_setCalloutVisible_ZZLjava_lang_String_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetSetCalloutVisible_ZZLjava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_setCalloutVisible_ZZLjava_lang_String_Ljava_lang_String_Z == null)
				cb_setCalloutVisible_ZZLjava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZZLLZ_V) n_SetCalloutVisible_ZZLjava_lang_String_Ljava_lang_String_Z);
			return cb_setCalloutVisible_ZZLjava_lang_String_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Both strings are converted to managed strings before the override runs; the three
		/// booleans pass through as they are.
		/// </summary>
		static void n_SetCalloutVisible_ZZLjava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, bool visible, bool animated, IntPtr native_title, IntPtr native_details, bool directionsButtonEnabled)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
			string? details = JNIEnv.GetString (native_details, JniHandleOwnership.DoNotTransfer);
			__this.SetCalloutVisible (visible, animated, title, details, directionsButtonEnabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='setCalloutVisible' and count(parameter)=5 and parameter[1][@type='boolean'] and parameter[2][@type='boolean'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='boolean']]"
		[Register ("setCalloutVisible", "(ZZLjava/lang/String;Ljava/lang/String;Z)V", "GetSetCalloutVisible_ZZLjava_lang_String_Ljava_lang_String_ZHandler")]
		public virtual unsafe void SetCalloutVisible (bool visible, bool animated, string? title, string? details, bool directionsButtonEnabled)
		{
			// Both Java strings are created before the try so that the finally block can release
			// them after the call, whether it returns or throws.
			IntPtr native_title = JNIEnv.NewString (title);
			IntPtr native_details = JNIEnv.NewString (details);
			try {
				// Slots follow the signature order: visible, animated, title, details,
				// directionsButtonEnabled. Reordering them would place the string references in
				// boolean slots.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (visible);
				__args [1] = new JniArgumentValue (animated);
				__args [2] = new JniArgumentValue (native_title);
				__args [3] = new JniArgumentValue (native_details);
				__args [4] = new JniArgumentValue (directionsButtonEnabled);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCalloutVisible.(ZZLjava/lang/String;Ljava/lang/String;Z)V", this, __args);
			} finally {
				// Each string's local reference is deleted separately; both are needed because
				// both were created above.
				JNIEnv.DeleteLocalRef (native_title);
				JNIEnv.DeleteLocalRef (native_details);
			}
		}

		static Delegate cb_setCurrentZoomLevel_F;
#pragma warning disable 0169
		static Delegate GetSetCurrentZoomLevel_FHandler ()
		{
			if (cb_setCurrentZoomLevel_F == null)
				cb_setCurrentZoomLevel_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetCurrentZoomLevel_F);
			return cb_setCurrentZoomLevel_F;
		}

		/// <summary>
		/// Java's float zoom level arrives unchanged and goes to the managed override.
		/// </summary>
		static void n_SetCurrentZoomLevel_F (IntPtr jnienv, IntPtr native__this, float currentZoomLevel)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetCurrentZoomLevel (currentZoomLevel);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='setCurrentZoomLevel' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setCurrentZoomLevel", "(F)V", "GetSetCurrentZoomLevel_FHandler")]
		public virtual unsafe void SetCurrentZoomLevel (float currentZoomLevel)
		{
			// The zoom value is sent as a Java float; nothing here clamps or checks it.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (currentZoomLevel);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setCurrentZoomLevel.(F)V", this, __args);
		}

		static Delegate cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_;
#pragma warning disable 0169
		static Delegate GetSetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_Handler ()
		{
			if (cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_ == null)
				cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_);
			return cb_setDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_;
		}

		/// <summary>
		/// The options reference belongs to the Java caller, so its wrapper is obtained with
		/// DoNotTransfer; a null reference reaches the override as null.
		/// </summary>
		static void n_SetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_directionsOptions)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var directionsOptions = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsOptions> (native_directionsOptions, JniHandleOwnership.DoNotTransfer);
			__this.SetDirectionsOptions (directionsOptions!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='setDirectionsOptions' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.directions.DirectionsOptions']]"
		[Register ("setDirectionsOptions", "(Lcom/sysanex/meridian/maps/directions/DirectionsOptions;)V", "GetSetDirectionsOptions_Lcom_sysanex_meridian_maps_directions_DirectionsOptions_Handler")]
		public virtual unsafe void SetDirectionsOptions (global::Selnora.Meridian.Maps.Directions.DirectionsOptions directionsOptions)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Passes the options handle, or a null reference for null.
			__args [0] = new JniArgumentValue ((directionsOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) directionsOptions).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setDirectionsOptions.(Lcom/sysanex/meridian/maps/directions/DirectionsOptions;)V", this, __args);
			// Keeps the options wrapper alive until Java has finished with the call, since only
			// its handle was passed.
			GC.KeepAlive (directionsOptions);
		}

		static Delegate cb_setListener_Lcom_sysanex_meridian_maps_MapControls_MapControlsListener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lcom_sysanex_meridian_maps_MapControls_MapControlsListener_Handler ()
		{
			if (cb_setListener_Lcom_sysanex_meridian_maps_MapControls_MapControlsListener_ == null)
				cb_setListener_Lcom_sysanex_meridian_maps_MapControls_MapControlsListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_sysanex_meridian_maps_MapControls_MapControlsListener_);
			return cb_setListener_Lcom_sysanex_meridian_maps_MapControls_MapControlsListener_;
		}

		/// <summary>
		/// Java's setListener on a managed-subclass instance lands here. The listener is resolved
		/// as the interface type, which yields the invoker below when the Java object has no
		/// managed counterpart.
		/// </summary>
		static void n_SetListener_Lcom_sysanex_meridian_maps_MapControls_MapControlsListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls.IMapControlsListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (listener!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.MapControls.MapControlsListener']]"
		[Register ("setListener", "(Lcom/sysanex/meridian/maps/MapControls$MapControlsListener;)V", "GetSetListener_Lcom_sysanex_meridian_maps_MapControls_MapControlsListener_Handler")]
		public virtual unsafe void SetListener (global::Selnora.Meridian.Maps.MapControls.IMapControlsListener listener)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// listener must derive from Java.Lang.Object, as the invoker and implementor below do.
			// The cast on this line throws InvalidCastException for any other
			// IMapControlsListener.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setListener.(Lcom/sysanex/meridian/maps/MapControls$MapControlsListener;)V", this, __args);
			// Holds the listener only until the Java call returns; this wrapper keeps no managed
			// reference to it afterwards.
			GC.KeepAlive (listener);
		}

		static Delegate cb_setLoading_Z;
#pragma warning disable 0169
		static Delegate GetSetLoading_ZHandler ()
		{
			if (cb_setLoading_Z == null)
				cb_setLoading_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLoading_Z);
			return cb_setLoading_Z;
		}

		/// <summary>
		/// Java's setLoading on a managed-subclass instance runs the SetLoading override through
		/// this callback.
		/// </summary>
		static void n_SetLoading_Z (IntPtr jnienv, IntPtr native__this, bool loading)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetLoading (loading);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='setLoading' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setLoading", "(Z)V", "GetSetLoading_ZHandler")]
		public virtual unsafe void SetLoading (bool loading)
		{
			// The loading flag is the only argument, matching the (Z)V signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (loading);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setLoading.(Z)V", this, __args);
		}

		static Delegate cb_setMap_Lcom_sysanex_meridian_maps_MapInfo_Lcom_sysanex_meridian_maps_directions_Route_Lcom_sysanex_meridian_maps_directions_RouteStep_;
#pragma warning disable 0169
		static Delegate GetSetMap_Lcom_sysanex_meridian_maps_MapInfo_Lcom_sysanex_meridian_maps_directions_Route_Lcom_sysanex_meridian_maps_directions_RouteStep_Handler ()
		{
			if (cb_setMap_Lcom_sysanex_meridian_maps_MapInfo_Lcom_sysanex_meridian_maps_directions_Route_Lcom_sysanex_meridian_maps_directions_RouteStep_ == null)
				cb_setMap_Lcom_sysanex_meridian_maps_MapInfo_Lcom_sysanex_meridian_maps_directions_Route_Lcom_sysanex_meridian_maps_directions_RouteStep_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SetMap_Lcom_sysanex_meridian_maps_MapInfo_Lcom_sysanex_meridian_maps_directions_Route_Lcom_sysanex_meridian_maps_directions_RouteStep_);
			return cb_setMap_Lcom_sysanex_meridian_maps_MapInfo_Lcom_sysanex_meridian_maps_directions_Route_Lcom_sysanex_meridian_maps_directions_RouteStep_;
		}

		/// <summary>
		/// Each of the three Java references belongs to the caller and is wrapped with
		/// DoNotTransfer; any of them may arrive as null despite the ! operators.
		/// </summary>
		static void n_SetMap_Lcom_sysanex_meridian_maps_MapInfo_Lcom_sysanex_meridian_maps_directions_Route_Lcom_sysanex_meridian_maps_directions_RouteStep_ (IntPtr jnienv, IntPtr native__this, IntPtr native_map, IntPtr native_route, IntPtr native_step)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var map = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (native_map, JniHandleOwnership.DoNotTransfer);
			var route = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Route> (native_route, JniHandleOwnership.DoNotTransfer);
			var step = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.RouteStep> (native_step, JniHandleOwnership.DoNotTransfer);
			__this.SetMap (map!, route!, step!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='setMap' and count(parameter)=3 and parameter[1][@type='com.sysanex.meridian.maps.MapInfo'] and parameter[2][@type='com.sysanex.meridian.maps.directions.Route'] and parameter[3][@type='com.sysanex.meridian.maps.directions.RouteStep']]"
		[Register ("setMap", "(Lcom/sysanex/meridian/maps/MapInfo;Lcom/sysanex/meridian/maps/directions/Route;Lcom/sysanex/meridian/maps/directions/RouteStep;)V", "GetSetMap_Lcom_sysanex_meridian_maps_MapInfo_Lcom_sysanex_meridian_maps_directions_Route_Lcom_sysanex_meridian_maps_directions_RouteStep_Handler")]
		public virtual unsafe void SetMap (global::Selnora.Meridian.Maps.MapInfo map, global::Selnora.Meridian.Maps.Directions.Route route, global::Selnora.Meridian.Maps.Directions.RouteStep step)
		{
			// Three slots in signature order: map, route, step. Each null argument becomes a null
			// reference rather than an error.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((map == null) ? IntPtr.Zero : ((global::Java.Lang.Object) map).Handle);
			__args [1] = new JniArgumentValue ((route == null) ? IntPtr.Zero : ((global::Java.Lang.Object) route).Handle);
			__args [2] = new JniArgumentValue ((step == null) ? IntPtr.Zero : ((global::Java.Lang.Object) step).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setMap.(Lcom/sysanex/meridian/maps/MapInfo;Lcom/sysanex/meridian/maps/directions/Route;Lcom/sysanex/meridian/maps/directions/RouteStep;)V", this, __args);
			// All three wrappers stay alive until the Java call returns, because only their raw
			// handles were passed.
			GC.KeepAlive (map);
			GC.KeepAlive (route);
			GC.KeepAlive (step);
		}

		static Delegate cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_;
#pragma warning disable 0169
		static Delegate GetSetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_Handler ()
		{
			if (cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_ == null)
				cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_);
			return cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_;
		}

		/// <summary>
		/// Serves only the one-argument setMapOptions overload; the overload that also takes a list
		/// has its own cache and handler below.
		/// </summary>
		static void n_SetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapOptions)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var mapOptions = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapOptions> (native_mapOptions, JniHandleOwnership.DoNotTransfer);
			// A null Java options reference reaches the override as null; the ! operator does not
			// check it.
			__this.SetMapOptions (mapOptions!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='setMapOptions' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.MapOptions']]"
		[Register ("setMapOptions", "(Lcom/sysanex/meridian/maps/MapOptions;)V", "GetSetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_Handler")]
		public virtual unsafe void SetMapOptions (global::Selnora.Meridian.Maps.MapOptions mapOptions)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((mapOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapOptions).Handle);
			// The key's signature picks the one-argument Java overload.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setMapOptions.(Lcom/sysanex/meridian/maps/MapOptions;)V", this, __args);
			GC.KeepAlive (mapOptions);
		}

		static Delegate cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_Handler ()
		{
			if (cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_ == null)
				cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_);
			return cb_setMapOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_;
		}

		/// <summary>
		/// Java's two-argument setMapOptions on a managed-subclass instance arrives here.
		/// </summary>
		static void n_SetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapOptions, IntPtr native_maps)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var mapOptions = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapOptions> (native_mapOptions, JniHandleOwnership.DoNotTransfer);
			// Obtains a managed IList of MapInfo for the Java list handle without taking ownership
			// of the caller's reference.
			var maps = global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.MapInfo>.FromJniHandle (native_maps, JniHandleOwnership.DoNotTransfer);
			__this.SetMapOptions (mapOptions!, maps!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='setMapOptions' and count(parameter)=2 and parameter[1][@type='com.sysanex.meridian.maps.MapOptions'] and parameter[2][@type='java.util.List&lt;com.sysanex.meridian.maps.MapInfo&gt;']]"
		[Register ("setMapOptions", "(Lcom/sysanex/meridian/maps/MapOptions;Ljava/util/List;)V", "GetSetMapOptions_Lcom_sysanex_meridian_maps_MapOptions_Ljava_util_List_Handler")]
		public virtual unsafe void SetMapOptions (global::Selnora.Meridian.Maps.MapOptions mapOptions, global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.MapInfo> maps)
		{
			// Produces a Java list local reference for the managed list before the try, so the
			// finally block can always release it.
			IntPtr native_maps = global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.MapInfo>.ToLocalJniHandle (maps);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((mapOptions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapOptions).Handle);
				__args [1] = new JniArgumentValue (native_maps);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMapOptions.(Lcom/sysanex/meridian/maps/MapOptions;Ljava/util/List;)V", this, __args);
			} finally {
				// Deleting the list reference and keeping both arguments alive happen in finally,
				// so they also run when the Java method throws.
				JNIEnv.DeleteLocalRef (native_maps);
				GC.KeepAlive (mapOptions);
				GC.KeepAlive (maps);
			}
		}

		static Delegate cb_showBannerMessage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetShowBannerMessage_Ljava_lang_String_Handler ()
		{
			if (cb_showBannerMessage_Ljava_lang_String_ == null)
				cb_showBannerMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowBannerMessage_Ljava_lang_String_);
			return cb_showBannerMessage_Ljava_lang_String_;
		}

		/// <summary>
		/// Java's showBannerMessage on a managed-subclass instance runs the ShowBannerMessage
		/// override.
		/// </summary>
		static void n_ShowBannerMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Java message becomes a managed string, or null for a null reference, before the
			// override runs.
			string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			__this.ShowBannerMessage (message);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='showBannerMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("showBannerMessage", "(Ljava/lang/String;)V", "GetShowBannerMessage_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowBannerMessage (string? message)
		{
			// Same local-reference discipline as HideBannerMessage: create before try, delete in
			// finally.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showBannerMessage.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		static Delegate cb_showDebugCallout;
#pragma warning disable 0169
		static Delegate GetShowDebugCalloutHandler ()
		{
			if (cb_showDebugCallout == null)
				cb_showDebugCallout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowDebugCallout);
			return cb_showDebugCallout;
		}

		/// <summary>
		/// Java's showDebugCallout on a managed-subclass instance reaches the managed override
		/// here.
		/// </summary>
		static void n_ShowDebugCallout (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowDebugCallout ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='showDebugCallout' and count(parameter)=0]"
		[Register ("showDebugCallout", "()V", "GetShowDebugCalloutHandler")]
		public virtual unsafe void ShowDebugCallout ()
		{
			// Parameterless forward to Java's showDebugCallout.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("showDebugCallout.()V", this, null);
		}

		static Delegate cb_showLoader_Z;
#pragma warning disable 0169
		static Delegate GetShowLoader_ZHandler ()
		{
			if (cb_showLoader_Z == null)
				cb_showLoader_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_ShowLoader_Z);
			return cb_showLoader_Z;
		}

		/// <summary>
		/// The show flag arrives converted from a JNI boolean and is passed unchanged to the
		/// override.
		/// </summary>
		static void n_ShowLoader_Z (IntPtr jnienv, IntPtr native__this, bool show)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowLoader (show);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='showLoader' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("showLoader", "(Z)V", "GetShowLoader_ZHandler")]
		public virtual unsafe void ShowLoader (bool show)
		{
			// One boolean slot, matching the (Z)V signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (show);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("showLoader.(Z)V", this, __args);
		}

		static Delegate cb_updateCurrentStepDistance_D;
#pragma warning disable 0169
		static Delegate GetUpdateCurrentStepDistance_DHandler ()
		{
			if (cb_updateCurrentStepDistance_D == null)
				cb_updateCurrentStepDistance_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_UpdateCurrentStepDistance_D);
			return cb_updateCurrentStepDistance_D;
		}

		/// <summary>
		/// The distance arrives as a Java double and is passed unchanged to the override.
		/// </summary>
		static void n_UpdateCurrentStepDistance_D (IntPtr jnienv, IntPtr native__this, double distanceToStepTransition)
		{
			global::Selnora.Meridian.Maps.MapControls __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateCurrentStepDistance (distanceToStepTransition);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls']/method[@name='updateCurrentStepDistance' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("updateCurrentStepDistance", "(D)V", "GetUpdateCurrentStepDistance_DHandler")]
		public virtual unsafe void UpdateCurrentStepDistance (double distanceToStepTransition)
		{
			// Sent as a Java double; this wrapper applies no unit conversion and no range check.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (distanceToStepTransition);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateCurrentStepDistance.(D)V", this, __args);
		}

		/// <summary>
		/// Builds an implementor whose sender is this control, so every event it raises reports
		/// this control as the sender.
		/// </summary>
		global::Selnora.Meridian.Maps.MapControls.IMapControlsListenerImplementor __CreateIMapControlsListenerImplementor ()
		{
			return new global::Selnora.Meridian.Maps.MapControls.IMapControlsListenerImplementor (this);
		}

		/// <summary>
		/// Wraps a Java object that implements the listener but has no managed class of its own.
		/// The interface's Register attribute names this type, so resolving such an object as
		/// IMapControlsListener produces one of these.
		/// </summary>
		[global::Android.Runtime.Register ("com/sysanex/meridian/maps/MapControls$MapControlsListener", DoNotGenerateAcw=true)]
		internal class IMapControlsListenerInvoker : global::Java.Lang.Object, global::Selnora.Meridian.Maps.MapControls.IMapControlsListener {

			/// <summary>
			/// Keyed by the listener interface's Java name, so java_class_ref below is the
			/// interface class, not the concrete class of the wrapped object.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/MapControls$MapControlsListener", typeof (IMapControlsListenerInvoker));

			/// <summary>
			/// Used only by Validate to test that an incoming object implements the interface.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Global reference to the concrete class of the wrapped object, set in the constructor
			/// and used for every GetMethodID below. Inside this nested type it shadows the outer
			/// class's static class_ref.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Resolves a handle to the managed listener, reusing an existing peer when one is
			/// registered; transfer decides who owns the passed reference.
			/// </summary>
			public static global::Selnora.Meridian.Maps.MapControls.IMapControlsListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls.IMapControlsListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the constructor's base-call arguments, so an object that does not
			/// implement the interface is rejected before the base wrapper takes the handle.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// The exception message names the object's actual Java class and the expected
				// interface, for example to show which listener type was passed by mistake.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.sysanex.meridian.maps.MapControls.MapControlsListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference and zeroes the field, so a second Dispose skips
			/// the delete; the base call then releases the object handle itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the concrete class rather than the interface, matching the class the method
			/// IDs below are resolved against.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Validate runs first, so this body only runs for objects that implement the listener
			/// interface.
			/// </summary>
			public IMapControlsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass gives only a local reference, valid for the current JNI frame. It
				// is promoted to a global reference because class_ref outlives this call, and the
				// local reference is deleted at once.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Used when a managed class implementing the interface is exposed to Java: the
			/// interface's Register attribute points the runtime at these handler getters in the
			/// invoker.
			/// </summary>
			static Delegate? cb_onAccessibilityButtonClick;
#pragma warning disable 0169
			static Delegate GetOnAccessibilityButtonClickHandler ()
			{
				if (cb_onAccessibilityButtonClick == null)
					cb_onAccessibilityButtonClick = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnAccessibilityButtonClick);
				return cb_onAccessibilityButtonClick;
			}

			/// <summary>
			/// Resolves the Java this-reference to the managed implementation and calls its
			/// OnAccessibilityButtonClick; no reference ownership changes hands.
			/// </summary>
			static void n_OnAccessibilityButtonClick (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapControls.IMapControlsListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls.IMapControlsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnAccessibilityButtonClick ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache of the Java method ID; zero means not yet looked up. It is
			/// resolved on first call against the concrete class, which supports the interface
			/// method because Validate passed.
			/// </summary>
			IntPtr id_onAccessibilityButtonClick;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls.MapControlsListener']/method[@name='onAccessibilityButtonClick' and count(parameter)=0]"
			[Register ("onAccessibilityButtonClick", "()V", "GetOnAccessibilityButtonClickHandler")]
			public void OnAccessibilityButtonClick ()
			{
				// The lookup happens only on the first call on this instance; later calls reuse
				// the cached ID.
				if (id_onAccessibilityButtonClick == IntPtr.Zero)
					id_onAccessibilityButtonClick = JNIEnv.GetMethodID (class_ref, "onAccessibilityButtonClick", "()V");
				// A virtual Java call on the wrapped object, so the Java implementation's own
				// override runs.
				JNIEnv.CallVoidMethod (Handle, id_onAccessibilityButtonClick);
			}

			static Delegate? cb_onCalloutClick;
#pragma warning disable 0169
			static Delegate GetOnCalloutClickHandler ()
			{
				if (cb_onCalloutClick == null)
					cb_onCalloutClick = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCalloutClick);
				return cb_onCalloutClick;
			}

			/// <summary>
			/// Forwards a Java onCalloutClick to the managed implementation's OnCalloutClick.
			/// </summary>
			static void n_OnCalloutClick (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapControls.IMapControlsListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls.IMapControlsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnCalloutClick ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Zero until the first OnCalloutClick on this instance resolves the method ID.
			/// </summary>
			IntPtr id_onCalloutClick;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls.MapControlsListener']/method[@name='onCalloutClick' and count(parameter)=0]"
			[Register ("onCalloutClick", "()V", "GetOnCalloutClickHandler")]
			public void OnCalloutClick ()
			{
				if (id_onCalloutClick == IntPtr.Zero)
					id_onCalloutClick = JNIEnv.GetMethodID (class_ref, "onCalloutClick", "()V");
				// No arguments, so the call passes only the object handle and the method ID.
				JNIEnv.CallVoidMethod (Handle, id_onCalloutClick);
			}

			static Delegate? cb_onDirectionsButtonClick;
#pragma warning disable 0169
			static Delegate GetOnDirectionsButtonClickHandler ()
			{
				if (cb_onDirectionsButtonClick == null)
					cb_onDirectionsButtonClick = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDirectionsButtonClick);
				return cb_onDirectionsButtonClick;
			}

			/// <summary>
			/// Forwards a Java onDirectionsButtonClick to the managed implementation.
			/// </summary>
			static void n_OnDirectionsButtonClick (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapControls.IMapControlsListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls.IMapControlsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnDirectionsButtonClick ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Lazily resolved method ID for onDirectionsButtonClick, cached per wrapped object.
			/// </summary>
			IntPtr id_onDirectionsButtonClick;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls.MapControlsListener']/method[@name='onDirectionsButtonClick' and count(parameter)=0]"
			[Register ("onDirectionsButtonClick", "()V", "GetOnDirectionsButtonClickHandler")]
			public void OnDirectionsButtonClick ()
			{
				if (id_onDirectionsButtonClick == IntPtr.Zero)
					id_onDirectionsButtonClick = JNIEnv.GetMethodID (class_ref, "onDirectionsButtonClick", "()V");
				// Calls onDirectionsButtonClick on the wrapped Java listener.
				JNIEnv.CallVoidMethod (Handle, id_onDirectionsButtonClick);
			}

			static Delegate? cb_onEndButtonClick;
#pragma warning disable 0169
			static Delegate GetOnEndButtonClickHandler ()
			{
				if (cb_onEndButtonClick == null)
					cb_onEndButtonClick = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnEndButtonClick);
				return cb_onEndButtonClick;
			}

			/// <summary>
			/// Forwards a Java onEndButtonClick to the managed implementation.
			/// </summary>
			static void n_OnEndButtonClick (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapControls.IMapControlsListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls.IMapControlsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnEndButtonClick ();
			}
#pragma warning restore 0169

			IntPtr id_onEndButtonClick;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls.MapControlsListener']/method[@name='onEndButtonClick' and count(parameter)=0]"
			[Register ("onEndButtonClick", "()V", "GetOnEndButtonClickHandler")]
			public void OnEndButtonClick ()
			{
				// Resolves the method ID once per instance, then reuses it on every later call.
				if (id_onEndButtonClick == IntPtr.Zero)
					id_onEndButtonClick = JNIEnv.GetMethodID (class_ref, "onEndButtonClick", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onEndButtonClick);
			}

			static Delegate? cb_onLocationButtonClick;
#pragma warning disable 0169
			static Delegate GetOnLocationButtonClickHandler ()
			{
				if (cb_onLocationButtonClick == null)
					cb_onLocationButtonClick = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnLocationButtonClick);
				return cb_onLocationButtonClick;
			}

			/// <summary>
			/// Forwards a Java onLocationButtonClick to the managed implementation.
			/// </summary>
			static void n_OnLocationButtonClick (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapControls.IMapControlsListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls.IMapControlsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnLocationButtonClick ();
			}
#pragma warning restore 0169

			IntPtr id_onLocationButtonClick;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls.MapControlsListener']/method[@name='onLocationButtonClick' and count(parameter)=0]"
			[Register ("onLocationButtonClick", "()V", "GetOnLocationButtonClickHandler")]
			public void OnLocationButtonClick ()
			{
				// Same first-call lookup against the concrete class as the other invoker methods.
				if (id_onLocationButtonClick == IntPtr.Zero)
					id_onLocationButtonClick = JNIEnv.GetMethodID (class_ref, "onLocationButtonClick", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onLocationButtonClick);
			}

			static Delegate? cb_onMapChange_Lcom_sysanex_meridian_maps_MapInfo_;
#pragma warning disable 0169
			static Delegate GetOnMapChange_Lcom_sysanex_meridian_maps_MapInfo_Handler ()
			{
				if (cb_onMapChange_Lcom_sysanex_meridian_maps_MapInfo_ == null)
					cb_onMapChange_Lcom_sysanex_meridian_maps_MapInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnMapChange_Lcom_sysanex_meridian_maps_MapInfo_);
				return cb_onMapChange_Lcom_sysanex_meridian_maps_MapInfo_;
			}

			/// <summary>
			/// The MapInfo reference stays owned by the Java caller; a null reference reaches the
			/// implementation as null despite the ! operator.
			/// </summary>
			static void n_OnMapChange_Lcom_sysanex_meridian_maps_MapInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Selnora.Meridian.Maps.MapControls.IMapControlsListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls.IMapControlsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnMapChange (p0!);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache for onMapChange; its name carries the argument type because the
			/// lookup uses that signature.
			/// </summary>
			IntPtr id_onMapChange_Lcom_sysanex_meridian_maps_MapInfo_;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls.MapControlsListener']/method[@name='onMapChange' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.MapInfo']]"
			[Register ("onMapChange", "(Lcom/sysanex/meridian/maps/MapInfo;)V", "GetOnMapChange_Lcom_sysanex_meridian_maps_MapInfo_Handler")]
			public unsafe void OnMapChange (global::Selnora.Meridian.Maps.MapInfo p0)
			{
				if (id_onMapChange_Lcom_sysanex_meridian_maps_MapInfo_ == IntPtr.Zero)
					id_onMapChange_Lcom_sysanex_meridian_maps_MapInfo_ = JNIEnv.GetMethodID (class_ref, "onMapChange", "(Lcom/sysanex/meridian/maps/MapInfo;)V");
				// A one-slot JValue array carries the MapInfo handle, or a null reference when p0
				// is null.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Invokes onMapChange on the wrapped Java listener with that single argument.
				JNIEnv.CallVoidMethod  (Handle, id_onMapChange_Lcom_sysanex_meridian_maps_MapInfo_, __args);
			}

			static Delegate? cb_onOverviewMapButtonClick;
#pragma warning disable 0169
			static Delegate GetOnOverviewMapButtonClickHandler ()
			{
				if (cb_onOverviewMapButtonClick == null)
					cb_onOverviewMapButtonClick = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnOverviewMapButtonClick);
				return cb_onOverviewMapButtonClick;
			}

			/// <summary>
			/// Forwards a Java onOverviewMapButtonClick to the managed implementation.
			/// </summary>
			static void n_OnOverviewMapButtonClick (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapControls.IMapControlsListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls.IMapControlsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnOverviewMapButtonClick ();
			}
#pragma warning restore 0169

			IntPtr id_onOverviewMapButtonClick;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls.MapControlsListener']/method[@name='onOverviewMapButtonClick' and count(parameter)=0]"
			[Register ("onOverviewMapButtonClick", "()V", "GetOnOverviewMapButtonClickHandler")]
			public void OnOverviewMapButtonClick ()
			{
				// First call on this instance resolves the ID; it stays cached until the wrapper
				// is discarded.
				if (id_onOverviewMapButtonClick == IntPtr.Zero)
					id_onOverviewMapButtonClick = JNIEnv.GetMethodID (class_ref, "onOverviewMapButtonClick", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onOverviewMapButtonClick);
			}

			static Delegate? cb_onRouteOverviewButtonClick;
#pragma warning disable 0169
			static Delegate GetOnRouteOverviewButtonClickHandler ()
			{
				if (cb_onRouteOverviewButtonClick == null)
					cb_onRouteOverviewButtonClick = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRouteOverviewButtonClick);
				return cb_onRouteOverviewButtonClick;
			}

			/// <summary>
			/// Forwards a Java onRouteOverviewButtonClick to the managed implementation.
			/// </summary>
			static void n_OnRouteOverviewButtonClick (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapControls.IMapControlsListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls.IMapControlsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnRouteOverviewButtonClick ();
			}
#pragma warning restore 0169

			IntPtr id_onRouteOverviewButtonClick;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls.MapControlsListener']/method[@name='onRouteOverviewButtonClick' and count(parameter)=0]"
			[Register ("onRouteOverviewButtonClick", "()V", "GetOnRouteOverviewButtonClickHandler")]
			public void OnRouteOverviewButtonClick ()
			{
				// Lazy per-instance method ID lookup, as for the other button callbacks.
				if (id_onRouteOverviewButtonClick == IntPtr.Zero)
					id_onRouteOverviewButtonClick = JNIEnv.GetMethodID (class_ref, "onRouteOverviewButtonClick", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onRouteOverviewButtonClick);
			}

			static Delegate? cb_onRouteResumeButtonClick;
#pragma warning disable 0169
			static Delegate GetOnRouteResumeButtonClickHandler ()
			{
				if (cb_onRouteResumeButtonClick == null)
					cb_onRouteResumeButtonClick = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRouteResumeButtonClick);
				return cb_onRouteResumeButtonClick;
			}

			/// <summary>
			/// Forwards a Java onRouteResumeButtonClick to the managed implementation.
			/// </summary>
			static void n_OnRouteResumeButtonClick (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Maps.MapControls.IMapControlsListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls.IMapControlsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnRouteResumeButtonClick ();
			}
#pragma warning restore 0169

			IntPtr id_onRouteResumeButtonClick;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls.MapControlsListener']/method[@name='onRouteResumeButtonClick' and count(parameter)=0]"
			[Register ("onRouteResumeButtonClick", "()V", "GetOnRouteResumeButtonClickHandler")]
			public void OnRouteResumeButtonClick ()
			{
				// Resolves onRouteResumeButtonClick once, then calls it on the wrapped object.
				if (id_onRouteResumeButtonClick == IntPtr.Zero)
					id_onRouteResumeButtonClick = JNIEnv.GetMethodID (class_ref, "onRouteResumeButtonClick", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onRouteResumeButtonClick);
			}

			static Delegate? cb_onRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_;
#pragma warning disable 0169
			static Delegate GetOnRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_Handler ()
			{
				if (cb_onRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_ == null)
					cb_onRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_);
				return cb_onRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_;
			}

			/// <summary>
			/// Wraps the RouteStep reference with DoNotTransfer before calling the managed
			/// implementation; a null step arrives as null.
			/// </summary>
			static void n_OnRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Selnora.Meridian.Maps.MapControls.IMapControlsListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapControls.IMapControlsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var p0 = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.RouteStep> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnRouteStepChange (p0!);
			}
#pragma warning restore 0169

			IntPtr id_onRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_;
			// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='MapControls.MapControlsListener']/method[@name='onRouteStepChange' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.directions.RouteStep']]"
			[Register ("onRouteStepChange", "(Lcom/sysanex/meridian/maps/directions/RouteStep;)V", "GetOnRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_Handler")]
			public unsafe void OnRouteStepChange (global::Selnora.Meridian.Maps.Directions.RouteStep p0)
			{
				if (id_onRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_ == IntPtr.Zero)
					id_onRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_ = JNIEnv.GetMethodID (class_ref, "onRouteStepChange", "(Lcom/sysanex/meridian/maps/directions/RouteStep;)V");
				// The step handle, or a null reference for null, is the only argument, in a JValue
				// slot.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_onRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_, __args);
			}

		}

		/// <summary>
		/// Managed side of a Java listener object: when Java calls a listener method on that
		/// object, the matching method of this class runs and raises the attached .NET handler.
		/// </summary>
		[Register ("mono/com/sysanex/meridian/maps/MapControls_MapControlsListenerImplementor")]
		internal sealed class IMapControlsListenerImplementor : global::Java.Lang.Object, global::Selnora.Meridian.Maps.MapControls.IMapControlsListener {

			/// <summary>
			/// The object reported as the sender of every event this implementor raises; it is set
			/// once, at construction.
			/// </summary>
			object sender;

			/// <summary>
			/// The base call creates the Java peer by class name with its no-argument constructor
			/// before this body runs. FinishCreateInstance then runs that constructor, and sender
			/// is set last, so a callback during Java construction would see a null sender.
			/// </summary>
			public IMapControlsListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/sysanex/meridian/maps/MapControls_MapControlsListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

	#pragma warning disable 0649
			/// <summary>
			/// One public delegate field per listener method, ten in all; null means nobody is
			/// subscribed, and callers combine or remove handlers on these fields directly.
			/// </summary>
			public global::System.EventHandler? OnAccessibilityButtonClickHandler;
			public global::System.EventHandler? OnCalloutClickHandler;
			public global::System.EventHandler? OnDirectionsButtonClickHandler;
			public global::System.EventHandler? OnEndButtonClickHandler;
			public global::System.EventHandler? OnLocationButtonClickHandler;
			public global::System.EventHandler<global::Selnora.Meridian.Maps.MapControls.MapChangeEventArgs>? OnMapChangeHandler;
			public global::System.EventHandler? OnOverviewMapButtonClickHandler;
			public global::System.EventHandler? OnRouteOverviewButtonClickHandler;
			public global::System.EventHandler? OnRouteResumeButtonClickHandler;
			public global::System.EventHandler<global::Selnora.Meridian.Maps.MapControls.RouteStepChangeEventArgs>? OnRouteStepChangeHandler;
	#pragma warning restore 0649

			/// <summary>
			/// Copying the field to a local before the null test means a handler removed between
			/// the test and the call cannot cause a NullReferenceException.
			/// </summary>
			public void OnAccessibilityButtonClick ()
			{
				var __h = OnAccessibilityButtonClickHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnCalloutClick ()
			{
				var __h = OnCalloutClickHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnDirectionsButtonClick ()
			{
				var __h = OnDirectionsButtonClickHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnEndButtonClick ()
			{
				var __h = OnEndButtonClickHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnLocationButtonClick ()
			{
				var __h = OnLocationButtonClickHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			/// <summary>
			/// Unlike the click callbacks, this one carries data: the MapInfo is wrapped in a
			/// MapChangeEventArgs so handlers can read it as P0.
			/// </summary>
			public void OnMapChange (global::Selnora.Meridian.Maps.MapInfo p0)
			{
				var __h = OnMapChangeHandler;
				if (__h != null)
					__h (sender, new global::Selnora.Meridian.Maps.MapControls.MapChangeEventArgs (p0));
			}

			public void OnOverviewMapButtonClick ()
			{
				var __h = OnOverviewMapButtonClickHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnRouteOverviewButtonClick ()
			{
				var __h = OnRouteOverviewButtonClickHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			public void OnRouteResumeButtonClick ()
			{
				var __h = OnRouteResumeButtonClickHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			/// <summary>
			/// The RouteStep, which may be null, is passed to handlers inside a
			/// RouteStepChangeEventArgs.
			/// </summary>
			public void OnRouteStepChange (global::Selnora.Meridian.Maps.Directions.RouteStep p0)
			{
				var __h = OnRouteStepChangeHandler;
				if (__h != null)
					__h (sender, new global::Selnora.Meridian.Maps.MapControls.RouteStepChangeEventArgs (p0));
			}

			/// <summary>
			/// Returns true only when all ten handler fields are null. For example, with only
			/// OnRouteStepChangeHandler attached it returns false, so a caller can tell whether any
			/// subscription remains.
			/// </summary>
			internal static bool __IsEmpty (global::Selnora.Meridian.Maps.MapControls.IMapControlsListenerImplementor value)
			{
				return value.OnAccessibilityButtonClickHandler == null && value.OnCalloutClickHandler == null && value.OnDirectionsButtonClickHandler == null && value.OnEndButtonClickHandler == null && value.OnLocationButtonClickHandler == null && value.OnMapChangeHandler == null && value.OnOverviewMapButtonClickHandler == null && value.OnRouteOverviewButtonClickHandler == null && value.OnRouteResumeButtonClickHandler == null && value.OnRouteStepChangeHandler == null;
			}
		}

		/// <summary>
		/// Immutable carrier for the map passed to onMapChange; the constructor does not check for
		/// null, so P0 may be null.
		/// </summary>
		public class MapChangeEventArgs : global::System.EventArgs {

			public MapChangeEventArgs (global::Selnora.Meridian.Maps.MapInfo p0)
			{
				this.p0 = p0;
			}

			/// <summary>
			/// Read-only access to the map that was supplied at construction.
			/// </summary>
			public global::Selnora.Meridian.Maps.MapInfo P0 {
				get { return p0; }
			}

			global::Selnora.Meridian.Maps.MapInfo p0;
		}

		/// <summary>
		/// Immutable carrier for the step passed to onRouteStepChange; like MapChangeEventArgs it
		/// accepts null.
		/// </summary>
		public class RouteStepChangeEventArgs : global::System.EventArgs {

			public RouteStepChangeEventArgs (global::Selnora.Meridian.Maps.Directions.RouteStep p0)
			{
				this.p0 = p0;
			}

			/// <summary>
			/// Read-only access to the route step that was supplied at construction.
			/// </summary>
			public global::Selnora.Meridian.Maps.Directions.RouteStep P0 {
				get { return p0; }
			}

			global::Selnora.Meridian.Maps.Directions.RouteStep p0;
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.maps']/interface[@name='MapControls.MapControlsListener']"
		[Register ("com/sysanex/meridian/maps/MapControls$MapControlsListener", "", "Selnora.Meridian.Maps.MapControls/IMapControlsListenerInvoker")]
		public interface IMapControlsListener : IJavaObject, IJavaPeerable {
			/// <summary>
			/// The third Register value names a handler getter and the invoker type that holds it.
			/// When a managed class implementing this interface is exposed to Java, the runtime
			/// builds that method's native callback from the invoker's static members.
			/// </summary>
			[Register ("onAccessibilityButtonClick", "()V", "GetOnAccessibilityButtonClickHandler:Selnora.Meridian.Maps.MapControls/IMapControlsListenerInvoker, Selnora.Meridian")]
			void OnAccessibilityButtonClick ();

			[Register ("onCalloutClick", "()V", "GetOnCalloutClickHandler:Selnora.Meridian.Maps.MapControls/IMapControlsListenerInvoker, Selnora.Meridian")]
			void OnCalloutClick ();

			[Register ("onDirectionsButtonClick", "()V", "GetOnDirectionsButtonClickHandler:Selnora.Meridian.Maps.MapControls/IMapControlsListenerInvoker, Selnora.Meridian")]
			void OnDirectionsButtonClick ();

			[Register ("onEndButtonClick", "()V", "GetOnEndButtonClickHandler:Selnora.Meridian.Maps.MapControls/IMapControlsListenerInvoker, Selnora.Meridian")]
			void OnEndButtonClick ();

			[Register ("onLocationButtonClick", "()V", "GetOnLocationButtonClickHandler:Selnora.Meridian.Maps.MapControls/IMapControlsListenerInvoker, Selnora.Meridian")]
			void OnLocationButtonClick ();

			/// <summary>
			/// Implemented by the invoker, which forwards to the Java object, and by the
			/// implementor, which raises OnMapChangeHandler; both pass null through unchanged.
			/// </summary>
			[Register ("onMapChange", "(Lcom/sysanex/meridian/maps/MapInfo;)V", "GetOnMapChange_Lcom_sysanex_meridian_maps_MapInfo_Handler:Selnora.Meridian.Maps.MapControls/IMapControlsListenerInvoker, Selnora.Meridian")]
			void OnMapChange (global::Selnora.Meridian.Maps.MapInfo p0);

			[Register ("onOverviewMapButtonClick", "()V", "GetOnOverviewMapButtonClickHandler:Selnora.Meridian.Maps.MapControls/IMapControlsListenerInvoker, Selnora.Meridian")]
			void OnOverviewMapButtonClick ();

			[Register ("onRouteOverviewButtonClick", "()V", "GetOnRouteOverviewButtonClickHandler:Selnora.Meridian.Maps.MapControls/IMapControlsListenerInvoker, Selnora.Meridian")]
			void OnRouteOverviewButtonClick ();

			[Register ("onRouteResumeButtonClick", "()V", "GetOnRouteResumeButtonClickHandler:Selnora.Meridian.Maps.MapControls/IMapControlsListenerInvoker, Selnora.Meridian")]
			void OnRouteResumeButtonClick ();

			/// <summary>
			/// Same two implementations as the other members: the invoker calls the Java method,
			/// and the implementor raises OnRouteStepChangeHandler with a RouteStepChangeEventArgs
			/// holding the step.
			/// </summary>
			[Register ("onRouteStepChange", "(Lcom/sysanex/meridian/maps/directions/RouteStep;)V", "GetOnRouteStepChange_Lcom_sysanex_meridian_maps_directions_RouteStep_Handler:Selnora.Meridian.Maps.MapControls/IMapControlsListenerInvoker, Selnora.Meridian")]
			void OnRouteStepChange (global::Selnora.Meridian.Maps.Directions.RouteStep p0);
		}
	}
}
