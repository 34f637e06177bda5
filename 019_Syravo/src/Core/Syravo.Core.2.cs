using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Core {
	[global::Android.Runtime.Register ("syravo/core/ActionHandlerRegistry", DoNotGenerateAcw=true)]
	internal class IActionHandlerRegistryInvoker : global::Java.Lang.Object, global::Syravo.Core.IActionHandlerRegistry {
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/core/ActionHandlerRegistry", typeof (IActionHandlerRegistryInvoker));

		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3095:Value assigned to 'Syravo.Core.IActionHandlerRegistry.ManagedType' was annotated with 'DynamicallyAccessedMembersAttribute', which cannot be guaranteed by analysis.", Justification = "There is no other way to mark interface implementations.")]
		protected override IntPtr ThresholdClass {
			// Points at the runtime class of this object instead of the interface, so inherited
			// JNI lookups resolve against the real implementation.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3095:Value assigned to 'Syravo.Core.IActionHandlerRegistry.ManagedType' was annotated with 'DynamicallyAccessedMembersAttribute', which cannot be guaranteed by analysis.", Justification = "There is no other way to mark interface implementations.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Syravo.Core.IActionHandlerRegistry GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Checking against the interface's Java class means any implementing class passes, not
			// only one exact type.
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "syravo.core.ActionHandlerRegistry"));
			return handle;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2091:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification="https://github.com/mono/linker/issues/6485")]
		protected override void Dispose (bool disposing)
		{
			// The global class reference is freed once and then zeroed, so a second Dispose call
			// does not delete it again.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The base class is disposed last, after this wrapper's own global reference has been
			// freed.
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs before the base constructor takes the handle, so a handle of another Java
		/// type throws InvalidCastException before any wrapper owns it.
		/// </summary>
		public IActionHandlerRegistryInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class of the actual Java object is kept as a global reference because a local
			// reference would become invalid once this JNI frame returns, and method IDs are
			// looked up against it later.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			// The local class reference is no longer needed once the global copy exists; freeing
			// it keeps the local reference table from filling up.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
		static Delegate cb_add_Lsyravo_core_ActionHandler_;
#pragma warning disable 0169
		static Delegate GetAdd_Lsyravo_core_ActionHandler_Handler ()
		{
			// The delegate is built once and kept in a static field so the native side always
			// reaches a live delegate that the garbage collector cannot reclaim.
			if (cb_add_Lsyravo_core_ActionHandler_ == null)
				cb_add_Lsyravo_core_ActionHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Add_Lsyravo_core_ActionHandler_);
			return cb_add_Lsyravo_core_ActionHandler_;
		}

		static void n_Add_Lsyravo_core_ActionHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action)
		{
			// Called from Java into managed code; DoNotTransfer leaves ownership of the incoming
			// references with the JNI caller.
			global::Syravo.Core.IActionHandlerRegistry __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Syravo.Core.IActionHandler? native_action__ = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (native_action, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Add (native_action__);
		}
#pragma warning restore 0169

		IntPtr id_add_Lsyravo_core_ActionHandler_;
		public unsafe void Add (global::Syravo.Core.IActionHandler? action)
		{
			// The method ID is looked up once for each instance and cached; it is found on the
			// runtime class, so it calls that class's implementation of the interface method.
			if (id_add_Lsyravo_core_ActionHandler_ == IntPtr.Zero)
				id_add_Lsyravo_core_ActionHandler_ = JNIEnv.GetMethodID (class_ref, "add", "(Lsyravo/core/ActionHandler;)V");
			JValue* __args = stackalloc JValue [1];
			// A null handler is passed to Java as a null reference (IntPtr.Zero), so the Java
			// method decides whether null is accepted.
			__args [0] = new JValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_add_Lsyravo_core_ActionHandler_, __args);
		}

		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_clear;
		}

		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Core.IActionHandlerRegistry __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Clear ();
		}
#pragma warning restore 0169

		IntPtr id_clear;
		public unsafe void Clear ()
		{
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_clear);
		}

		static Delegate cb_handlerByAction_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHandlerByAction_Ljava_lang_String_Handler ()
		{
			if (cb_handlerByAction_Ljava_lang_String_ == null)
				cb_handlerByAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HandlerByAction_Ljava_lang_String_);
			return cb_handlerByAction_Ljava_lang_String_;
		}

		static IntPtr n_HandlerByAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action)
		{
			global::Syravo.Core.IActionHandlerRegistry __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? action = Android.Runtime.JNIEnv.GetString (native_action, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to return; a null handler becomes
			// a null reference.
			return JNIEnv.ToLocalJniHandle (__this.HandlerByAction (action));
		}
#pragma warning restore 0169

		IntPtr id_handlerByAction_Ljava_lang_String_;
		public unsafe global::Syravo.Core.IActionHandler? HandlerByAction (string? action)
		{
			if (id_handlerByAction_Ljava_lang_String_ == IntPtr.Zero)
				id_handlerByAction_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "handlerByAction", "(Ljava/lang/String;)Lsyravo/core/ActionHandler;");
			IntPtr native_action = JNIEnv.NewString (action);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_action);
			// TransferLocalRef hands the returned local reference to the wrapper, which then owns
			// it; deleting it here as well would release it twice.
			global::Syravo.Core.IActionHandler __ret = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_handlerByAction_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			// The argument string is a local reference created by NewString and must be freed only
			// after the call returns, because Java reads it during the call.
			JNIEnv.DeleteLocalRef (native_action);
			return __ret;
		}

		static Delegate cb_handlersByAction_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHandlersByAction_Ljava_lang_String_Handler ()
		{
			if (cb_handlersByAction_Ljava_lang_String_ == null)
				cb_handlersByAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HandlersByAction_Ljava_lang_String_);
			return cb_handlersByAction_Ljava_lang_String_;
		}

		static IntPtr n_HandlersByAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action)
		{
			global::Syravo.Core.IActionHandlerRegistry __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? action = Android.Runtime.JNIEnv.GetString (native_action, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The managed list is copied into a Java list whose local reference goes back to the
			// Java caller.
			return global::Android.Runtime.JavaList<global::Syravo.Core.IActionHandler>.ToLocalJniHandle (__this.HandlersByAction (action));
		}
#pragma warning restore 0169

		IntPtr id_handlersByAction_Ljava_lang_String_;
		public unsafe global::System.Collections.Generic.IList<global::Syravo.Core.IActionHandler>? HandlersByAction (string? action)
		{
			if (id_handlersByAction_Ljava_lang_String_ == IntPtr.Zero)
				id_handlersByAction_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "handlersByAction", "(Ljava/lang/String;)Ljava/util/List;");
			IntPtr native_action = JNIEnv.NewString (action);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_action);
			// The returned java.util.List is wrapped with TransferLocalRef, so the list wrapper
			// owns that reference; only the argument string is freed below.
			global::System.Collections.Generic.IList<global::Syravo.Core.IActionHandler> __ret = global::Android.Runtime.JavaList<global::Syravo.Core.IActionHandler>.FromJniHandle (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_handlersByAction_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
			JNIEnv.DeleteLocalRef (native_action);
			return __ret;
		}

		static Delegate cb_remove_Lsyravo_core_ActionHandler_;
#pragma warning disable 0169
		static Delegate GetRemove_Lsyravo_core_ActionHandler_Handler ()
		{
			if (cb_remove_Lsyravo_core_ActionHandler_ == null)
				cb_remove_Lsyravo_core_ActionHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Remove_Lsyravo_core_ActionHandler_);
			return cb_remove_Lsyravo_core_ActionHandler_;
		}

		static void n_Remove_Lsyravo_core_ActionHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action)
		{
			global::Syravo.Core.IActionHandlerRegistry __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Syravo.Core.IActionHandler? native_action__ = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (native_action, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Remove (native_action__);
		}
#pragma warning restore 0169

		IntPtr id_remove_Lsyravo_core_ActionHandler_;
		public unsafe void Remove (global::Syravo.Core.IActionHandler? action)
		{
			if (id_remove_Lsyravo_core_ActionHandler_ == IntPtr.Zero)
				id_remove_Lsyravo_core_ActionHandler_ = JNIEnv.GetMethodID (class_ref, "remove", "(Lsyravo/core/ActionHandler;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_remove_Lsyravo_core_ActionHandler_, __args);
		}

		static Delegate cb_updateSettings_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetUpdateSettings_Ljava_util_Map_Handler ()
		{
			if (cb_updateSettings_Ljava_util_Map_ == null)
				cb_updateSettings_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateSettings_Ljava_util_Map_);
			return cb_updateSettings_Ljava_util_Map_;
		}

		static void n_UpdateSettings_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_settings)
		{
			global::Syravo.Core.IActionHandlerRegistry __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The incoming Java map is wrapped without taking ownership of its reference, since
			// Java owns it for the call.
			global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement>? settings = global::Android.Runtime.JavaDictionary<string, global::GoogleGson.JsonElement>.FromJniHandle (native_settings, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UpdateSettings (settings);
		}
#pragma warning restore 0169

		IntPtr id_updateSettings_Ljava_util_Map_;
		public unsafe void UpdateSettings (global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement>? settings)
		{
			if (id_updateSettings_Ljava_util_Map_ == IntPtr.Zero)
				id_updateSettings_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "updateSettings", "(Ljava/util/Map;)V");
			// The managed dictionary is converted to a java.util.Map for the length of the call;
			// changes Java makes to that map may not show up in the caller's dictionary.
			IntPtr native_settings = global::Android.Runtime.JavaDictionary<string, global::GoogleGson.JsonElement>.ToLocalJniHandle (settings);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_settings);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_updateSettings_Ljava_util_Map_, __args);
			// ToLocalJniHandle made a new local reference for the map, which is freed after the
			// Java call has used it; a null dictionary leaves nothing to free.
			JNIEnv.DeleteLocalRef (native_settings);
		}

	}

	[global::Android.Runtime.Register ("syravo/core/Identity", DoNotGenerateAcw=true)]
	internal class IIdentityInvoker : global::Java.Lang.Object, global::Syravo.Core.IIdentity {
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/core/Identity", typeof (IIdentityInvoker));

		IntPtr class_ref;

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3095:Value assigned to 'Syravo.Core.IIdentity.ManagedType' was annotated with 'DynamicallyAccessedMembersAttribute', which cannot be guaranteed by analysis.", Justification = "There is no other way to mark interface implementations.")]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3095:Value assigned to 'Syravo.Core.IIdentity.ManagedType' was annotated with 'DynamicallyAccessedMembersAttribute', which cannot be guaranteed by analysis.", Justification = "There is no other way to mark interface implementations.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static new global::Syravo.Core.IIdentity GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Syravo.Core.IIdentity> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "syravo.core.Identity"));
			return handle;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2091:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification="https://github.com/mono/linker/issues/6485")]
		protected override void Dispose (bool disposing)
		{
			// The global class reference is freed and zeroed before base disposal, so disposing
			// more than once is harmless.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Identity has no members to forward here; the invoker only validates the handle and holds
		/// its class reference.
		/// </summary>
		public IIdentityInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// As in the registry invoker, the runtime class is kept as a global reference and the
			// temporary local reference is freed right away.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
	}

}
