/*
 * Exposes a Java configuration class and its nested builder to managed code through JNI. Each
 * managed member finds its Java method in a per-class member table by name plus signature, turns
 * its arguments into JNI values, calls the Java virtual method and wraps the returned handle as a
 * managed object. Beside each Java method sits a cached static delegate and an n_ callback, so
 * Java can call into a managed override: the callback finds the managed instance behind the Java
 * handle, converts the arguments, calls the virtual member and hands the result back as a local
 * JNI handle. Builder constructors create a Java object only when no handle is attached yet. Lists
 * and arrays cross as temporary Java handles that are released in finally blocks, and array
 * contents are copied back after a call so element changes made on the other side show up.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Android.Runtime;
using Java.Interop;


namespace Syravo.Support.Guide {
	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration']"
	[global::Android.Runtime.Register ("syravo/support/guide/ArticleConfiguration", DoNotGenerateAcw=true)]
	public partial class ArticleConfiguration : global::Java.Lang.Object, global::Syravo.Configurations.IConfiguration {

	/// <summary>
	/// Member table keyed by the JNI class name; every method lookup for this class goes through
	/// it, and its peer type supplies the class handle used by class_ref and ThresholdClass.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/support/guide/ArticleConfiguration", typeof (ArticleConfiguration));

	/// <summary>
	/// Hides the inherited class_ref with new, so code naming this type gets this class's own JNI
	/// class handle rather than a base class's.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Returns the shared table so base Java.Lang.Object logic resolves members against this class.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// ThresholdClass and ThresholdType report this exact Java class and managed type to the base
	/// class; both come from the same member table, so they always describe the same class.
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
	/// Wraps an existing Java object instead of creating one; transfer says whether this wrapper
	/// takes over the JNI reference or leaves it with the caller.
	/// </summary>
	protected ArticleConfiguration (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	/// <summary>
	/// Delegate for Java-to-managed calls of getConfigurations; stays null until the connector
	/// below first asks for it, then is reused.
	/// </summary>
	static Delegate cb_getConfigurations;
#pragma warning disable 0169
	/// <summary>
	/// Connector named in the Register attribute on the Configurations getter; it builds the
	/// wrapped delegate once and returns the cached one after that.
	/// </summary>
	static Delegate GetGetConfigurationsHandler ()
	{
		if (cb_getConfigurations == null)
			cb_getConfigurations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConfigurations);
		return cb_getConfigurations;
	}

	/// <summary>
	/// Entry point when Java calls getConfigurations on this peer; DoNotTransfer is used because
	/// the this reference belongs to the JNI call and must not be freed by the wrapper.
	/// </summary>
	static IntPtr n_GetConfigurations (IntPtr jnienv, IntPtr native__this)
	{
		global::Syravo.Support.Guide.ArticleConfiguration __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Reads the possibly overridden managed property and returns the list as a new local Java
		// list handle for the Java caller.
		return JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (__this.Configurations);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration']/method[@name='getConfigurations' and count(parameter)=0]"
	public virtual unsafe global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> Configurations {
		[Register ("getConfigurations", "()Ljava/util/List;", "GetGetConfigurationsHandler")]
		get {
			// The id joins the Java method name to its JNI signature: no parameters, returns
			// java.util.List.
			const string __id = "getConfigurations.()Ljava/util/List;";

			// Virtual invocation, so a Java subclass override runs; null arguments because the
			// method takes none.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef makes the returned JavaList own the local reference from the call,
			// which is why nothing is deleted here.
			return JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	static Delegate cb_isContactUsButtonVisible;
#pragma warning disable 0169
	static Delegate GetIsContactUsButtonVisibleHandler ()
	{
		if (cb_isContactUsButtonVisible == null)
			cb_isContactUsButtonVisible = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsContactUsButtonVisible);
		return cb_isContactUsButtonVisible;
	}

	/// <summary>
	/// Java-to-managed entry for isContactUsButtonVisible; a JNI boolean maps straight to bool, so
	/// no conversion or reference cleanup is needed.
	/// </summary>
	static bool n_IsContactUsButtonVisible (IntPtr jnienv, IntPtr native__this)
	{
		global::Syravo.Support.Guide.ArticleConfiguration __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.IsContactUsButtonVisible;
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration']/method[@name='isContactUsButtonVisible' and count(parameter)=0]"
	public virtual unsafe bool IsContactUsButtonVisible {
		[Register ("isContactUsButtonVisible", "()Z", "GetIsContactUsButtonVisibleHandler")]
		get {
			// Z is the JNI code for boolean, so this is a no-argument method returning boolean.
			const string __id = "isContactUsButtonVisible.()Z";

			// The primitive result comes back directly; there is no handle to wrap or release.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}
	}

		// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration$Builder']"
		[global::Android.Runtime.Register ("syravo/support/guide/ArticleConfiguration$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Separate table for the nested Java class; the $ in the JNI name marks Builder as an
			/// inner class of ArticleConfiguration.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/support/guide/ArticleConfiguration$Builder", typeof (Builder));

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
			/// Used when a Java Builder already exists and only needs a managed wrapper.
			/// </summary>
			protected Builder (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration$Builder']/constructor[@name='ArticleConfiguration.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means a Java object is already attached, for example when Java
				// created this peer, so creating another here would make a second Java instance.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Passing this.GetType() lets a managed subclass be created from its own type;
					// the call returns a local reference to the new object.
					var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
					// The handle must be bound to this wrapper before FinishCreateInstance, which
					// finishes construction with the same signature and arguments on the object
					// now attached to this.
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration$Builder']/constructor[@name='ArticleConfiguration.Builder' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register (".ctor", "(J)V", "")]
			public unsafe Builder (long nativePtr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					// One argument slot on the stack; it lives only for this call, so there is
					// nothing to free.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The long is passed as a JNI long (the J in (J)V) and its 64-bit value is not
					// changed.
					__args [0] = new JniArgumentValue (nativePtr);
					var __o = _members.InstanceMethods.StartCreateInstance ("(J)V", this.GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
				} finally {
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration$Builder']/constructor[@name='ArticleConfiguration.Builder' and count(parameter)=1 and parameter[1][@type='syravo.support.Article']]"
			[Register (".ctor", "(Lsyravo/support/Article;)V", "")]
			public unsafe Builder (global::Syravo.Support.Article? article) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null article is passed as a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue ((article == null) ? IntPtr.Zero : ((global::Java.Lang.Object) article).Handle);
					var __o = _members.InstanceMethods.StartCreateInstance ("(Lsyravo/support/Article;)V", this.GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lsyravo/support/Article;)V", this, __args);
				} finally {
					// Keeps the article wrapper reachable until the Java constructor returns, so
					// its handle cannot be collected while the call still uses it.
					GC.KeepAlive (article);
				}
			}

			/// <summary>
			/// Cached delegate for Java calls to config, built on first request by
			/// GetConfigHandler.
			/// </summary>
			static Delegate cb_config;
#pragma warning disable 0169
			static Delegate GetConfigHandler ()
			{
				if (cb_config == null)
					cb_config = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Config);
				return cb_config;
			}

			/// <summary>
			/// Java-to-managed entry: calls the managed Config, which a subclass may override, and
			/// returns the result as a new local handle.
			/// </summary>
			static IntPtr n_Config (IntPtr jnienv, IntPtr native__this)
			{
				global::Syravo.Support.Guide.ArticleConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle( __this.Config ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration$Builder']/method[@name='config' and count(parameter)=0]"
			[Register ("config", "()Lsyravo/configurations/Configuration;", "GetConfigHandler")]
			public virtual unsafe global::Syravo.Configurations.IConfiguration Config ()
			{
				// The Java method returns syravo.configurations.Configuration, which is surfaced
				// here as the IConfiguration interface.
				const string __id = "config.()Lsyravo/configurations/Configuration;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes ownership of the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Syravo.Configurations.IConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			static Delegate cb_intent_Landroid_content_Context_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetIntent_Landroid_content_Context_Ljava_util_List_Handler ()
			{
				if (cb_intent_Landroid_content_Context_Ljava_util_List_ == null)
					cb_intent_Landroid_content_Context_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Intent_Landroid_content_Context_Ljava_util_List_);
				return cb_intent_Landroid_content_Context_Ljava_util_List_;
			}

			/// <summary>
			/// Java-to-managed entry for the list overload of intent; context and list are wrapped
			/// without taking ownership because both references belong to the Java caller.
			/// </summary>
			static IntPtr n_Intent_Landroid_content_Context_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
			{
				global::Syravo.Support.Guide.ArticleConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration>? configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (native_configurations, JniHandleOwnership.DoNotTransfer)!;
				// The returned Intent goes back to Java as a new local reference.
				return JNIEnv.ToLocalJniHandle( __this.Intent (context, configurations));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration$Builder']/method[@name='intent' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.List']]"
			[Register ("intent", "(Landroid/content/Context;Ljava/util/List;)Landroid/content/Intent;", "GetIntent_Landroid_content_Context_Ljava_util_List_Handler")]
			public virtual unsafe global::Android.Content.Intent? Intent (global::Android.Content.Context? context, global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration>? configurations)
			{
				const string __id = "intent.(Landroid/content/Context;Ljava/util/List;)Landroid/content/Intent;";
				// The managed list is turned into a temporary local Java list handle before the
				// call; the finally block releases it even if the Java method throws.
				IntPtr native_configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (configurations);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null context becomes a zero handle, that is Java null.
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_configurations);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The Intent wrapper takes over the returned local reference; the result may
					// be null.
					return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting the temporary list reference keeps the local reference table from
					// growing across repeated calls; the KeepAlive calls hold both managed
					// arguments until the Java call is done.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_configurations);
					GC.KeepAlive (context);
					GC.KeepAlive (configurations);
				}
			}

			static Delegate cb_intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_;
#pragma warning disable 0169
			static Delegate GetIntent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_Handler ()
			{
				if (cb_intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ == null)
					cb_intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_);
				return cb_intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_;
			}

			/// <summary>
			/// Java-to-managed entry for the array overload of intent, which Java declares as a
			/// varargs Configuration parameter.
			/// </summary>
			static IntPtr n_Intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
			{
				global::Syravo.Support.Guide.ArticleConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				// GetArray copies the Java array into a new managed array, so the override works
				// on a copy and not on the Java array itself.
				global::Syravo.Configurations.IConfiguration[]? configurations = (global::Syravo.Configurations.IConfiguration[]?) JNIEnv.GetArray (native_configurations, JniHandleOwnership.DoNotTransfer, typeof (global::Syravo.Configurations.IConfiguration));
				// The override runs first; the copy-back below depends on it having finished.
				IntPtr __ret = JNIEnv.ToLocalJniHandle( __this.Intent (context, configurations!));
				// Writes the managed elements back into the Java array, so slots the override
				// replaced are visible to the Java caller; skipped when Java passed null.
				if (configurations != null)
					JNIEnv.CopyArray (configurations, native_configurations);
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration$Builder']/method[@name='intent' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='syravo.configurations.Configuration...']]"
			[Register ("intent", "(Landroid/content/Context;[Lsyravo/configurations/Configuration;)Landroid/content/Intent;", "GetIntent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_Handler")]
			public virtual unsafe global::Android.Content.Intent? Intent (global::Android.Content.Context? context, params global::Syravo.Configurations.IConfiguration[]? configurations)
			{
				const string __id = "intent.(Landroid/content/Context;[Lsyravo/configurations/Configuration;)Landroid/content/Intent;";
				// Builds a Java array holding the managed elements; for example Intent(ctx, a, b)
				// uses params to make a two-element array.
				IntPtr native_configurations = JNIEnv.NewArray (configurations);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_configurations);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Cleanup uses the same null check as the argument, so when configurations is
					// null no copy-back or reference delete happens.
					if (configurations != null) {
						// Copies the Java array back into the managed array first, so elements the
						// Java method replaced reach the caller, and only then releases the local
						// reference.
						JNIEnv.CopyArray (native_configurations, configurations);
						JNIEnv.DeleteLocalRef (native_configurations);
					}
					GC.KeepAlive (context);
					GC.KeepAlive (configurations);
				}
			}

			static Delegate cb_show_Landroid_content_Context_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetShow_Landroid_content_Context_Ljava_util_List_Handler ()
			{
				if (cb_show_Landroid_content_Context_Ljava_util_List_ == null)
					cb_show_Landroid_content_Context_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Show_Landroid_content_Context_Ljava_util_List_);
				return cb_show_Landroid_content_Context_Ljava_util_List_;
			}

			/// <summary>
			/// Same marshalling as the list intent callback, but the managed Show returns void, so
			/// nothing is handed back to Java.
			/// </summary>
			static void n_Show_Landroid_content_Context_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
			{
				global::Syravo.Support.Guide.ArticleConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration>? configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (native_configurations, JniHandleOwnership.DoNotTransfer)!;
				__this.Show (context, configurations);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration$Builder']/method[@name='show' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.List']]"
			[Register ("show", "(Landroid/content/Context;Ljava/util/List;)V", "GetShow_Landroid_content_Context_Ljava_util_List_Handler")]
			public virtual unsafe void Show (global::Android.Content.Context? context, global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration>? configurations)
			{
				const string __id = "show.(Landroid/content/Context;Ljava/util/List;)V";
				// Temporary Java list for the call, released in the finally block whatever the
				// outcome.
				IntPtr native_configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (configurations);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_configurations);
					// Void call: there is no result to wrap, so cleanup is all that follows.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_configurations);
					GC.KeepAlive (context);
					GC.KeepAlive (configurations);
				}
			}

			static Delegate cb_show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_;
#pragma warning disable 0169
			static Delegate GetShow_Landroid_content_Context_arrayLsyravo_configurations_Configuration_Handler ()
			{
				if (cb_show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ == null)
					cb_show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_);
				return cb_show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_;
			}

			/// <summary>
			/// Array Show callback: it copies the Java array in, calls the override, then writes
			/// any element changes back to the Java array, in the same order as the array intent
			/// callback.
			/// </summary>
			static void n_Show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
			{
				global::Syravo.Support.Guide.ArticleConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				global::Syravo.Configurations.IConfiguration[]? configurations = (global::Syravo.Configurations.IConfiguration[]?) JNIEnv.GetArray (native_configurations, JniHandleOwnership.DoNotTransfer, typeof (global::Syravo.Configurations.IConfiguration));
				__this.Show (context, configurations!);
				if (configurations != null)
					JNIEnv.CopyArray (configurations, native_configurations);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration$Builder']/method[@name='show' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='syravo.configurations.Configuration...']]"
			[Register ("show", "(Landroid/content/Context;[Lsyravo/configurations/Configuration;)V", "GetShow_Landroid_content_Context_arrayLsyravo_configurations_Configuration_Handler")]
			public virtual unsafe void Show (global::Android.Content.Context? context, params global::Syravo.Configurations.IConfiguration[]? configurations)
			{
				const string __id = "show.(Landroid/content/Context;[Lsyravo/configurations/Configuration;)V";
				// Same array round trip as the array Intent overload: create the array, call, copy
				// back, delete.
				IntPtr native_configurations = JNIEnv.NewArray (configurations);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_configurations);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Copy-back runs before the delete because the Java array must still be valid
					// to be read.
					if (configurations != null) {
						JNIEnv.CopyArray (native_configurations, configurations);
						JNIEnv.DeleteLocalRef (native_configurations);
					}
					GC.KeepAlive (context);
					GC.KeepAlive (configurations);
				}
			}

			/// <summary>
			/// Cached delegate for Java calls to withContactUsButtonVisible; the _Z suffix marks
			/// the boolean parameter, which tells it apart by name from other overloads.
			/// </summary>
			static Delegate cb_withContactUsButtonVisible_Z;
#pragma warning disable 0169
			static Delegate GetWithContactUsButtonVisible_ZHandler ()
			{
				if (cb_withContactUsButtonVisible_Z == null)
					cb_withContactUsButtonVisible_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_WithContactUsButtonVisible_Z);
				return cb_withContactUsButtonVisible_Z;
			}

			/// <summary>
			/// Java-to-managed entry: the boolean arrives as is, and the Builder the override
			/// returns goes back to Java as a new local handle.
			/// </summary>
			static IntPtr n_WithContactUsButtonVisible_Z (IntPtr jnienv, IntPtr native__this, bool isVisible)
			{
				global::Syravo.Support.Guide.ArticleConfiguration.Builder __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle( __this.WithContactUsButtonVisible (isVisible));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration$Builder']/method[@name='withContactUsButtonVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("withContactUsButtonVisible", "(Z)Lsyravo/support/guide/ArticleConfiguration$Builder;", "GetWithContactUsButtonVisible_ZHandler")]
			public virtual unsafe global::Syravo.Support.Guide.ArticleConfiguration.Builder? WithContactUsButtonVisible (bool isVisible)
			{
				// Signature (Z) with a Builder return type: takes a boolean and returns a Builder,
				// so calls can be chained.
				const string __id = "withContactUsButtonVisible.(Z)Lsyravo/support/guide/ArticleConfiguration$Builder;";

				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The bool is passed as a JNI boolean; there is no reference to release afterward.
				__args [0] = new JniArgumentValue (isVisible);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned Builder and takes ownership of its local reference; the
				// result may be null.
				return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}
	}
}
