/*
 * Wraps a Java Android view class as an abstract managed RelativeLayout subclass, so C# code can
 * call its Java methods and Java code can call back into managed overrides. Each bound Java method
 * pairs a managed wrapper with a static callback. The wrapper invokes the Java method virtually
 * through JNI, using a member table keyed by "name.signature" strings. The callback, built lazily
 * as a delegate, lets Java reach the managed override. A nested listener interface comes with an
 * invoker that wraps a Java-side listener and an implementor that turns Java callbacks into
 * managed event handlers. A nested enum wrapper exposes the Java enum's constants and its static
 * valueOf and values methods.
 */
using System;
using Android.Runtime;
using Android.Widget;

using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;

using static Android.Runtime.JNIEnv;
using Android.Content;
using Selnora.Meridian.Editor;

namespace Selnora.Meridian.Maps.LevelPicker
{
    /// <summary>
    /// Binds to an existing Java class of this name; DoNotGenerateAcw stops a separate Java wrapper
    /// class from being produced for this type. Managed subclasses must implement SetSelectedLevel
    /// and ToggleExpanded, which Java reaches through their callbacks.
    /// </summary>
    [global::Android.Runtime.Register("com/sysanex/meridian/maps/levelpicker/LevelPickerControl", DoNotGenerateAcw = true)]
    public abstract class LevelPickerControl : RelativeLayout
    {
		/// <summary>
		/// JNI class handle held by the shared member table; callers must not delete it, because
		/// the table owns it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "That's the nature of L/M/V/G/Invoker.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override	unsafe global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Shared by every instance; method and field IDs looked up through the "name.signature"
		/// strings below are cached here after their first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/levelpicker/LevelPickerControl", typeof (LevelPickerControl));

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected LevelPickerControl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe LevelPickerControl (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A single JNI argument; a null context is passed as a null Java reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// StartCreateInstance creates the Java object for GetType(), so a managed subclass
				// gets its own Java peer type. The handle is set before FinishCreateInstance runs
				// the Java constructor, so virtual calls made during construction can already find
				// this managed object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps context, and with it its Java reference, from being collected before the
				// JNI call returns.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Created on first request and then reused; the getter's Register attribute names
		/// GetIsExpandedHandler, which lets the runtime find this callback when it binds native
		/// methods for a managed subclass.
		/// </summary>
		static Delegate cb_isExpanded;
#pragma warning disable 0169
		static Delegate GetIsExpandedHandler ()
		{
			if (cb_isExpanded == null)
				cb_isExpanded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsExpanded);
			return cb_isExpanded;
		}

		/// <summary>
		/// Java's isExpanded call lands here for managed subclasses. The peer is looked up without
		/// taking ownership of the reference, and the managed Expanded is read, so an override
		/// runs.
		/// </summary>
		static bool n_IsExpanded (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Expanded;
		}
#pragma warning restore 0169

		static Delegate cb_setExpanded_Z;
#pragma warning disable 0169
		static Delegate GetSetExpanded_ZHandler ()
		{
			if (cb_setExpanded_Z == null)
				cb_setExpanded_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetExpanded_Z);
			return cb_setExpanded_Z;
		}

		/// <summary>
		/// Reverse path of setExpanded: finds the managed peer and assigns the managed property,
		/// which runs any override of the setter.
		/// </summary>
		static void n_SetExpanded_Z (IntPtr jnienv, IntPtr native__this, bool expanded)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Expanded = expanded;
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.InstanceMethodInfo.InvokeVirtualBooleanMethod(String, IJavaPeerable, JniArgumentValue*)' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code. Used by and for generated Android wrappers.", Justification = "This is part of generated Android component wrapper methods")]
		public virtual unsafe bool Expanded {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps.levelpicker']/class[@name='LevelPickerControl']/method[@name='isExpanded' and count(parameter)=0]"
			[Register ("isExpanded", "()Z", "GetIsExpandedHandler")]
			get {
				// Invokes Java isExpanded virtually; the id string is the cache key in the member
				// table.
				const string __id = "isExpanded.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps.levelpicker']/class[@name='LevelPickerControl']/method[@name='setExpanded' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setExpanded", "(Z)V", "GetSetExpanded_ZHandler")]
			set {
				// Passes the bool as the only JNI argument to Java setExpanded.
				const string __id = "setExpanded.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate cb_getMapGroupKey;
#pragma warning disable 0169
		static Delegate GetGetMapGroupKeyHandler ()
		{
			if (cb_getMapGroupKey == null)
				cb_getMapGroupKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMapGroupKey);
			return cb_getMapGroupKey;
		}

		/// <summary>
		/// Returns a new local JNI reference to the managed key, which the Java caller receives as
		/// the method's result.
		/// </summary>
		static IntPtr n_GetMapGroupKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MapGroupKey);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.InstanceMethodInfo.InvokeVirtualObjectMethod(String, IJavaPeerable, JniArgumentValue*)' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code. Used by and for generated Android wrappers.", Justification = "This is part of generated Android component wrapper methods")]
		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey MapGroupKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps.levelpicker']/class[@name='LevelPickerControl']/method[@name='getMapGroupKey' and count(parameter)=0]"
			[Register ("getMapGroupKey", "()Lcom/sysanex/meridian/editor/EditorKey;", "GetGetMapGroupKeyHandler")]
			get {
				// The property has no managed setter; writes go through the protected
				// SetMapGroupKey method instead.
				const string __id = "getMapGroupKey.()Lcom/sysanex/meridian/editor/EditorKey;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it, so no JNI local reference leaks per read.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.InstanceMethodInfo.InvokeVirtualObjectMethod(String, IJavaPeerable, JniArgumentValue*)' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code. Used by and for generated Android wrappers.", Justification = "This is part of generated Android component wrapper methods")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "That's the nature of L/M/V/G/Invoker.")]
		static Delegate cb_getMapInfoForKey_Lcom_sysanex_meridian_editor_EditorKey_;
#pragma warning disable 0169
		static Delegate GetGetMapInfoForKey_Lcom_sysanex_meridian_editor_EditorKey_Handler ()
		{
			if (cb_getMapInfoForKey_Lcom_sysanex_meridian_editor_EditorKey_ == null)
				cb_getMapInfoForKey_Lcom_sysanex_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetMapInfoForKey_Lcom_sysanex_meridian_editor_EditorKey_);
			return cb_getMapInfoForKey_Lcom_sysanex_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// Converts both the receiving object and the Java key to managed peers, runs the managed
		/// virtual GetMapInfoForKey, and returns its result as a local reference.
		/// </summary>
		static IntPtr n_GetMapInfoForKey_Lcom_sysanex_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_editorKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var editorKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_editorKey, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetMapInfoForKey (editorKey));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps.levelpicker']/class[@name='LevelPickerControl']/method[@name='getMapInfoForKey' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.editor.EditorKey']]"
		[Register ("getMapInfoForKey", "(Lcom/sysanex/meridian/editor/EditorKey;)Lcom/sysanex/meridian/maps/MapInfo;", "GetGetMapInfoForKey_Lcom_sysanex_meridian_editor_EditorKey_Handler")]
		public virtual unsafe global::Selnora.Meridian.Maps.MapInfo GetMapInfoForKey (global::Selnora.Meridian.Editor.EditorKey? editorKey)
		{
			// A null key is sent to Java as a null reference; the result wrapper takes ownership
			// of the returned local reference.
			const string __id = "getMapInfoForKey.(Lcom/sysanex/meridian/editor/EditorKey;)Lcom/sysanex/meridian/maps/MapInfo;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (editorKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) editorKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps editorKey alive until the Java call has used its handle.
				GC.KeepAlive (editorKey);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.InstanceMethodInfo.InvokeVirtualVoidMethod(String, IJavaPeerable, JniArgumentValue*)' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code. Used by and for generated Android wrappers.", Justification = "This is part of generated Android component wrapper methods")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "That's the nature of L/M/V/G/Invoker.")]
		static Delegate cb_setListener_Lcom_sysanex_meridian_maps_levelpicker_LevelPickerControl_Listener_;
#pragma warning disable 0169
		static Delegate GetSetListener_Lcom_sysanex_meridian_maps_levelpicker_LevelPickerControl_Listener_Handler ()
		{
			if (cb_setListener_Lcom_sysanex_meridian_maps_levelpicker_LevelPickerControl_Listener_ == null)
				cb_setListener_Lcom_sysanex_meridian_maps_levelpicker_LevelPickerControl_Listener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetListener_Lcom_sysanex_meridian_maps_levelpicker_LevelPickerControl_Listener_);
			return cb_setListener_Lcom_sysanex_meridian_maps_levelpicker_LevelPickerControl_Listener_;
		}

		/// <summary>
		/// The listener is not asserted non-null, so a null listener from Java reaches SetListener
		/// as null.
		/// </summary>
		static void n_SetListener_Lcom_sysanex_meridian_maps_levelpicker_LevelPickerControl_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var listener = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl.IListener> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (listener);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps.levelpicker']/class[@name='LevelPickerControl']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.levelpicker.LevelPickerControl.Listener']]"
		[Register ("setListener", "(Lcom/sysanex/meridian/maps/levelpicker/LevelPickerControl$Listener;)V", "GetSetListener_Lcom_sysanex_meridian_maps_levelpicker_LevelPickerControl_Listener_Handler")]
		public virtual unsafe void SetListener (global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl.IListener? listener)
		{
			const string __id = "setListener.(Lcom/sysanex/meridian/maps/levelpicker/LevelPickerControl$Listener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast requires the listener to be a Java.Lang.Object; a managed IListener
				// that does not derive from it throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.InstanceMethodInfo.InvokeVirtualVoidMethod(String, IJavaPeerable, JniArgumentValue*)' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code. Used by and for generated Android wrappers.", Justification = "This is part of generated Android component wrapper methods")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "That's the nature of L/M/V/G/Invoker.")]
		static Delegate cb_setMapGroupKey_Lcom_sysanex_meridian_editor_EditorKey_;
#pragma warning disable 0169
		static Delegate GetSetMapGroupKey_Lcom_sysanex_meridian_editor_EditorKey_Handler ()
		{
			if (cb_setMapGroupKey_Lcom_sysanex_meridian_editor_EditorKey_ == null)
				cb_setMapGroupKey_Lcom_sysanex_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMapGroupKey_Lcom_sysanex_meridian_editor_EditorKey_);
			return cb_setMapGroupKey_Lcom_sysanex_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// Java's setMapGroupKey reaches the managed protected override through this callback.
		/// </summary>
		static void n_SetMapGroupKey_Lcom_sysanex_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_editorKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var editorKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_editorKey, JniHandleOwnership.DoNotTransfer)!;
			__this.SetMapGroupKey (editorKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps.levelpicker']/class[@name='LevelPickerControl']/method[@name='setMapGroupKey' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.editor.EditorKey']]"
		[Register ("setMapGroupKey", "(Lcom/sysanex/meridian/editor/EditorKey;)V", "GetSetMapGroupKey_Lcom_sysanex_meridian_editor_EditorKey_Handler")]
		protected virtual unsafe void SetMapGroupKey (global::Selnora.Meridian.Editor.EditorKey? editorKey)
		{
			// Protected, so only subclasses can change the key; a null key becomes a null Java
			// reference.
			const string __id = "setMapGroupKey.(Lcom/sysanex/meridian/editor/EditorKey;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (editorKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) editorKey).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (editorKey);
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Using member 'Java.Interop.JniPeerMembers.InstanceMethodInfo.InvokeVirtualVoidMethod(String, IJavaPeerable, JniArgumentValue*)' which has 'RequiresUnreferencedCodeAttribute' can break functionality when trimming application code. Used by and for generated Android wrappers.", Justification = "This is part of generated Android component wrapper methods")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2111:Method with parameters or return value with `DynamicallyAccessedMembersAttribute` is accessed via reflection. Trimmer can't guarantee availability of the requirements of the method.", Justification = "That's the nature of L/M/V/G/Invoker.")]
		static Delegate cb_setSelectedLevel_Lcom_sysanex_meridian_editor_EditorKey_;
#pragma warning disable 0169
		static Delegate GetSetSelectedLevel_Lcom_sysanex_meridian_editor_EditorKey_Handler ()
		{
			if (cb_setSelectedLevel_Lcom_sysanex_meridian_editor_EditorKey_ == null)
				cb_setSelectedLevel_Lcom_sysanex_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSelectedLevel_Lcom_sysanex_meridian_editor_EditorKey_);
			return cb_setSelectedLevel_Lcom_sysanex_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// SetSelectedLevel is abstract, so this callback always lands in a subclass override; no
		/// managed wrapper calls the Java method directly.
		/// </summary>
		static void n_SetSelectedLevel_Lcom_sysanex_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_editorKey)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var editorKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_editorKey, JniHandleOwnership.DoNotTransfer)!;
			__this.SetSelectedLevel (editorKey);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps.levelpicker']/class[@name='LevelPickerControl']/method[@name='setSelectedLevel' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.editor.EditorKey']]"
		[Register ("setSelectedLevel", "(Lcom/sysanex/meridian/editor/EditorKey;)V", "GetSetSelectedLevel_Lcom_sysanex_meridian_editor_EditorKey_Handler")]
		public abstract void SetSelectedLevel (global::Selnora.Meridian.Editor.EditorKey? p0);

		static Delegate cb_toggleExpanded;
#pragma warning disable 0169
		static Delegate GetToggleExpandedHandler ()
		{
			if (cb_toggleExpanded == null)
				cb_toggleExpanded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ToggleExpanded);
			return cb_toggleExpanded;
		}

		/// <summary>
		/// Java's toggleExpanded reaches the abstract managed ToggleExpanded through here, so the
		/// subclass implementation decides what toggling does.
		/// </summary>
		static void n_ToggleExpanded (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ToggleExpanded ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps.levelpicker']/class[@name='LevelPickerControl']/method[@name='toggleExpanded' and count(parameter)=0]"
		[Register ("toggleExpanded", "()V", "GetToggleExpandedHandler")]
		public abstract void ToggleExpanded ();

		/// <summary>
		/// Events raised through the new implementor report this control as their sender.
		/// </summary>
		private LevelPickerControl.IListenerImplementor __CreateIListenerImplementor ()
		{
			return new LevelPickerControl.IListenerImplementor (this);
		}
		
		/// <summary>
		/// Wraps a Java object that implements Listener, so managed code can hold it as an
		/// IListener and call its methods through JNI.
		/// </summary>
		[Register ("com/sysanex/meridian/maps/levelpicker/LevelPickerControl$Listener", DoNotGenerateAcw=true)]
		internal class IListenerInvoker : Java.Lang.Object, IListener {
			/// <summary>
			/// Per-instance global reference to the wrapped object's runtime class; method IDs are
			/// resolved against it rather than against the interface class.
			/// </summary>
			nint class_ref;

			 /// <summary>
			 /// Keyed to the Listener interface; java_class_ref from this table is used only to
			 /// check a handle's type.
			 /// </summary>
			 static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/levelpicker/LevelPickerControl$Listener", typeof (IListenerInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Hides the base GetObject so lookups return the interface type directly.
			/// </summary>
			public static new LevelPickerControl.IListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<LevelPickerControl.IListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor receives the handle, so an object that does not
			/// implement Listener throws InvalidCastException naming its real class instead of
			/// becoming a wrapper.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.sysanex.meridian.maps.levelpicker.LevelPickerControl.Listener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference once; zeroing it makes a second Dispose skip the
			/// deletion.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass yields a local reference, which is promoted to a global one so it
				// outlives the current JNI frame; the local reference is then freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Callback that Java uses when a managed IListener implementation must receive
			/// onCurrentLevelReselected.
			/// </summary>
			static Delegate? cb_onCurrentLevelReselected;
#pragma warning disable 0169
			static Delegate GetOnCurrentLevelReselectedHandler ()
			{
				if (cb_onCurrentLevelReselected == null)
					cb_onCurrentLevelReselected = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCurrentLevelReselected);
				return cb_onCurrentLevelReselected;
			}

			/// <summary>
			/// Resolves the managed listener behind the Java reference and forwards the call to it.
			/// </summary>
			static void n_OnCurrentLevelReselected (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnCurrentLevelReselected ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Resolved on first call and cached per instance, because it depends on this object's
			/// own class.
			/// </summary>
			IntPtr id_onCurrentLevelReselected;
			public unsafe void OnCurrentLevelReselected ()
			{
				if (id_onCurrentLevelReselected == IntPtr.Zero)
					id_onCurrentLevelReselected = JNIEnv.GetMethodID (class_ref, "onCurrentLevelReselected", "()V");
				// Calls the Java listener's onCurrentLevelReselected on the wrapped handle.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onCurrentLevelReselected);
			}

			static Delegate? cb_onLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_;
#pragma warning disable 0169
			/// <summary>
			/// Lazily built callback for onLevelSelected, reused after the first request.
			/// </summary>
			static Delegate GetOnLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_Handler ()
			{
				if (cb_onLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_ == null)
					cb_onLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_);
				return cb_onLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_;
			}

			/// <summary>
			/// The MapInfo argument is asserted non-null before it is passed to the managed
			/// listener.
			/// </summary>
			static void n_OnLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapInfo)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var mapInfo = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo> (native_mapInfo, JniHandleOwnership.DoNotTransfer)!;
				__this.OnLevelSelected (mapInfo);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached on the first OnLevelSelected call, as with the other method IDs in this
			/// invoker.
			/// </summary>
			IntPtr id_onLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_;
			public unsafe void OnLevelSelected (global::Selnora.Meridian.Maps.MapInfo mapInfo)
			{
				if (id_onLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_ == IntPtr.Zero)
					id_onLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_ = JNIEnv.GetMethodID (class_ref, "onLevelSelected", "(Lcom/sysanex/meridian/maps/MapInfo;)V");
				JValue* __args = stackalloc JValue [1];
				// Wraps the MapInfo's Java handle as the single JNI argument to onLevelSelected.
				__args [0] = new JValue (mapInfo);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_, __args);
			}

			static Delegate? cb_onLevelsLoaded;
#pragma warning disable 0169
			static Delegate GetOnLevelsLoadedHandler ()
			{
				if (cb_onLevelsLoaded == null)
					cb_onLevelsLoaded = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnLevelsLoaded);
				return cb_onLevelsLoaded;
			}

			/// <summary>
			/// Forwards Java's onLevelsLoaded to the managed listener found for the reference.
			/// </summary>
			static void n_OnLevelsLoaded (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.LevelPicker.LevelPickerControl.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnLevelsLoaded ();
			}
#pragma warning restore 0169

			IntPtr id_onLevelsLoaded;
			public unsafe void OnLevelsLoaded ()
			{
				// The lookup happens once per invoker instance; later calls reuse the ID.
				if (id_onLevelsLoaded == IntPtr.Zero)
					id_onLevelsLoaded = JNIEnv.GetMethodID (class_ref, "onLevelsLoaded", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLevelsLoaded);
			}
		}

		/// <summary>
		/// Carries the MapInfo from onLevelSelected to managed handlers, exposed as P0.
		/// </summary>
		public class LevelSelectedEventArgs : global::System.EventArgs {
			public LevelSelectedEventArgs (global::Selnora.Meridian.Maps.MapInfo mapInfo)
			{
				this.p0 = mapInfo;
			}

			global::Selnora.Meridian.Maps.MapInfo p0;
			public global::Selnora.Meridian.Maps.MapInfo P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Java object under the mono/ name whose listener calls return to this class's methods,
		/// which raise the handler fields below.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/sysanex/meridian/maps/levelpicker/LevelPickerControl_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {

			/// <summary>
			/// The object passed as sender to every handler; __CreateIListenerImplementor sets it
			/// to the owning control.
			/// </summary>
			object sender;

			public IListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/sysanex/meridian/maps/levelpicker/LevelPickerControl_ListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// The Java object is created and handed to the base wrapper first; the Java
				// no-argument constructor then runs with the handle already set.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnCurrentLevelReselected ()
			{
				// Copies the field into a local first, so a handler removed between the null check
				// and the call cannot cause a NullReferenceException.
				EventHandler? __h = OnCurrentLevelReselectedHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			public EventHandler? OnCurrentLevelReselectedHandler;
			public void OnLevelSelected (global::Selnora.Meridian.Maps.MapInfo mapInfo)
			{
				// Same copy-then-check pattern; the MapInfo from Java is wrapped in
				// LevelSelectedEventArgs for the handlers.
				EventHandler<LevelSelectedEventArgs>? __h = OnLevelSelectedHandler;
				if (__h != null)
					__h (sender, new LevelSelectedEventArgs (mapInfo));
			}

			public EventHandler<LevelSelectedEventArgs>? OnLevelSelectedHandler;
			public void OnLevelsLoaded ()
			{
				// Raises OnLevelsLoadedHandler with empty EventArgs when a handler is attached.
				EventHandler? __h = OnLevelsLoadedHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}
			public EventHandler? OnLevelsLoadedHandler;

			/// <summary>
			/// True only when all three handler fields are null, meaning the implementor has
			/// nothing left to forward.
			/// </summary>
			internal static bool __IsEmpty (IListenerImplementor value)
			{
				return value.OnCurrentLevelReselectedHandler == null && value.OnLevelSelectedHandler == null && value.OnLevelsLoadedHandler == null;
			}
		}

		/// <summary>
		/// The third Register argument names IListenerInvoker as the type that wraps Java
		/// implementations; each method's Register names its callback getter on that invoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/sysanex/meridian/maps/levelpicker/LevelPickerControl$Listener", "", "Selnora.Meridian.Maps.LevelPicker.LevelPickerControl/IListenerInvoker")]
		public interface IListener : IJavaObject, IDisposable {

			[Register ("onCurrentLevelReselected", "()V", "GetOnCurrentLevelReselectedHandler:Selnora.Meridian.Maps.LevelPicker.LevelPickerControl/IListenerInvoker, Selnora.Meridian")]
			void OnCurrentLevelReselected ();

			[Register ("onLevelSelected", "(Lcom/sysanex/meridian/maps/MapInfo;)V", "GetOnLevelSelected_Lcom_sysanex_meridian_maps_MapInfo_Handler:Selnora.Meridian.Maps.LevelPicker.LevelPickerControl/IListenerInvoker, Selnora.Meridian")]
			void OnLevelSelected (global::Selnora.Meridian.Maps.MapInfo p0);

			[Register ("onLevelsLoaded", "()V", "GetOnLevelsLoadedHandler:Selnora.Meridian.Maps.LevelPicker.LevelPickerControl/IListenerInvoker, Selnora.Meridian")]
			void OnLevelsLoaded ();
		}

		/// <summary>
		/// Wraps the nested Java enum; instances come only from Java, through the static fields,
		/// ValueOf or Values.
		/// </summary>
		[global::Android.Runtime.Register ("com/sysanex/meridian/maps/levelpicker/LevelPickerControl$PickerStyle", DoNotGenerateAcw = true)]
		public sealed class PickerStyle : global::Java.Lang.Enum {

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/levelpicker/LevelPickerControl$PickerStyle", typeof (PickerStyle));

			/// <summary>
			/// Hides the base class_ref so code in this type gets the enum's own Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so managed code cannot create values that have no Java enum constant
			/// behind them.
			/// </summary>
			internal PickerStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/sysanex/meridian/maps/levelpicker/LevelPickerControl$PickerStyle;", "")]
			public static unsafe LevelPickerControl.PickerStyle ValueOf (string name)
			{
				// Creates a local Java string for the name; the finally block deletes it whether
				// or not valueOf throws. An unknown name makes Java's Enum.valueOf throw
				// IllegalArgumentException.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/sysanex/meridian/maps/levelpicker/LevelPickerControl$PickerStyle;", __args);
					return global::Java.Lang.Object.GetObject<LevelPickerControl.PickerStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("values", "()[Lcom/sysanex/meridian/maps/levelpicker/LevelPickerControl$PickerStyle;", "")]
			public static unsafe LevelPickerControl.PickerStyle[] Values ()
			{
				// Calls Java values and converts the returned Java array into a managed
				// PickerStyle array, releasing the array's local reference.
				const string __id = "values.()[Lcom/sysanex/meridian/maps/levelpicker/LevelPickerControl$PickerStyle;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (LevelPickerControl.PickerStyle[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (LevelPickerControl.PickerStyle));
			}

			[Register ("PICKER_FLOOR_LIST")]
			public static LevelPickerControl.PickerStyle PickerFloorList {
				get {
					// Each read fetches the static field from Java again and wraps the result.
					const string __id = "PICKER_FLOOR_LIST.Lcom/sysanex/meridian/maps/levelpicker/LevelPickerControl$PickerStyle;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<LevelPickerControl.PickerStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("PICKER_SEARCH")]
			public static LevelPickerControl.PickerStyle PickerSearch {
				get {
					// Same pattern as PickerFloorList, for the PICKER_SEARCH constant.
					const string __id = "PICKER_SEARCH.Lcom/sysanex/meridian/maps/levelpicker/LevelPickerControl$PickerStyle;";
					var __rm = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<LevelPickerControl.PickerStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
