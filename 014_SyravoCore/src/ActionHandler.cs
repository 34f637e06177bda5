/*
 * Lets C# code and Java code call each other through the Java interface syravo/core/ActionHandler.
 * IActionHandler declares the members, and each Register attribute pairs a Java method name and
 * JNI signature with a connector method on IActionHandlerInvoker. The invoker wraps a Java object
 * that implements the interface. Each managed call looks up a JNI method id on the object's class,
 * converts strings and maps to local JNI references, calls into Java, then frees those references.
 * The static n_ methods run in the other direction: Java calls a managed implementation, and they
 * turn raw handles into managed objects before calling the matching interface member.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Syravo.Core {

	// Metadata.xml XPath interface reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']"
	[global::Android.Runtime.Register ("syravo/core/ActionHandler", DoNotGenerateAcw=true)]
	internal class IActionHandlerInvoker : global::Java.Lang.Object, global::Syravo.Core.IActionHandler {

		/// <summary>
		/// Holds the JNI type information for the interface; both java_class_ref and JniPeerMembers
		/// read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/core/ActionHandler", typeof (IActionHandlerInvoker));

		/// <summary>
		/// A global reference to the runtime class of the wrapped object rather than the interface,
		/// so method ids resolve on the concrete class; it is set in the constructor and released
		/// in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The interface's own class handle, used only by Validate for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the concrete class held in class_ref, not the interface type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed wrapper for a raw handle; transfer states whether the caller's
		/// reference is handed over or kept.
		/// </summary>
		public static global::Syravo.Core.IActionHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before the handle is stored. A handle whose
		/// object does not implement the interface throws InvalidCastException naming its Java
		/// class, instead of producing a wrapper whose calls fail later.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "syravo.core.ActionHandler"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference at most once and zeroes the field, so a second
		/// Dispose skips the delete, then hands off to base disposal.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IActionHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that lasts only for the current native
			// frame. It is promoted to a global reference that lives as long as the wrapper, and
			// the local one is deleted so it does not pile up.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Caches the delegate so CreateDelegate runs only once; the interface's Register attribute
		/// names GetGetActionDescriptionHandler as the connector that supplies it.
		/// </summary>
		static Delegate cb_getActionDescription;
#pragma warning disable 0169
		static Delegate GetGetActionDescriptionHandler ()
		{
			if (cb_getActionDescription == null)
				cb_getActionDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetActionDescription);
			return cb_getActionDescription;
		}

		/// <summary>
		/// Called from Java on a managed implementation. DoNotTransfer leaves the caller's this
		/// reference alone, and the result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetActionDescription (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ActionDescription);
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means the method id has not been looked up yet; after the first read it is reused
		/// for this instance.
		/// </summary>
		IntPtr id_getActionDescription;
		public global::Syravo.Core.ActionDescription ActionDescription {
			get {
				if (id_getActionDescription == IntPtr.Zero)
					id_getActionDescription = JNIEnv.GetMethodID (class_ref, "getActionDescription", "()Lsyravo/core/ActionDescription;");
				// TransferLocalRef gives the local reference returned by CallObjectMethod to the
				// wrapper, which then owns it, so there is no separate DeleteLocalRef here.
				return global::Java.Lang.Object.GetObject<global::Syravo.Core.ActionDescription> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_getActionDescription), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPriority;
#pragma warning disable 0169
		static Delegate GetGetPriorityHandler ()
		{
			if (cb_getPriority == null)
				cb_getPriority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPriority);
			return cb_getPriority;
		}

		/// <summary>
		/// The int return passes through JNI unchanged, so no handle conversion is needed.
		/// </summary>
		static int n_GetPriority (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Priority;
		}
#pragma warning restore 0169

		IntPtr id_getPriority;
		/// <summary>
		/// Only the method id is cached; each read calls into Java again, so the value can change
		/// between reads.
		/// </summary>
		public int Priority {
			get {
				if (id_getPriority == IntPtr.Zero)
					id_getPriority = JNIEnv.GetMethodID (class_ref, "getPriority", "()I");
				return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getPriority);
			}
		}

		static Delegate cb_canHandle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCanHandle_Ljava_lang_String_Handler ()
		{
			if (cb_canHandle_Ljava_lang_String_ == null)
				cb_canHandle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanHandle_Ljava_lang_String_);
			return cb_canHandle_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a managed string before the managed CanHandle sees it; the
		/// caller keeps ownership of native_p0.
		/// </summary>
		static bool n_CanHandle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.CanHandle (p0);
		}
#pragma warning restore 0169

		IntPtr id_canHandle_Ljava_lang_String_;
		/// <summary>
		/// Creates a Java string as a local reference and passes it in a one-slot stack argument
		/// array. That reference is deleted only after CallBooleanMethod returns, because Java
		/// reads it during the call.
		/// </summary>
		public unsafe bool CanHandle (string p0)
		{
			if (id_canHandle_Ljava_lang_String_ == IntPtr.Zero)
				id_canHandle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "canHandle", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			bool __rm = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_canHandle_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __rm;
		}

		static Delegate cb_handle_Ljava_util_Map_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetHandle_Ljava_util_Map_Landroid_content_Context_Handler ()
		{
			if (cb_handle_Ljava_util_Map_Landroid_content_Context_ == null)
				cb_handle_Ljava_util_Map_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Handle_Ljava_util_Map_Landroid_content_Context_);
			return cb_handle_Ljava_util_Map_Landroid_content_Context_;
		}

		/// <summary>
		/// The map is exposed as a JavaDictionary view over the Java object and the context as its
		/// managed peer; neither takes ownership of the caller's references.
		/// </summary>
		static void n_Handle_Ljava_util_Map_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Handle (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_handle_Ljava_util_Map_Landroid_content_Context_;
		/// <summary>
		/// ToLocalJniHandle turns the managed dictionary into a Java map local reference, which is
		/// freed after the call. A null context is sent as a null handle rather than dereferenced.
		/// </summary>
		public unsafe void Handle (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0, global::Android.Content.Context p1)
		{
			if (id_handle_Ljava_util_Map_Landroid_content_Context_ == IntPtr.Zero)
				id_handle_Ljava_util_Map_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "handle", "(Ljava/util/Map;Landroid/content/Context;)V");
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_handle_Ljava_util_Map_Landroid_content_Context_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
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
		/// Same as the handle callback, but the map values are exposed as JsonElement wrappers.
		/// </summary>
		static void n_UpdateSettings_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Android.Runtime.JavaDictionary<string, global::GoogleGson.JsonElement>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UpdateSettings (p0);
		}
#pragma warning restore 0169

		IntPtr id_updateSettings_Ljava_util_Map_;
		/// <summary>
		/// Converts the settings dictionary to a Java map local reference, calls updateSettings,
		/// then deletes the reference; the object passed to Java lives only for this call.
		/// </summary>
		public unsafe void UpdateSettings (global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement> p0)
		{
			if (id_updateSettings_Ljava_util_Map_ == IntPtr.Zero)
				id_updateSettings_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "updateSettings", "(Ljava/util/Map;)V");
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, global::GoogleGson.JsonElement>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_updateSettings_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}

namespace Syravo.Core
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']"
    [Register ("syravo/core/ActionHandler", "", "Syravo.Core.IActionHandlerInvoker")]
    public interface IActionHandler : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// In each Register attribute, the third argument names a connector as "method:type,
        /// assembly". When a managed class implements this interface for Java, that connector
        /// supplies the n_ callback that Java invokes.
        /// </summary>
        global::Syravo.Core.ActionDescription ActionDescription {
            // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='getActionDescription' and count(parameter)=0]"
            [Register ("getActionDescription", "()Lsyravo/core/ActionDescription;", "GetGetActionDescriptionHandler:Syravo.Core.IActionHandlerInvoker, Syravo.Core")]
            get;
        }

        /// <summary>
        /// The "()I" signature means no arguments and an int result.
        /// </summary>
        int Priority {
            // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='getPriority' and count(parameter)=0]"
            [Register ("getPriority", "()I", "GetGetPriorityHandler:Syravo.Core.IActionHandlerInvoker, Syravo.Core")]
            get;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='canHandle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("canHandle", "(Ljava/lang/String;)Z", "GetCanHandle_Ljava_lang_String_Handler:Syravo.Core.IActionHandlerInvoker, Syravo.Core")]
        bool CanHandle (string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='handle' and count(parameter)=2 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[2][@type='android.content.Context']]"
        [Register ("handle", "(Ljava/util/Map;Landroid/content/Context;)V", "GetHandle_Ljava_util_Map_Landroid_content_Context_Handler:Syravo.Core.IActionHandlerInvoker, Syravo.Core")]
        void Handle (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p0, global::Android.Content.Context p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='updateSettings' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, com.google.gson.JsonElement&gt;']]"
        [Register ("updateSettings", "(Ljava/util/Map;)V", "GetUpdateSettings_Ljava_util_Map_Handler:Syravo.Core.IActionHandlerInvoker, Syravo.Core")]
        void UpdateSettings (global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement> p0);

    }
}
