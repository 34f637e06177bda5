/*
 * Exposes a Java help-center activity to managed code. Each Java-facing member forwards through
 * the shared _members table to a Java method, identified by a "name.signature" key, converting
 * arguments and results between managed objects and JNI references. Each virtual member is paired
 * with a lazily cached static delegate and a nested static callback, named in the member's
 * Register attribute. Java calls into an overridden member land in that callback, which resolves
 * the managed peer and runs the managed virtual member, so a managed subclass override executes.
 * The public constructor creates and binds a new Java instance; the protected one wraps a
 * reference that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support.Guide;

/// <summary>
/// The Java class name ties this type to an existing Java class, and DoNotGenerateAcw means no
/// separate Java wrapper class is produced for this type itself.
/// </summary>
[global::Android.Runtime.Register("syravo/support/guide/HelpCenterActivity", DoNotGenerateAcw=true)]
public class HelpCenterActivity : global::AndroidX.AppCompat.App.AppCompatActivity
{
	/// <summary>
	/// Built from the Java class name and this managed type; every method lookup below goes through
	/// it by key, and it caches the resolved Java method IDs so repeat calls skip the lookup.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/support/guide/HelpCenterActivity", typeof (HelpCenterActivity));

	/// <summary>
	/// Raw JNI handle of the Java class, for code that needs the class reference rather than an
	/// instance.
	/// </summary>
	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	/// <summary>
	/// Returning this type's own table makes the base invocation helpers resolve methods against
	/// this Java class instead of the AppCompatActivity one.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Together with ThresholdType below, reports the Java class and managed type this binding
	/// stands for, which the runtime compares with an instance's actual type to tell a plain
	/// instance from a managed subclass.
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
	/// Wraps a Java object that already exists; transfer says whether this peer takes ownership of
	/// the given reference. The runtime uses it when it needs a peer for a Java object created
	/// elsewhere, such as in the callbacks' GetObject calls.
	/// </summary>
	protected HelpCenterActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026", Justification = "Removal of AppCompatActivity constructors is prevented via a MARSHAL_METHOD, see https://github.com/dotnet/java-interop/blob/main/Documentation/managed-to-native-registration.md.")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2091", Justification = "Removal of AppCompatActivity constructors is prevented via a MARSHAL_METHOD, see https://github.com/dotnet/java-interop/blob/main/Documentation/managed-to-native-registration.md.")]
	[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
	public unsafe HelpCenterActivity ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base call starts the peer unbound, but when Java itself created the activity the
		// runtime binds the Java instance before this body runs; a non-zero Handle then means
		// creating a second Java object must be skipped.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// Passing GetType() lets a managed subclass instantiate its own Java class instead of
			// this one; "()V" selects the Java no-argument constructor.
			JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The peer takes ownership of the local reference, so it is not deleted here. Binding
			// before the finish step lets Java code run by the constructor find this peer.
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			// Completes construction, running the Java constructor on the object if the start step
			// only allocated it.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}

	/// <summary>
	/// Holds the callback delegate; null until GetGetContextHandler first runs, then reused for
	/// every later request.
	/// </summary>
	static Delegate? cb_getContext;
#pragma warning disable 0169
	/// <summary>
	/// Reached only by the name given in the getter's Register attribute: when a managed subclass
	/// overrides the member, the runtime asks for this delegate and registers it as the Java
	/// method's native implementation.
	/// </summary>
	static Delegate GetGetContextHandler ()
	{
		// Keeping the delegate in a static field keeps it reachable for as long as Java may call
		// through it, so it cannot be collected.
		if (cb_getContext is null)
			cb_getContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContext);
		return cb_getContext;

		// Entry point for Java calls. The JNI references belong to the calling frame, so the peer
		// is looked up with DoNotTransfer; the result becomes a new local reference that Java
		// receives.
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (this_.Context);
		}
	}
#pragma warning restore 0169

	public virtual unsafe global::Android.Content.Context? Context {
		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='getContext' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
		get {
			// Key is the Java method name plus its JNI signature; it must match the Java
			// declaration exactly or the method lookup fails at call time.
			const string __id = "getContext.()Landroid/content/Context;";
			// For a plain instance this dispatches virtually in Java. For a managed subclass it
			// calls this class's Java method non-virtually, since virtual dispatch would route
			// back into the managed override and recurse.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// The wrapper takes ownership of the returned local reference; a null Java result
			// yields null.
			return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate? cb_isShowingHelp;
#pragma warning disable 0169
	static Delegate GetIsShowingHelpHandler ()
	{
		if (cb_isShowingHelp is null)
			cb_isShowingHelp = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShowingHelp);
		return cb_isShowingHelp;

		static bool n_IsShowingHelp (IntPtr jnienv, IntPtr native__this)
		{
			// Same lookup as the Context callback; the Java boolean goes back unchanged, with no
			// reference to manage.
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return this_.IsShowingHelp;
		}
	}
#pragma warning restore 0169

	public virtual unsafe bool IsShowingHelp {
		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='isShowingHelp' and count(parameter)=0]"
		[global::Android.Runtime.Register ("isShowingHelp", "()Z", "GetIsShowingHelpHandler")]
		get {
			const string __id = "isShowingHelp.()Z";
			// A primitive result needs no handle conversion or cleanup.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}

	static Delegate? cb_announceContentLoaded;
#pragma warning disable 0169
	static Delegate GetAnnounceContentLoadedHandler ()
	{
		if (cb_announceContentLoaded is null)
			cb_announceContentLoaded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AnnounceContentLoaded);
		return cb_announceContentLoaded;

		// Runs the managed virtual method, so a subclass override handles the Java call; the base
		// implementation then reaches Java non-virtually rather than looping.
		static void n_AnnounceContentLoaded (IntPtr jnienv, IntPtr native__this)
		{
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			this_.AnnounceContentLoaded ();
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='announceContentLoaded' and count(parameter)=0]"
	[global::Android.Runtime.Register ("announceContentLoaded", "()V", "GetAnnounceContentLoadedHandler")]
	public virtual unsafe void AnnounceContentLoaded ()
	{
		const string __id = "announceContentLoaded.()V";
		try {
			// A null argument pointer because the Java method takes no parameters.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='builder' and count(parameter)=0]"
	[global::Android.Runtime.Register ("builder", "()Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "")]
	public static unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder? Builder ()
	{
		// Static, so there is no handler: a static Java method cannot be overridden. The returned
		// Java type is the nested Builder of the configuration class.
		const string __id = "builder.()Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
		try {
			// Resolved against the class alone; no instance is involved.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	/// <summary>
	/// Callback delegate for clearSearchResults, cached on first request like the others.
	/// </summary>
	static Delegate? cb_clearSearchResults;
#pragma warning disable 0169
	static Delegate GetClearSearchResultsHandler ()
	{
		if (cb_clearSearchResults is null)
			cb_clearSearchResults = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearSearchResults);
		return cb_clearSearchResults;

		// A parameterless void callback: only the peer lookup is needed before the managed call.
		static void n_ClearSearchResults (IntPtr jnienv, IntPtr native__this)
		{
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			this_.ClearSearchResults ();
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='clearSearchResults' and count(parameter)=0]"
	[global::Android.Runtime.Register ("clearSearchResults", "()V", "GetClearSearchResultsHandler")]
	public virtual unsafe void ClearSearchResults ()
	{
		const string __id = "clearSearchResults.()V";
		try {
			// Same virtual versus non-virtual choice as the other instance calls.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	static Delegate? cb_dismissError;
#pragma warning disable 0169
	static Delegate GetDismissErrorHandler ()
	{
		if (cb_dismissError is null)
			cb_dismissError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_DismissError);
		return cb_dismissError;

		// Java's dismissError call on an overriding subclass arrives here and is forwarded to the
		// managed DismissError.
		static void n_DismissError (IntPtr jnienv, IntPtr native__this)
		{
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			this_.DismissError ();
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='dismissError' and count(parameter)=0]"
	[global::Android.Runtime.Register ("dismissError", "()V", "GetDismissErrorHandler")]
	public virtual unsafe void DismissError ()
	{
		const string __id = "dismissError.()V";
		try {
			// No arguments and no result, so nothing needs conversion or release.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	static Delegate? cb_exitActivity;
#pragma warning disable 0169
	static Delegate GetExitActivityHandler ()
	{
		if (cb_exitActivity is null)
			cb_exitActivity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ExitActivity);
		return cb_exitActivity;

		// Forwards Java's exitActivity call to the managed ExitActivity on the resolved peer.
		static void n_ExitActivity (IntPtr jnienv, IntPtr native__this)
		{
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			this_.ExitActivity ();
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='exitActivity' and count(parameter)=0]"
	[global::Android.Runtime.Register ("exitActivity", "()V", "GetExitActivityHandler")]
	public virtual unsafe void ExitActivity ()
	{
		const string __id = "exitActivity.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	static Delegate? cb_hideLoadingState;
#pragma warning disable 0169
	static Delegate GetHideLoadingStateHandler ()
	{
		if (cb_hideLoadingState is null)
			cb_hideLoadingState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_HideLoadingState);
		return cb_hideLoadingState;

		// Forwards Java's hideLoadingState call to the managed method.
		static void n_HideLoadingState (IntPtr jnienv, IntPtr native__this)
		{
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			this_.HideLoadingState ();
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='hideLoadingState' and count(parameter)=0]"
	[global::Android.Runtime.Register ("hideLoadingState", "()V", "GetHideLoadingStateHandler")]
	public virtual unsafe void HideLoadingState ()
	{
		const string __id = "hideLoadingState.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	static Delegate? cb_setSearchEnabled_Z;
#pragma warning disable 0169
	static Delegate GetSetSearchEnabled_ZHandler ()
	{
		if (cb_setSearchEnabled_Z is null)
			cb_setSearchEnabled_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSearchEnabled_Z);
		return cb_setSearchEnabled_Z;

		// The Java boolean argument is marshaled straight to bool, so unlike the object callbacks
		// no handle conversion is needed.
		static void n_SetSearchEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			this_.SetSearchEnabled (enabled);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='setSearchEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
	[global::Android.Runtime.Register ("setSearchEnabled", "(Z)V", "GetSetSearchEnabled_ZHandler")]
	public virtual unsafe void SetSearchEnabled (bool enabled)
	{
		const string __id = "setSearchEnabled.(Z)V";
		try {
			// One stack slot per Java parameter; it lives only for this call, which is enough
			// because Java reads the value during the call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
		}
	}

	static Delegate? cb_showContactUsButton;
#pragma warning disable 0169
	static Delegate GetShowContactUsButtonHandler ()
	{
		if (cb_showContactUsButton is null)
			cb_showContactUsButton = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowContactUsButton);
		return cb_showContactUsButton;

		// Forwards Java's showContactUsButton call to the managed method on the resolved peer.
		static void n_ShowContactUsButton (IntPtr jnienv, IntPtr native__this)
		{
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			this_.ShowContactUsButton ();
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='showContactUsButton' and count(parameter)=0]"
	[global::Android.Runtime.Register ("showContactUsButton", "()V", "GetShowContactUsButtonHandler")]
	public virtual unsafe void ShowContactUsButton ()
	{
		const string __id = "showContactUsButton.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	static Delegate? cb_showContactSyravo;
#pragma warning disable 0169
	static Delegate GetShowContactSyravoHandler ()
	{
		if (cb_showContactSyravo is null)
			cb_showContactSyravo = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowContactSyravo);
		return cb_showContactSyravo;

		// Forwards Java's showContactSyravo call to the managed method.
		static void n_ShowContactSyravo (IntPtr jnienv, IntPtr native__this)
		{
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			this_.ShowContactSyravo ();
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='showContactSyravo' and count(parameter)=0]"
	[global::Android.Runtime.Register ("showContactSyravo", "()V", "GetShowContactSyravoHandler")]
	public virtual unsafe void ShowContactSyravo ()
	{
		const string __id = "showContactSyravo.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	static Delegate? cb_showHelp_Lsyravo_support_guide_HelpCenterConfiguration_;
#pragma warning disable 0169
	static Delegate GetShowHelp_Lsyravo_support_guide_HelpCenterConfiguration_Handler ()
	{
		if (cb_showHelp_Lsyravo_support_guide_HelpCenterConfiguration_ is null)
			cb_showHelp_Lsyravo_support_guide_HelpCenterConfiguration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowHelp_Lsyravo_support_guide_HelpCenterConfiguration_);
		return cb_showHelp_Lsyravo_support_guide_HelpCenterConfiguration_;

		// Both references are borrowed from Java, hence DoNotTransfer; a null Java configuration
		// arrives as a null managed value.
		static void n_ShowHelp_Lsyravo_support_guide_HelpCenterConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_configuration)
		{
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Syravo.Support.Guide.HelpCenterConfiguration? configuration = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterConfiguration> (native_configuration, JniHandleOwnership.DoNotTransfer)!;
			this_.ShowHelp (configuration);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='showHelp' and count(parameter)=1 and parameter[1][@type='syravo.support.guide.HelpCenterConfiguration']]"
	[global::Android.Runtime.Register ("showHelp", "(Lsyravo/support/guide/HelpCenterConfiguration;)V", "GetShowHelp_Lsyravo_support_guide_HelpCenterConfiguration_Handler")]
	public virtual unsafe void ShowHelp (global::Syravo.Support.Guide.HelpCenterConfiguration? configuration)
	{
		const string __id = "showHelp.(Lsyravo/support/guide/HelpCenterConfiguration;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null configuration becomes a zero handle, which Java sees as null; otherwise the
			// peer's existing handle is passed and no new reference is created.
			__args [0] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the configuration peer reachable until the Java call has returned, so a
			// collection cannot release its handle while Java is still using it.
			global::System.GC.KeepAlive (configuration);
		}
	}

	static Delegate? cb_showLoadingState;
#pragma warning disable 0169
	static Delegate GetShowLoadingStateHandler ()
	{
		if (cb_showLoadingState is null)
			cb_showLoadingState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowLoadingState);
		return cb_showLoadingState;

		// Forwards Java's showLoadingState call to the managed method.
		static void n_ShowLoadingState (IntPtr jnienv, IntPtr native__this)
		{
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			this_.ShowLoadingState ();
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='showLoadingState' and count(parameter)=0]"
	[global::Android.Runtime.Register ("showLoadingState", "()V", "GetShowLoadingStateHandler")]
	public virtual unsafe void ShowLoadingState ()
	{
		const string __id = "showLoadingState.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	static Delegate? cb_showNoConnectionError;
#pragma warning disable 0169
	static Delegate GetShowNoConnectionErrorHandler ()
	{
		if (cb_showNoConnectionError is null)
			cb_showNoConnectionError = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowNoConnectionError);
		return cb_showNoConnectionError;

		// Forwards Java's showNoConnectionError call to the managed method.
		static void n_ShowNoConnectionError (IntPtr jnienv, IntPtr native__this)
		{
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			this_.ShowNoConnectionError ();
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='showNoConnectionError' and count(parameter)=0]"
	[global::Android.Runtime.Register ("showNoConnectionError", "()V", "GetShowNoConnectionErrorHandler")]
	public virtual unsafe void ShowNoConnectionError ()
	{
		const string __id = "showNoConnectionError.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	static Delegate? cb_showRequestList;
#pragma warning disable 0169
	static Delegate GetShowRequestListHandler ()
	{
		if (cb_showRequestList is null)
			cb_showRequestList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ShowRequestList);
		return cb_showRequestList;

		// Forwards Java's showRequestList call to the managed method.
		static void n_ShowRequestList (IntPtr jnienv, IntPtr native__this)
		{
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			this_.ShowRequestList ();
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='showRequestList' and count(parameter)=0]"
	[global::Android.Runtime.Register ("showRequestList", "()V", "GetShowRequestListHandler")]
	public virtual unsafe void ShowRequestList ()
	{
		const string __id = "showRequestList.()V";
		try {
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	static Delegate? cb_showSearchResults_Ljava_util_List_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetShowSearchResults_Ljava_util_List_Ljava_lang_String_Handler ()
	{
		if (cb_showSearchResults_Ljava_util_List_Ljava_lang_String_ is null)
			cb_showSearchResults_Ljava_util_List_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_ShowSearchResults_Ljava_util_List_Ljava_lang_String_);
		return cb_showSearchResults_Ljava_util_List_Ljava_lang_String_;

		// The list is wrapped as a managed view over the borrowed Java list, and the Java string
		// is copied into a managed string before the virtual method runs.
		static void n_ShowSearchResults_Ljava_util_List_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_results, IntPtr native_query)
		{
			Syravo.Support.Guide.HelpCenterActivity this_ = global::Java.Lang.Object.GetObject<Syravo.Support.Guide.HelpCenterActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Syravo.Support.Guide.SearchArticle>? results = global::Android.Runtime.JavaList<global::Syravo.Support.Guide.SearchArticle>.FromJniHandle (native_results, JniHandleOwnership.DoNotTransfer)!;
			string? query = Android.Runtime.JNIEnv.GetString (native_query, JniHandleOwnership.DoNotTransfer)!;
			this_.ShowSearchResults (results, query);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterActivity']/method[@name='showSearchResults' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;syravo.support.guide.SearchArticle&gt;'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("showSearchResults", "(Ljava/util/List;Ljava/lang/String;)V", "GetShowSearchResults_Ljava_util_List_Ljava_lang_String_Handler")]
	public virtual unsafe void ShowSearchResults (global::System.Collections.Generic.IList<global::Syravo.Support.Guide.SearchArticle>? results, string? query)
	{
		const string __id = "showSearchResults.(Ljava/util/List;Ljava/lang/String;)V";
		// Both native handles are made before the try block so the finally block can always
		// release them. The results reference points to a Java list that the call can read.
		IntPtr native_results = global::Android.Runtime.JavaList<global::Syravo.Support.Guide.SearchArticle>.ToLocalJniHandle (results);
		// Copies the managed string into a new Java string held by a local reference.
		IntPtr native_query = JNIEnv.NewString (query);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_results);
			__args [1] = new JniArgumentValue (native_query);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// After the call, the results peer is kept reachable until the handles are released.
			// Both local references are then deleted so repeated calls do not pile up references
			// in JNI's limited local reference table.
			global::System.GC.KeepAlive (results);
			JNIEnv.DeleteLocalRef (native_results);
			JNIEnv.DeleteLocalRef (native_query);
		}
	}
}
