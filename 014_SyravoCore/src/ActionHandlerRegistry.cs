/*
 * Lets C# and Java call each other through the Java interface syravo/core/ActionHandlerRegistry, a
 * registry whose operations add, remove, clear, look up and configure IActionHandler objects.
 * IActionHandlerRegistry declares the operations, and IActionHandlerRegistryInvoker forwards each
 * managed call to a wrapped Java object. Each call looks up a JNI method id on the object's
 * concrete class, passes handler objects as their existing handles and strings or maps as
 * temporary local references, and wraps returned objects in managed peers. The static n_ methods
 * serve the opposite direction, converting Java arguments before calling a managed implementation.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Syravo.Core {

	// Metadata.xml XPath interface reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']"
	[global::Android.Runtime.Register ("syravo/core/ActionHandlerRegistry", DoNotGenerateAcw=true)]
	internal class IActionHandlerRegistryInvoker : global::Java.Lang.Object, global::Syravo.Core.IActionHandlerRegistry {

		/// <summary>
		/// Holds the JNI type information for the registry interface; java_class_ref reads its
		/// class handle from here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/core/ActionHandlerRegistry", typeof (IActionHandlerRegistryInvoker));

		/// <summary>
		/// Global reference to the wrapped object's runtime class; every method id below is
		/// resolved against it, so the constructor must set it before any call.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Used only by Validate to check that a handle implements the interface.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base class the concrete class from class_ref rather than the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a raw handle as an IActionHandlerRegistry; transfer decides who owns the incoming
		/// reference.
		/// </summary>
		public static global::Syravo.Core.IActionHandlerRegistry GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (handle, transfer);
		}

		/// <summary>
		/// Checked before the base constructor stores the handle; a non-implementing object throws
		/// InvalidCastException with its Java class name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "syravo.core.ActionHandlerRegistry"));
			return handle;
		}

		/// <summary>
		/// Releases the class reference once, zeroes it so a repeated Dispose does not delete it
		/// twice, then runs base disposal.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Here Handle already refers to the validated handle that the base constructor stored.
		/// </summary>
		public IActionHandlerRegistryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global reference so it outlives this
			// native frame, then freed to keep the local reference table from filling.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached so the native callback delegate is built only once across all registries.
		/// </summary>
		static Delegate cb_add_Lsyravo_core_ActionHandler_;
#pragma warning disable 0169
		static Delegate GetAdd_Lsyravo_core_ActionHandler_Handler ()
		{
			if (cb_add_Lsyravo_core_ActionHandler_ == null)
				cb_add_Lsyravo_core_ActionHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Add_Lsyravo_core_ActionHandler_);
			return cb_add_Lsyravo_core_ActionHandler_;
		}

		/// <summary>
		/// Java passes the handler as a raw handle, which is wrapped as an IActionHandler peer
		/// without taking the caller's reference.
		/// </summary>
		static void n_Add_Lsyravo_core_ActionHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Add (p0);
		}
#pragma warning restore 0169

		IntPtr id_add_Lsyravo_core_ActionHandler_;
		/// <summary>
		/// The handler's existing handle is passed directly, so no local reference is created and
		/// none needs freeing; a null handler is sent as a null handle.
		/// </summary>
		public unsafe void Add (global::Syravo.Core.IActionHandler p0)
		{
			if (id_add_Lsyravo_core_ActionHandler_ == IntPtr.Zero)
				id_add_Lsyravo_core_ActionHandler_ = JNIEnv.GetMethodID (class_ref, "add", "(Lsyravo/core/ActionHandler;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_add_Lsyravo_core_ActionHandler_, __args);
		}

		static Delegate cb_clear;
#pragma warning disable 0169
		/// <summary>
		/// Connector named by the Clear registration; it lazily builds and caches the delegate for
		/// n_Clear.
		/// </summary>
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_clear;
		}

		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		IntPtr id_clear;
		/// <summary>
		/// Takes no arguments, so there is no argument array; only the method id is looked up on
		/// first use.
		/// </summary>
		public void Clear ()
		{
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			JNIEnv.CallVoidMethod (Handle, id_clear);
		}

		static Delegate cb_handlerByAction_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHandlerByAction_Ljava_lang_String_Handler ()
		{
			if (cb_handlerByAction_Ljava_lang_String_ == null)
				cb_handlerByAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HandlerByAction_Ljava_lang_String_);
			return cb_handlerByAction_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the action string to a managed string and returns the chosen handler to Java as
		/// a new local reference.
		/// </summary>
		static IntPtr n_HandlerByAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.HandlerByAction (p0));
		}
#pragma warning restore 0169

		IntPtr id_handlerByAction_Ljava_lang_String_;
		/// <summary>
		/// Sends the action as a temporary Java string, then wraps the returned handler with
		/// TransferLocalRef so the wrapper owns that reference. The string is deleted only after
		/// the call has returned.
		/// </summary>
		public unsafe global::Syravo.Core.IActionHandler HandlerByAction (string p0)
		{
			if (id_handlerByAction_Ljava_lang_String_ == IntPtr.Zero)
				id_handlerByAction_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "handlerByAction", "(Ljava/lang/String;)Lsyravo/core/ActionHandler;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::Syravo.Core.IActionHandler __rm = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (JNIEnv.CallObjectMethod (Handle, id_handlerByAction_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

		static Delegate cb_handlersByAction_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHandlersByAction_Ljava_lang_String_Handler ()
		{
			if (cb_handlersByAction_Ljava_lang_String_ == null)
				cb_handlersByAction_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HandlersByAction_Ljava_lang_String_);
			return cb_handlersByAction_Ljava_lang_String_;
		}

		/// <summary>
		/// Turns the managed list result into a Java list local reference for the caller.
		/// </summary>
		static IntPtr n_HandlersByAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Syravo.Core.IActionHandler>.ToLocalJniHandle (__this.HandlersByAction (p0));
		}
#pragma warning restore 0169

		IntPtr id_handlersByAction_Ljava_lang_String_;
		/// <summary>
		/// The returned Java list is wrapped by JavaList.FromJniHandle with TransferLocalRef, so
		/// the result is a view backed by the Java list rather than a copy made here. The action
		/// string is freed after the call.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Syravo.Core.IActionHandler> HandlersByAction (string p0)
		{
			if (id_handlersByAction_Ljava_lang_String_ == IntPtr.Zero)
				id_handlersByAction_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "handlersByAction", "(Ljava/lang/String;)Ljava/util/List;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			global::System.Collections.Generic.IList<global::Syravo.Core.IActionHandler> __rm = global::Android.Runtime.JavaList<global::Syravo.Core.IActionHandler>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_handlersByAction_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

		static Delegate cb_remove_Lsyravo_core_ActionHandler_;
#pragma warning disable 0169
		static Delegate GetRemove_Lsyravo_core_ActionHandler_Handler ()
		{
			if (cb_remove_Lsyravo_core_ActionHandler_ == null)
				cb_remove_Lsyravo_core_ActionHandler_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Remove_Lsyravo_core_ActionHandler_);
			return cb_remove_Lsyravo_core_ActionHandler_;
		}

		/// <summary>
		/// Mirrors the Add callback, wrapping the raw handler handle before calling the managed
		/// Remove.
		/// </summary>
		static void n_Remove_Lsyravo_core_ActionHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Remove (p0);
		}
#pragma warning restore 0169

		IntPtr id_remove_Lsyravo_core_ActionHandler_;
		/// <summary>
		/// Like Add, it passes the handler's own handle, or a null handle for null, so there is
		/// nothing to free after the call.
		/// </summary>
		public unsafe void Remove (global::Syravo.Core.IActionHandler p0)
		{
			if (id_remove_Lsyravo_core_ActionHandler_ == IntPtr.Zero)
				id_remove_Lsyravo_core_ActionHandler_ = JNIEnv.GetMethodID (class_ref, "remove", "(Lsyravo/core/ActionHandler;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_remove_Lsyravo_core_ActionHandler_, __args);
		}

		static Delegate cb_updateSettings_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetUpdateSettings_Ljava_util_Map_Handler ()
		{
			if (cb_updateSettings_Ljava_util_Map_ == null)
				cb_updateSettings_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateSettings_Ljava_util_Map_);
			return cb_updateSettings_Ljava_util_Map_;
		}

		/// <summary>
		/// Exposes the incoming Java map as a JavaDictionary view with JsonElement values before
		/// forwarding it.
		/// </summary>
		static void n_UpdateSettings_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Android.Runtime.JavaDictionary<string, global::GoogleGson.JsonElement>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateSettings (p0);
		}
#pragma warning restore 0169

		IntPtr id_updateSettings_Ljava_util_Map_;
		/// <summary>
		/// Converts the settings to a Java map local reference that lives only for this call, then
		/// deletes it.
		/// </summary>
		public unsafe void UpdateSettings (global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement> p0)
		{
			if (id_updateSettings_Ljava_util_Map_ == IntPtr.Zero)
				id_updateSettings_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "updateSettings", "(Ljava/util/Map;)V");
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::GoogleGson.JsonElement>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_updateSettings_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}

namespace Syravo.Core
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']"
    [Register ("syravo/core/ActionHandlerRegistry", "", "Syravo.Core.IActionHandlerRegistryInvoker")]
    public interface IActionHandlerRegistry : IJavaObject, IDisposable, IJavaPeerable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']/method[@name='add' and count(parameter)=1 and parameter[1][@type='syravo.core.ActionHandler']]"
        [Register ("add", "(Lsyravo/core/ActionHandler;)V", "GetAdd_Lsyravo_core_ActionHandler_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Core")]
        void Add (global::Syravo.Core.IActionHandler p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']/method[@name='clear' and count(parameter)=0]"
        [Register ("clear", "()V", "GetClearHandler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Core")]
        void Clear ();

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']/method[@name='handlerByAction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("handlerByAction", "(Ljava/lang/String;)Lsyravo/core/ActionHandler;", "GetHandlerByAction_Ljava_lang_String_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Core")]
        global::Syravo.Core.IActionHandler HandlerByAction (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']/method[@name='handlersByAction' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("handlersByAction", "(Ljava/lang/String;)Ljava/util/List;", "GetHandlersByAction_Ljava_lang_String_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Core")]
        global::System.Collections.Generic.IList<global::Syravo.Core.IActionHandler> HandlersByAction (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='syravo.core.ActionHandler']]"
        [Register ("remove", "(Lsyravo/core/ActionHandler;)V", "GetRemove_Lsyravo_core_ActionHandler_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Core")]
        void Remove (global::Syravo.Core.IActionHandler p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandlerRegistry']/method[@name='updateSettings' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, com.google.gson.JsonElement&gt;']]"
        [Register ("updateSettings", "(Ljava/util/Map;)V", "GetUpdateSettings_Ljava_util_Map_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Core")]
        void UpdateSettings (global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement> p0);

    }
}
