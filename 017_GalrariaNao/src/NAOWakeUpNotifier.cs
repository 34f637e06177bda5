/*
 * Lets C# code subclass the abstract Java class NAOWakeUpNotifier and receive its callbacks. Calls
 * from C# to its members go to Java through _members. Calls that Java makes on a managed subclass
 * arrive through the static n_ methods: each Register attribute names a Get...Handler method,
 * which builds a delegate to the matching n_ method once and caches it in a static field. The n_
 * method looks up the managed object from the Java this handle and calls the virtual member.
 * NAOWakeUpNotifierInvoker supplies the abstract OnEnterBeaconArea for Java instances that have no
 * managed subclass, by calling the Java method directly.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Galraria.Nao;
using System;

namespace Galraria.Nao {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOWakeUpNotifier']"
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOWakeUpNotifier", DoNotGenerateAcw=true)]
	public abstract class NAOWakeUpNotifier : global::Java.Lang.Object {
		/// <summary>
		/// Type table keyed to NAOWakeUpNotifier; the invoker class below keeps its own separate
		/// table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galraria/naosdk/api/external/NAOWakeUpNotifier", typeof (NAOWakeUpNotifier));

		/// <summary>
		/// Cached delegate for Java calls to getContext; it stays null until its handler is first
		/// requested.
		/// </summary>
		static Delegate cb_getContext;
#pragma warning disable 0169
		/// <summary>
		/// The runtime asks for this delegate when it binds an overriding managed subclass to Java;
		/// it is created once and then reused, and the static field keeps it from being collected
		/// while Java holds it.
		/// </summary>
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContext);
			return cb_getContext;
		}

		/// <summary>
		/// DoNotTransfer, because the this reference belongs to the Java caller; the getter's
		/// result is turned into a new local reference that Java receives as the return value.
		/// </summary>
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			global::Galraria.Nao.NAOWakeUpNotifier __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOWakeUpNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls to setContext, filled on first request just like
		/// cb_getContext.
		/// </summary>
		static Delegate cb_setContext_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetSetContext_Landroid_content_Context_Handler ()
		{
			if (cb_setContext_Landroid_content_Context_ == null)
				cb_setContext_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContext_Landroid_content_Context_);
			return cb_setContext_Landroid_content_Context_;
		}

		/// <summary>
		/// Wraps the incoming Context without taking over its reference and stores it through the
		/// virtual setter, so a subclass override of Context receives the value.
		/// </summary>
		static void n_SetContext_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Galraria.Nao.NAOWakeUpNotifier __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOWakeUpNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Context = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Raw handle of the Java class, for other code in the assembly that needs the class
		/// reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Routes the base class's member lookups through this type's table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Protected, so that subclasses and the invoker can wrap an existing Java object.
		/// </summary>
		protected NAOWakeUpNotifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOWakeUpNotifier']/constructor[@name='NAOWakeUpNotifier' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NAOWakeUpNotifier () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java instance is attached, so no second Java object is
			// created.
			if (Handle != IntPtr.Zero)
				return;

				// The runtime type of this, not NAOWakeUpNotifier, selects which Java class is
				// instantiated; the reference is bound before the Java constructor runs.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The five no-argument callbacks below all follow this pattern, using _JniMarshal_PP_V for
		/// void returns; each n_ method forwards to the matching managed member.
		/// </summary>
		static Delegate cb_onEnterBeaconArea;
#pragma warning disable 0169
		static Delegate GetOnEnterBeaconAreaHandler ()
		{
			if (cb_onEnterBeaconArea == null)
				cb_onEnterBeaconArea = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnEnterBeaconArea);
			return cb_onEnterBeaconArea;
		}

		static void n_OnEnterBeaconArea (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer of the Java object and runs its OnEnterBeaconArea, which
			// is either a subclass override or the invoker's Java call.
			global::Galraria.Nao.NAOWakeUpNotifier __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOWakeUpNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnEnterBeaconArea ();
		}
#pragma warning restore 0169

		static Delegate cb_onEnterGPSArea;
#pragma warning disable 0169
		static Delegate GetOnEnterGPSAreaHandler ()
		{
			if (cb_onEnterGPSArea == null)
				cb_onEnterGPSArea = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnEnterGPSArea);
			return cb_onEnterGPSArea;
		}

		static void n_OnEnterGPSArea (IntPtr jnienv, IntPtr native__this)
		{
			global::Galraria.Nao.NAOWakeUpNotifier __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOWakeUpNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed OnEnterGPSArea; unless a subclass overrides it, the base version
			// calls straight back into Java.
			__this.OnEnterGPSArea ();
		}
#pragma warning restore 0169

		static Delegate cb_onExitBeaconArea;
#pragma warning disable 0169
		static Delegate GetOnExitBeaconAreaHandler ()
		{
			if (cb_onExitBeaconArea == null)
				cb_onExitBeaconArea = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnExitBeaconArea);
			return cb_onExitBeaconArea;
		}

		static void n_OnExitBeaconArea (IntPtr jnienv, IntPtr native__this)
		{
			global::Galraria.Nao.NAOWakeUpNotifier __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOWakeUpNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards onExitBeaconArea to the managed member, with the this reference left owned
			// by Java.
			__this.OnExitBeaconArea ();
		}
#pragma warning restore 0169

		static Delegate cb_onExitCoverage;
#pragma warning disable 0169
		static Delegate GetOnExitCoverageHandler ()
		{
			if (cb_onExitCoverage == null)
				cb_onExitCoverage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnExitCoverage);
			return cb_onExitCoverage;
		}

		static void n_OnExitCoverage (IntPtr jnienv, IntPtr native__this)
		{
			global::Galraria.Nao.NAOWakeUpNotifier __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOWakeUpNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards onExitCoverage to the managed member; the default implementation calls the
			// Java method.
			__this.OnExitCoverage ();
		}
#pragma warning restore 0169

		static Delegate cb_onExitGPSArea;
#pragma warning disable 0169
		static Delegate GetOnExitGPSAreaHandler ()
		{
			if (cb_onExitGPSArea == null)
				cb_onExitGPSArea = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnExitGPSArea);
			return cb_onExitGPSArea;
		}

		static void n_OnExitGPSArea (IntPtr jnienv, IntPtr native__this)
		{
			global::Galraria.Nao.NAOWakeUpNotifier __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOWakeUpNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards onExitGPSArea to the managed member, resolved from the Java this handle.
			__this.OnExitGPSArea ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the other callbacks, wakeUpNotification returns an object, so its delegate uses
		/// _JniMarshal_PP_L.
		/// </summary>
		static Delegate cb_wakeUpNotification;
#pragma warning disable 0169
		static Delegate GetWakeUpNotificationHandler ()
		{
			if (cb_wakeUpNotification == null)
				cb_wakeUpNotification = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WakeUpNotification);
			return cb_wakeUpNotification;
		}

		static IntPtr n_WakeUpNotification (IntPtr jnienv, IntPtr native__this)
		{
			global::Galraria.Nao.NAOWakeUpNotifier __this = global::Java.Lang.Object.GetObject<global::Galraria.Nao.NAOWakeUpNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Notification's handle is handed back to Java as a new local reference, which
			// Java then owns.
			return JNIEnv.ToLocalJniHandle (__this.WakeUpNotification ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOWakeUpNotifier']/method[@name='getContext' and count(parameter)=0]"
		public virtual unsafe global::Android.Content.Context? Context {
			// The getter and setter call Java getContext and setContext through the
			// virtual-dispatch helpers; a subclass that overrides Context and calls base reaches
			// the Java implementation this way.
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getContext.()Landroid/content/Context;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setContext", "(Landroid/content/Context;)V", "GetSetContext_Landroid_content_Context_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Context is passed to Java as a null reference; GC.KeepAlive holds
					// value until setContext returns.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setContext.(Landroid/content/Context;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOWakeUpNotifier']/method[@name='onEnterBeaconArea' and count(parameter)=0]"
		[Register ("onEnterBeaconArea", "()V", "GetOnEnterBeaconAreaHandler")]
		public abstract void OnEnterBeaconArea ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOWakeUpNotifier']/method[@name='onEnterGPSArea' and count(parameter)=0]"
		[Register ("onEnterGPSArea", "()V", "GetOnEnterGPSAreaHandler")]
		public virtual unsafe void OnEnterGPSArea ()
		{
			// The default runs the Java onEnterGPSArea; a C# override replaces what Java reaches
			// through n_OnEnterGPSArea.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onEnterGPSArea.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOWakeUpNotifier']/method[@name='onExitBeaconArea' and count(parameter)=0]"
		[Register ("onExitBeaconArea", "()V", "GetOnExitBeaconAreaHandler")]
		public virtual unsafe void OnExitBeaconArea ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onExitBeaconArea.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOWakeUpNotifier']/method[@name='onExitCoverage' and count(parameter)=0]"
		[Register ("onExitCoverage", "()V", "GetOnExitCoverageHandler")]
		public virtual unsafe void OnExitCoverage ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onExitCoverage.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOWakeUpNotifier']/method[@name='onExitGPSArea' and count(parameter)=0]"
		[Register ("onExitGPSArea", "()V", "GetOnExitGPSAreaHandler")]
		public virtual unsafe void OnExitGPSArea ()
		{
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onExitGPSArea.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOWakeUpNotifier']/method[@name='wakeUpNotification' and count(parameter)=0]"
		[Register ("wakeUpNotification", "()Landroid/app/Notification;", "GetWakeUpNotificationHandler")]
		public virtual unsafe global::Android.App.Notification WakeUpNotification ()
		{
			// Wraps the Notification built by the Java wakeUpNotification; the wrapper owns the
			// returned local reference.
			return global::Java.Lang.Object.GetObject<global::Android.App.Notification> (_members.InstanceMethods.InvokeVirtualObjectMethod ("wakeUpNotification.()Landroid/app/Notification;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Wrapper used for a Java NAOWakeUpNotifier that has no managed subclass; it is registered
	/// under the same Java class name and fills in the abstract member.
	/// </summary>
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/external/NAOWakeUpNotifier", DoNotGenerateAcw=true)]
	internal class NAOWakeUpNotifierInvoker : NAOWakeUpNotifier {
		/// <summary>
		/// Only ever wraps an existing Java object and never constructs one itself.
		/// </summary>
		public NAOWakeUpNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Separate table keyed to the invoker type, so ThresholdType reports
		/// NAOWakeUpNotifierInvoker.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/galraria/naosdk/api/external/NAOWakeUpNotifier", typeof (NAOWakeUpNotifierInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api.external']/class[@name='NAOWakeUpNotifier']/method[@name='onEnterBeaconArea' and count(parameter)=0]"
		[Register ("onEnterBeaconArea", "()V", "GetOnEnterBeaconAreaHandler")]
		public override unsafe void OnEnterBeaconArea ()
		{
			// InvokeAbstractVoidMethod dispatches virtually on the Java object, so the Java
			// object's own onEnterBeaconArea runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("onEnterBeaconArea.()V", this, null);
		}
	}
}
