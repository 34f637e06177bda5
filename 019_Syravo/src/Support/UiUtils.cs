/*
 * Exposes the Java class syravo/support/UiUtils and its nested enum ScreenSize to managed code
 * over JNI, covering keyboard show and dismiss, color and tint lookup, view visibility and HTML
 * entity decoding. Every wrapper follows the same steps: it packs its arguments into a
 * stack-allocated JniArgumentValue array and calls the Java member through the shared _members
 * table by a name-and-signature key. It then keeps its managed object arguments reachable until
 * the call returns. The Internal* virtual methods work the same way on an instance, and each is
 * paired with a lazily built delegate and an n_ callback so that Java calls on a managed subclass
 * reach its overrides. Null managed objects are sent to Java as a zero handle, which is a Java
 * null.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support
{

	// Métadonnées.xml XPath class reference: path="/api/package[@name='syravo.support']/class[@name='UiUtils']"
	[global::Android.Runtime.Register("syravo/support/UiUtils", DoNotGenerateAcw=true)]
	public class UiUtils : global::Java.Lang.Object
	{
		/// <summary>
		/// Per-class lookup table for the Java type. Each wrapper below finds its JNI method or
		/// field by a string key of the form name.(argument types)return type. For example,
		/// "resolveColor.(ILandroid/content/Context;)I" names a method taking an int and a Context
		/// and returning an int.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/support/UiUtils", typeof (UiUtils));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same _members table as the instance
		/// overrides below.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the runtime this class's member table, so the base Java.Lang.Object machinery
		/// resolves members against syravo/support/UiUtils.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime the Java class and managed type tied
		/// to this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer states whether the wrapper
		/// takes over the incoming JNI reference or leaves it with the caller.
		/// </summary>
		protected UiUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("decodeHtmlEntities", "(Ljava/lang/String;)Ljava/lang/CharSequence;", "")]
		public static unsafe global::Java.Lang.ICharSequence DecodeHtmlEntitiesFormatted (string html)
		{
			// Creates a JNI local reference for the Java string. The finally block deletes it
			// whether the call returns or throws, so repeated calls do not pile up local
			// references.
			IntPtr native_html = JNIEnv.NewString (html);
			try {
				// One slot per Java parameter. Because the slots live on the stack, nothing needs
				// freeing afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_html);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("decodeHtmlEntities.(Ljava/lang/String;)Ljava/lang/CharSequence;", __args);
				// TransferLocalRef gives the wrapper ownership of the returned local reference, so
				// the wrapper is the one that releases it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_html);
			}
		}

		/// <summary>
		/// Plain-string form of the call above. ToString flattens the CharSequence to its text, and
		/// the null-conditional turns a null Java result into a null string instead of an
		/// exception.
		/// </summary>
		public static string DecodeHtmlEntities (string html)
		{
			return DecodeHtmlEntitiesFormatted (html)?.ToString ();
		}

		[Register ("dismissKeyboard", "(Landroid/app/Activity;)V", "")]
		public static unsafe void DismissKeyboard (global::Android.App.Activity activity)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null activity goes across as a zero handle.
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			_members.StaticMethods.InvokeVoidMethod ("dismissKeyboard.(Landroid/app/Activity;)V", __args);
			// Keeps the managed wrapper reachable until the Java call has returned, so a
			// collection cannot release its handle while Java still uses it.
			global::System.GC.KeepAlive (activity);
		}

		/// <summary>
		/// Same steps as the Activity overload, but mapped to its own Java signature. The compiler
		/// picks the overload from the argument's static type, so a bare null argument is ambiguous
		/// and needs a cast.
		/// </summary>
		[Register ("dismissKeyboard", "(Landroid/view/View;)V", "")]
		public static unsafe void DismissKeyboard (global::Android.Views.View view)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			_members.StaticMethods.InvokeVoidMethod ("dismissKeyboard.(Landroid/view/View;)V", __args);
			global::System.GC.KeepAlive (view);
		}

		/// <summary>
		/// Cached callback delegate; it is built on first request and then reused.
		/// </summary>
		static Delegate cb_internalDismissKeyboard_Landroid_app_Activity_;
		/// <summary>
		/// Named in the Register attribute on InternalDismissKeyboard(Activity). The runtime asks
		/// for this delegate when it binds the Java method for a managed subclass, which is how
		/// Java-side calls reach a managed override.
		/// </summary>
		static Delegate GetInternalDismissKeyboard_Landroid_app_Activity_Handler ()
		{
			// CreateDelegate wraps the n_ method in the runtime's handling for calls that enter
			// managed code from Java.
			if (cb_internalDismissKeyboard_Landroid_app_Activity_ == null)
				cb_internalDismissKeyboard_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_InternalDismissKeyboard_Landroid_app_Activity_));
			return cb_internalDismissKeyboard_Landroid_app_Activity_;
		}

		/// <summary>
		/// Entry point for calls coming from Java: it turns the raw receiver and argument handles
		/// into managed wrappers and dispatches through the virtual method, so a subclass override
		/// is the code that runs.
		/// </summary>
		static void n_InternalDismissKeyboard_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_activity)
		{
			// DoNotTransfer is used because these references belong to the calling Java frame, and
			// the wrappers must not delete them.
			var __this = global::Java.Lang.Object.GetObject<UiUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var activity = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_activity, JniHandleOwnership.DoNotTransfer);
			__this.InternalDismissKeyboard (activity);
		}

		/// <summary>
		/// Calls the Java instance method through this object's handle. The runtime uses virtual
		/// dispatch when the object is exactly this type and a non-virtual call otherwise. That way
		/// an override calling base.InternalDismissKeyboard runs the Java body instead of looping
		/// back through n_.
		/// </summary>
		[Register ("internalDismissKeyboard", "(Landroid/app/Activity;)V", "GetInternalDismissKeyboard_Landroid_app_Activity_Handler")]
		public virtual unsafe void InternalDismissKeyboard (global::Android.App.Activity activity)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((activity == null) ? IntPtr.Zero : ((global::Java.Lang.Object) activity).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("internalDismissKeyboard.(Landroid/app/Activity;)V", this, __args);
			global::System.GC.KeepAlive (activity);
		}

		/// <summary>
		/// Cached delegate for the View overload, kept apart from the Activity one because the two
		/// have different Java signatures.
		/// </summary>
		static Delegate cb_internalDismissKeyboard_Landroid_view_View_;
		static Delegate GetInternalDismissKeyboard_Landroid_view_View_Handler ()
		{
			if (cb_internalDismissKeyboard_Landroid_view_View_ == null)
				cb_internalDismissKeyboard_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_InternalDismissKeyboard_Landroid_view_View_));
			return cb_internalDismissKeyboard_Landroid_view_View_;
		}

		/// <summary>
		/// Same bridge as the Activity callback, for the View signature; the Java argument arrives
		/// as native_focusedView.
		/// </summary>
		static void n_InternalDismissKeyboard_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_focusedView)
		{
			var __this = global::Java.Lang.Object.GetObject<UiUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var focusedView = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_focusedView, JniHandleOwnership.DoNotTransfer);
			__this.InternalDismissKeyboard (focusedView);
		}

		/// <summary>
		/// View counterpart of the Activity overload, with the same dispatch rule for subclasses.
		/// </summary>
		[Register ("internalDismissKeyboard", "(Landroid/view/View;)V", "GetInternalDismissKeyboard_Landroid_view_View_Handler")]
		public virtual unsafe void InternalDismissKeyboard (global::Android.Views.View focusedView)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((focusedView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) focusedView).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("internalDismissKeyboard.(Landroid/view/View;)V", this, __args);
			global::System.GC.KeepAlive (focusedView);
		}

		/// <summary>
		/// Cached delegate for internalResolveColor; its delegate type carries an int ahead of the
		/// object reference, matching the (int, Context) parameters.
		/// </summary>
		static Delegate cb_internalResolveColor_ILandroid_content_Context_;
		static Delegate GetInternalResolveColor_ILandroid_content_Context_Handler ()
		{
			if (cb_internalResolveColor_ILandroid_content_Context_ == null)
				cb_internalResolveColor_ILandroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPIL_I (n_InternalResolveColor_ILandroid_content_Context_));
			return cb_internalResolveColor_ILandroid_content_Context_;
		}

		/// <summary>
		/// The override's int result goes straight back to Java as the method's return value.
		/// </summary>
		static int n_InternalResolveColor_ILandroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int colorId, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<UiUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			return __this.InternalResolveColor (colorId, context);
		}

		[Register ("internalResolveColor", "(ILandroid/content/Context;)I", "GetInternalResolveColor_ILandroid_content_Context_Handler")]
		public virtual unsafe int InternalResolveColor (int colorId, global::Android.Content.Context context)
		{
			// Two slots, in signature order: the int colorId, then the Context handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (colorId);
			__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("internalResolveColor.(ILandroid/content/Context;)I", this, __args);
			// KeepAlive sits between the call and the return, so the context stays reachable for
			// the whole Java call.
			global::System.GC.KeepAlive (context);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for internalSetTint, shaped for an int followed by two object
		/// references.
		/// </summary>
		static Delegate cb_internalSetTint_ILandroid_graphics_drawable_Drawable_Landroid_view_View_;
		static Delegate GetInternalSetTint_ILandroid_graphics_drawable_Drawable_Landroid_view_View_Handler ()
		{
			if (cb_internalSetTint_ILandroid_graphics_drawable_Drawable_Landroid_view_View_ == null)
				cb_internalSetTint_ILandroid_graphics_drawable_Drawable_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPILL_V (n_InternalSetTint_ILandroid_graphics_drawable_Drawable_Landroid_view_View_));
			return cb_internalSetTint_ILandroid_graphics_drawable_Drawable_Landroid_view_View_;
		}

		/// <summary>
		/// Unwraps both the drawable and the view before dispatching; either one may arrive as a
		/// null handle.
		/// </summary>
		static void n_InternalSetTint_ILandroid_graphics_drawable_Drawable_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, int color, IntPtr native_drawable, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<UiUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var drawable = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_drawable, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.InternalSetTint (color, drawable, view);
		}

		[Register ("internalSetTint", "(ILandroid/graphics/drawable/Drawable;Landroid/view/View;)V", "GetInternalSetTint_ILandroid_graphics_drawable_Drawable_Landroid_view_View_Handler")]
		public virtual unsafe void InternalSetTint (int color, global::Android.Graphics.Drawables.Drawable drawable, global::Android.Views.View view)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (color);
			// The drawable and view are converted separately, and a null in either becomes a Java
			// null.
			__args [1] = new JniArgumentValue ((drawable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) drawable).Handle);
			__args [2] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("internalSetTint.(ILandroid/graphics/drawable/Drawable;Landroid/view/View;)V", this, __args);
			// Each object argument needs its own KeepAlive. The int color is passed by value and
			// needs none.
			global::System.GC.KeepAlive (drawable);
			global::System.GC.KeepAlive (view);
		}

		/// <summary>
		/// Cached delegate for internalShowKeyboard, built on first request.
		/// </summary>
		static Delegate cb_internalShowKeyboard_Landroid_view_View_;
		static Delegate GetInternalShowKeyboard_Landroid_view_View_Handler ()
		{
			if (cb_internalShowKeyboard_Landroid_view_View_ == null)
				cb_internalShowKeyboard_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_InternalShowKeyboard_Landroid_view_View_));
			return cb_internalShowKeyboard_Landroid_view_View_;
		}

		/// <summary>
		/// Bridges Java calls of internalShowKeyboard to the managed virtual method below.
		/// </summary>
		static void n_InternalShowKeyboard_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<UiUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.InternalShowKeyboard (view);
		}

		/// <summary>
		/// Instance form of showKeyboard, dispatched virtually or non-virtually by the same rule as
		/// the other Internal* methods.
		/// </summary>
		[Register ("internalShowKeyboard", "(Landroid/view/View;)V", "GetInternalShowKeyboard_Landroid_view_View_Handler")]
		public virtual unsafe void InternalShowKeyboard (global::Android.Views.View view)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("internalShowKeyboard.(Landroid/view/View;)V", this, __args);
			global::System.GC.KeepAlive (view);
		}

		/// <summary>
		/// Cached delegate for internalThemeAttributeToColor, shaped for int, object reference,
		/// int.
		/// </summary>
		static Delegate cb_internalThemeAttributeToColor_ILandroid_content_Context_I;
		static Delegate GetInternalThemeAttributeToColor_ILandroid_content_Context_IHandler ()
		{
			if (cb_internalThemeAttributeToColor_ILandroid_content_Context_I == null)
				cb_internalThemeAttributeToColor_ILandroid_content_Context_I = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPILI_I (n_InternalThemeAttributeToColor_ILandroid_content_Context_I));
			return cb_internalThemeAttributeToColor_ILandroid_content_Context_I;
		}

		/// <summary>
		/// The two ints sit on either side of the Context, matching (ILandroid/content/Context;I)I,
		/// so themeAttributeId and fallbackColorId must not be swapped.
		/// </summary>
		static int n_InternalThemeAttributeToColor_ILandroid_content_Context_I (IntPtr jnienv, IntPtr native__this, int themeAttributeId, IntPtr native_context, int fallbackColorId)
		{
			var __this = global::Java.Lang.Object.GetObject<UiUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			return __this.InternalThemeAttributeToColor (themeAttributeId, context, fallbackColorId);
		}

		[Register ("internalThemeAttributeToColor", "(ILandroid/content/Context;I)I", "GetInternalThemeAttributeToColor_ILandroid_content_Context_IHandler")]
		public virtual unsafe int InternalThemeAttributeToColor (int themeAttributeId, global::Android.Content.Context context, int fallbackColorId)
		{
			// Three slots, in Java parameter order: attribute id, Context handle, fallback color
			// id.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (themeAttributeId);
			__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [2] = new JniArgumentValue (fallbackColorId);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("internalThemeAttributeToColor.(ILandroid/content/Context;I)I", this, __args);
			global::System.GC.KeepAlive (context);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for internalThemeAttributeToPixels, the only one here whose signature
		/// ends in a float.
		/// </summary>
		static Delegate cb_internalThemeAttributeToPixels_ILandroid_content_Context_IF;
		static Delegate GetInternalThemeAttributeToPixels_ILandroid_content_Context_IFHandler ()
		{
			if (cb_internalThemeAttributeToPixels_ILandroid_content_Context_IF == null)
				cb_internalThemeAttributeToPixels_ILandroid_content_Context_IF = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPILIF_I (n_InternalThemeAttributeToPixels_ILandroid_content_Context_IF));
			return cb_internalThemeAttributeToPixels_ILandroid_content_Context_IF;
		}

		/// <summary>
		/// fallbackUnitValue arrives as a JNI float and is passed on unchanged as a C# float.
		/// </summary>
		static int n_InternalThemeAttributeToPixels_ILandroid_content_Context_IF (IntPtr jnienv, IntPtr native__this, int themeAttributeId, IntPtr native_context, int fallbackUnitType, float fallbackUnitValue)
		{
			var __this = global::Java.Lang.Object.GetObject<UiUtils> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			return __this.InternalThemeAttributeToPixels (themeAttributeId, context, fallbackUnitType, fallbackUnitValue);
		}

		[Register ("internalThemeAttributeToPixels", "(ILandroid/content/Context;IF)I", "GetInternalThemeAttributeToPixels_ILandroid_content_Context_IFHandler")]
		public virtual unsafe int InternalThemeAttributeToPixels (int themeAttributeId, global::Android.Content.Context context, int fallbackUnitType, float fallbackUnitValue)
		{
			// Four slots, in the order of (ILandroid/content/Context;IF)I: int, Context handle,
			// int, float. The int result is returned as is.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (themeAttributeId);
			__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [2] = new JniArgumentValue (fallbackUnitType);
			__args [3] = new JniArgumentValue (fallbackUnitValue);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("internalThemeAttributeToPixels.(ILandroid/content/Context;IF)I", this, __args);
			global::System.GC.KeepAlive (context);
			return __rm;
		}

		/// <summary>
		/// Static form, so no UiUtils instance is needed and the call goes straight to the Java
		/// static resolveColor.
		/// </summary>
		[Register ("resolveColor", "(ILandroid/content/Context;)I", "")]
		public static unsafe int ResolveColor (int colorId, global::Android.Content.Context context)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (colorId);
			__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// StaticMethods is used instead of InstanceMethods, so no receiver object is passed.
			var __rm = _members.StaticMethods.InvokeInt32Method ("resolveColor.(ILandroid/content/Context;)I", __args);
			global::System.GC.KeepAlive (context);
			return __rm;
		}

		/// <summary>
		/// Static tint call; its argument layout is the same as InternalSetTint.
		/// </summary>
		[Register ("setTint", "(ILandroid/graphics/drawable/Drawable;Landroid/view/View;)V", "")]
		public static unsafe void SetTint (int color, global::Android.Graphics.Drawables.Drawable drawable, global::Android.Views.View view)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (color);
			__args [1] = new JniArgumentValue ((drawable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) drawable).Handle);
			__args [2] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			_members.StaticMethods.InvokeVoidMethod ("setTint.(ILandroid/graphics/drawable/Drawable;Landroid/view/View;)V", __args);
			global::System.GC.KeepAlive (drawable);
			global::System.GC.KeepAlive (view);
		}

		/// <summary>
		/// Passes a UiUtils object to the Java static setUiUtils. If it is a managed subclass, Java
		/// calls on it to the internal* methods come back through the n_ callbacks to its
		/// overrides.
		/// </summary>
		[Register ("setUiUtils", "(Lsyravo/support/UiUtils;)V", "")]
		public static unsafe void SetUiUtils (global::Syravo.Support.UiUtils uiUtils)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// No cast is needed here because UiUtils already derives from Java.Lang.Object.
			__args [0] = new JniArgumentValue ((uiUtils == null) ? IntPtr.Zero : uiUtils.Handle);
			_members.StaticMethods.InvokeVoidMethod ("setUiUtils.(Lsyravo/support/UiUtils;)V", __args);
			global::System.GC.KeepAlive (uiUtils);
		}

		/// <summary>
		/// The view comes first and the int second, matching (Landroid/view/View;I)V;
		/// visibilityState goes across unchanged.
		/// </summary>
		[Register ("setVisibility", "(Landroid/view/View;I)V", "")]
		public static unsafe void SetVisibility (global::Android.Views.View view, int visibilityState)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [1] = new JniArgumentValue (visibilityState);
			_members.StaticMethods.InvokeVoidMethod ("setVisibility.(Landroid/view/View;I)V", __args);
			global::System.GC.KeepAlive (view);
		}

		/// <summary>
		/// Static counterpart of InternalShowKeyboard; a null view is sent as a Java null.
		/// </summary>
		[Register ("showKeyboard", "(Landroid/view/View;)V", "")]
		public static unsafe void ShowKeyboard (global::Android.Views.View view)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			_members.StaticMethods.InvokeVoidMethod ("showKeyboard.(Landroid/view/View;)V", __args);
			global::System.GC.KeepAlive (view);
		}

		/// <summary>
		/// Static form of the theme color lookup, with the same argument order as
		/// InternalThemeAttributeToColor.
		/// </summary>
		[Register ("themeAttributeToColor", "(ILandroid/content/Context;I)I", "")]
		public static unsafe int ThemeAttributeToColor (int themeAttributeId, global::Android.Content.Context context, int fallbackColorId)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (themeAttributeId);
			__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [2] = new JniArgumentValue (fallbackColorId);
			var __rm = _members.StaticMethods.InvokeInt32Method ("themeAttributeToColor.(ILandroid/content/Context;I)I", __args);
			global::System.GC.KeepAlive (context);
			return __rm;
		}


		// Métadonnées.xml XPath class reference: path="/api/package[@name='syravo.support']/class[@name='UiUtils$ScreenSize']"
		[global::Android.Runtime.Register("syravo/support/UiUtils$ScreenSize", DoNotGenerateAcw=true)]
		public sealed class ScreenSize : global::Java.Lang.Enum
		{
			/// <summary>
			/// ScreenSize has its own lookup table, separate from the outer class's, keyed on the
			/// nested Java name syravo/support/UiUtils$ScreenSize.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/support/UiUtils$ScreenSize", typeof (ScreenSize));

			/// <summary>
			/// Each read fetches the Java static field UNDEFINED over JNI and wraps the returned
			/// local reference, taking ownership of it. Nothing is cached on the managed side.
			/// </summary>
			[Register ("UNDEFINED")]
			public static Syravo.Support.UiUtils.ScreenSize Undefined {
				get {
					return global::Java.Lang.Object.GetObject<Syravo.Support.UiUtils.ScreenSize> (_members.StaticFields.GetObjectValue ("UNDEFINED.Lsyravo/support/UiUtils$ScreenSize;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same per-read field lookup, for NORMAL.
			/// </summary>
			[Register ("NORMAL")]
			public static Syravo.Support.UiUtils.ScreenSize Normal {
				get {
					return global::Java.Lang.Object.GetObject<Syravo.Support.UiUtils.ScreenSize> (_members.StaticFields.GetObjectValue ("NORMAL.Lsyravo/support/UiUtils$ScreenSize;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same per-read field lookup, for LARGE.
			/// </summary>
			[Register ("LARGE")]
			public static Syravo.Support.UiUtils.ScreenSize Large {
				get {
					return global::Java.Lang.Object.GetObject<Syravo.Support.UiUtils.ScreenSize> (_members.StaticFields.GetObjectValue ("LARGE.Lsyravo/support/UiUtils$ScreenSize;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The managed name XLarge maps to the Java constant X_LARGE, and the field key must
			/// use the Java spelling.
			/// </summary>
			[Register ("X_LARGE")]
			public static Syravo.Support.UiUtils.ScreenSize XLarge {
				get {
					return global::Java.Lang.Object.GetObject<Syravo.Support.UiUtils.ScreenSize> (_members.StaticFields.GetObjectValue ("X_LARGE.Lsyravo/support/UiUtils$ScreenSize;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same per-read field lookup, for SMALL.
			/// </summary>
			[Register ("SMALL")]
			public static Syravo.Support.UiUtils.ScreenSize Small {
				get {
					return global::Java.Lang.Object.GetObject<Syravo.Support.UiUtils.ScreenSize> (_members.StaticFields.GetObjectValue ("SMALL.Lsyravo/support/UiUtils$ScreenSize;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same per-read field lookup, for UNKNOWN, which is a separate constant from
			/// UNDEFINED.
			/// </summary>
			[Register ("UNKNOWN")]
			public static Syravo.Support.UiUtils.ScreenSize Unknown {
				get {
					return global::Java.Lang.Object.GetObject<Syravo.Support.UiUtils.ScreenSize> (_members.StaticFields.GetObjectValue ("UNKNOWN.Lsyravo/support/UiUtils$ScreenSize;").Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Raw JNI handle of the nested enum class.
			/// </summary>
			internal static IntPtr class_ref {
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
			/// Internal, so code outside this assembly cannot construct ScreenSize wrappers.
			/// Instances come from the static properties, ValueOf or Values.
			/// </summary>
			internal ScreenSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Looks up a constant by its exact Java name, for example "X_LARGE" for XLarge and not
			/// the managed property name. A name Java's enum valueOf rejects comes back as a Java
			/// exception.
			/// </summary>
			[Register ("valueOf", "(Ljava/lang/String;)Lsyravo/support/UiUtils$ScreenSize;", "")]
			public static unsafe Syravo.Support.UiUtils.ScreenSize ValueOf (string name)
			{
				// Local string reference for the name; the finally block below releases it whether
				// valueOf returns or throws.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lsyravo/support/UiUtils$ScreenSize;", __args);
					return global::Java.Lang.Object.GetObject<Syravo.Support.UiUtils.ScreenSize> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("values", "()[Lsyravo/support/UiUtils$ScreenSize;", "")]
			public static unsafe Syravo.Support.UiUtils.ScreenSize[] Values ()
			{
				// The method takes no arguments, so a null argument pointer is passed. GetArray
				// turns the returned Java array into a managed ScreenSize[] and takes over the
				// returned reference.
				return (Syravo.Support.UiUtils.ScreenSize[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lsyravo/support/UiUtils$ScreenSize;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (Syravo.Support.UiUtils.ScreenSize));
			}
			
		}
		
	}
}
