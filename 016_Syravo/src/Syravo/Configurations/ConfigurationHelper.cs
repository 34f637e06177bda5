/*
 * Binds the Java class syravo/configurations/ConfigurationHelper so managed code can call its
 * methods, which move configuration objects into and out of lists, bundles, intents and
 * string-keyed maps. The instance methods turn their arguments into JNI handles and call the Java
 * method by its name-and-signature id through the shared peer-members object. They then wrap any
 * returned reference. Every overridable method also has a cached delegate and a static n_
 * callback, so Java calls on a managed subclass are routed into the managed override. Get returns
 * the object produced by the Java class's static get method.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Android.OS;
using Android.Content;
using System.Collections.Generic;
using System.Collections;

namespace Syravo.Configurations {
	[global::Android.Runtime.Register ("syravo/configurations/ConfigurationHelper", DoNotGenerateAcw=true)]
	public class ConfigurationHelper : global::Java.Lang.Object {

		/// <summary>
		/// Shared by every member below: it supplies the Java class handle, the instance-method
		/// invoker keyed by the __id strings, and the static-method invoker used by Get.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/configurations/ConfigurationHelper", typeof (ConfigurationHelper));

		internal static new IntPtr class_ref {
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
		/// Used when wrapping a Java reference that already exists; transfer decides whether this
		/// wrapper takes ownership of that reference.
		/// </summary>
		protected ConfigurationHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ConfigurationHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, so the
			// no-argument Java constructor is skipped.
			if (Handle != IntPtr.Zero)
				return;

			// Start creates the Java peer for the runtime type from GetType(), so a managed
			// subclass is covered. SetHandle then hands its local reference to this wrapper, and
			// Finish completes construction; the handle must be set between those two calls.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached handler delegate for Java calls to addSelfIfNotInList; it is built once on first
		/// request and reused afterwards.
		/// </summary>
		static Delegate cb_addSelfIfNotInList_Ljava_util_List_Lsyravo_configurations_Configuration_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute of AddSelfIfNotInList, so the runtime
		/// asks it for the entry point when a managed subclass overrides that method.
		/// </summary>
		static Delegate GetAddSelfIfNotInList_Ljava_util_List_Lsyravo_configurations_Configuration_Handler ()
		{
			if (cb_addSelfIfNotInList_Ljava_util_List_Lsyravo_configurations_Configuration_ == null)
				cb_addSelfIfNotInList_Ljava_util_List_Lsyravo_configurations_Configuration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddSelfIfNotInList_Ljava_util_List_Lsyravo_configurations_Configuration_);
			return cb_addSelfIfNotInList_Ljava_util_List_Lsyravo_configurations_Configuration_;
		}

		/// <summary>
		/// Entry point when Java calls addSelfIfNotInList. It wraps the receiver, list and
		/// configuration without taking ownership of their references, runs the managed method (an
		/// override if there is one), and returns that list to Java as a new local reference.
		/// </summary>
		static IntPtr n_AddSelfIfNotInList_Ljava_util_List_Lsyravo_configurations_Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_configs, IntPtr native_configuration)
		{
			global::Syravo.Configurations.ConfigurationHelper __this = global::Java.Lang.Object.GetObject<global::Syravo.Configurations.ConfigurationHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list is seen through IList<IConfiguration>, so the managed method works on
			// the same Java list that Java passed in.
			global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> configs = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (native_configs, JniHandleOwnership.DoNotTransfer);
			global::Syravo.Configurations.IConfiguration configuration = global::Java.Lang.Object.GetObject<global::Syravo.Configurations.IConfiguration> (native_configuration, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (__this.AddSelfIfNotInList (configs, configuration));
			return __ret;
		}
#pragma warning restore 0169

		static Delegate cb_addToBundle_Landroid_os_Bundle_Lsyravo_configurations_Configuration_;
#pragma warning disable 0169
		static Delegate GetAddToBundle_Landroid_os_Bundle_Lsyravo_configurations_Configuration_Handler ()
		{
			if (cb_addToBundle_Landroid_os_Bundle_Lsyravo_configurations_Configuration_ == null)
				cb_addToBundle_Landroid_os_Bundle_Lsyravo_configurations_Configuration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddToBundle_Landroid_os_Bundle_Lsyravo_configurations_Configuration_);
			return cb_addToBundle_Landroid_os_Bundle_Lsyravo_configurations_Configuration_;
		}

		/// <summary>
		/// Entry point when Java calls addToBundle: it wraps the receiver, bundle and configuration
		/// without owning their references and forwards them to AddToBundle; there is no return
		/// value to convert.
		/// </summary>
		static void n_AddToBundle_Landroid_os_Bundle_Lsyravo_configurations_Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bundle, IntPtr native_configuration)
		{
			global::Syravo.Configurations.ConfigurationHelper __this = global::Java.Lang.Object.GetObject<global::Syravo.Configurations.ConfigurationHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle bundle = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_bundle, JniHandleOwnership.DoNotTransfer);
			global::Syravo.Configurations.IConfiguration configuration = global::Java.Lang.Object.GetObject<global::Syravo.Configurations.IConfiguration> (native_configuration, JniHandleOwnership.DoNotTransfer);
			__this.AddToBundle (bundle, configuration);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("addSelfIfNotInList", "(Ljava/util/List;Lsyravo/configurations/Configuration;)Ljava/util/List;", "GetAddSelfIfNotInList_Ljava_util_List_Lsyravo_configurations_Configuration_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> AddSelfIfNotInList (global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> configs, global::Syravo.Configurations.IConfiguration configuration)
		{
			const string __id = "addSelfIfNotInList.(Ljava/util/List;Lsyravo/configurations/Configuration;)Ljava/util/List;";
			// The list becomes a local JNI reference owned by this method; the finally block
			// deletes it whether or not the Java call throws.
			IntPtr native_configs = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (configs);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_configs);
				// A null configuration is passed as IntPtr.Zero, which Java receives as null. A
				// non-null configuration must be a Java.Lang.Object, or the cast throws before any
				// call is made.
				__args [1] = new JniArgumentValue (configuration == null ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the new list wrapper, so
				// it is not deleted here.
				return global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_configs);
				// KeepAlive keeps the managed wrappers reachable until the Java call has returned,
				// so a collection during the call cannot release the handles passed in __args.
				GC.KeepAlive (configs);
				GC.KeepAlive (configuration);
			}
		}

		[global::Android.Runtime.Register ("addToBundle", "(Landroid/os/Bundle;Lsyravo/configurations/Configuration;)V", "GetAddToBundle_Landroid_os_Bundle_Lsyravo_configurations_Configuration_Handler")]
		public virtual unsafe void AddToBundle (global::Android.OS.Bundle bundle, global::Syravo.Configurations.IConfiguration configuration)
		{
			const string __id = "addToBundle.(Landroid/os/Bundle;Lsyravo/configurations/Configuration;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// The (object) cast makes the null test a plain reference comparison. A null bundle
			// reaches Java as null; for example, AddToBundle(null, c) passes IntPtr.Zero as the
			// first argument.
			__args [0] = new JniArgumentValue ((object) bundle == null ? IntPtr.Zero : ((global::Java.Lang.Object) bundle).Handle);
			__args [1] = new JniArgumentValue (configuration == null ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
			// Dispatches virtually on the Java side, so an override of addToBundle in a Java
			// subclass runs. No local references are made for these arguments, so nothing is
			// deleted afterwards.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (bundle);
			GC.KeepAlive (configuration);
		}

		/// <summary>
		/// Cached handler delegate for Java calls to addToIntent, created on first request.
		/// </summary>
		static Delegate cb_addToIntent_Landroid_content_Intent_Lsyravo_configurations_Configuration_;
#pragma warning disable 0169
		static Delegate GetAddToIntent_Landroid_content_Intent_Lsyravo_configurations_Configuration_Handler ()
		{
			if (cb_addToIntent_Landroid_content_Intent_Lsyravo_configurations_Configuration_ == null)
				cb_addToIntent_Landroid_content_Intent_Lsyravo_configurations_Configuration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddToIntent_Landroid_content_Intent_Lsyravo_configurations_Configuration_);
			return cb_addToIntent_Landroid_content_Intent_Lsyravo_configurations_Configuration_;
		}

		/// <summary>
		/// Entry point when Java calls addToIntent on a managed subclass: it wraps the receiver,
		/// intent and configuration without owning their references and forwards them to
		/// AddToIntent.
		/// </summary>
		static void n_AddToIntent_Landroid_content_Intent_Lsyravo_configurations_Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent, IntPtr native_configuration)
		{
			global::Syravo.Configurations.ConfigurationHelper __this = global::Java.Lang.Object.GetObject<global::Syravo.Configurations.ConfigurationHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
			global::Syravo.Configurations.IConfiguration configuration = global::Java.Lang.Object.GetObject<global::Syravo.Configurations.IConfiguration> (native_configuration, JniHandleOwnership.DoNotTransfer);
			__this.AddToIntent (intent, configuration);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("addToIntent", "(Landroid/content/Intent;Lsyravo/configurations/Configuration;)V", "GetAddToIntent_Landroid_content_Intent_Lsyravo_configurations_Configuration_Handler")]
		public virtual unsafe void AddToIntent (global::Android.Content.Intent intent, global::Syravo.Configurations.IConfiguration configuration)
		{
			const string __id = "addToIntent.(Landroid/content/Intent;Lsyravo/configurations/Configuration;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Same null mapping as AddToBundle: a null intent or configuration reaches Java as
			// null.
			__args [0] = new JniArgumentValue ((object) intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			__args [1] = new JniArgumentValue (configuration == null ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (intent);
			GC.KeepAlive (configuration);
		}

		/// <summary>
		/// Cached handler delegate for Java calls to addToMap.
		/// </summary>
		static Delegate cb_addToMap_Ljava_util_Map_Lsyravo_configurations_Configuration_;
#pragma warning disable 0169
		static Delegate GetAddToMap_Ljava_util_Map_Lsyravo_configurations_Configuration_Handler ()
		{
			if (cb_addToMap_Ljava_util_Map_Lsyravo_configurations_Configuration_ == null)
				cb_addToMap_Ljava_util_Map_Lsyravo_configurations_Configuration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AddToMap_Ljava_util_Map_Lsyravo_configurations_Configuration_);
			return cb_addToMap_Ljava_util_Map_Lsyravo_configurations_Configuration_;
		}

		/// <summary>
		/// Entry point when Java calls addToMap: the Java map is wrapped as a string-to-object
		/// dictionary without taking ownership of its reference, then passed on to AddToMap.
		/// </summary>
		static void n_AddToMap_Ljava_util_Map_Lsyravo_configurations_Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stringObjectMap, IntPtr native_configuration)
		{
			global::Syravo.Configurations.ConfigurationHelper __this = global::Java.Lang.Object.GetObject<global::Syravo.Configurations.ConfigurationHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> stringObjectMap = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_stringObjectMap, JniHandleOwnership.DoNotTransfer);
			global::Syravo.Configurations.IConfiguration configuration = global::Java.Lang.Object.GetObject<global::Syravo.Configurations.IConfiguration> (native_configuration, JniHandleOwnership.DoNotTransfer);
			__this.AddToMap (stringObjectMap, configuration);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("addToMap", "(Ljava/util/Map;Lsyravo/configurations/Configuration;)V", "GetAddToMap_Ljava_util_Map_Lsyravo_configurations_Configuration_Handler")]
		public virtual unsafe void AddToMap (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> stringObjectMap, global::Syravo.Configurations.IConfiguration configuration)
		{
			const string __id = "addToMap.(Ljava/util/Map;Lsyravo/configurations/Configuration;)V";
			// Converting the dictionary yields a local reference owned here, which is released in
			// finally even if the Java call throws.
			IntPtr native_stringObjectMap = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (stringObjectMap);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_stringObjectMap);
				__args [1] = new JniArgumentValue (configuration == null ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stringObjectMap);
				GC.KeepAlive (stringObjectMap);
				GC.KeepAlive (configuration);
			}
		}

		/// <summary>
		/// Cached handler delegate for Java calls to extractConfigsFromMap.
		/// </summary>
		static Delegate cb_extractConfigsFromMap_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetExtractConfigsFromMap_Ljava_util_Map_Handler ()
		{
			if (cb_extractConfigsFromMap_Ljava_util_Map_ == null)
				cb_extractConfigsFromMap_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExtractConfigsFromMap_Ljava_util_Map_);
			return cb_extractConfigsFromMap_Ljava_util_Map_;
		}

		/// <summary>
		/// Entry point when Java calls extractConfigsFromMap: it wraps the map, runs the managed
		/// method and hands the resulting list back as a new local reference.
		/// </summary>
		static IntPtr n_ExtractConfigsFromMap_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Syravo.Configurations.ConfigurationHelper __this = global::Java.Lang.Object.GetObject<global::Syravo.Configurations.ConfigurationHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> data = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_data, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (__this.ExtractConfigsFromMap (data));
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("extractConfigsFromMap", "(Ljava/util/Map;)Ljava/util/List;", "GetExtractConfigsFromMap_Ljava_util_Map_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> ExtractConfigsFromMap (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> data)
		{
			const string __id = "extractConfigsFromMap.(Ljava/util/Map;)Ljava/util/List;";
			// Only the map needs a local reference, so the argument buffer has one slot and
			// finally makes a single DeleteLocalRef call.
			IntPtr native_data = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned list wraps the Java result and takes ownership of its local
				// reference.
				return global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_data);
				GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached handler delegate for Java calls to findConfigForType.
		/// </summary>
		static Delegate cb_findConfigForType_Ljava_util_List_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetFindConfigForType_Ljava_util_List_Ljava_lang_Class_Handler ()
		{
			if (cb_findConfigForType_Ljava_util_List_Ljava_lang_Class_ == null)
				cb_findConfigForType_Ljava_util_List_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_FindConfigForType_Ljava_util_List_Ljava_lang_Class_);
			return cb_findConfigForType_Ljava_util_List_Ljava_lang_Class_;
		}

		/// <summary>
		/// Entry point when Java calls findConfigForType. The result is a single Java object rather
		/// than a list, so it goes back through JNIEnv.ToLocalJniHandle instead of JavaList.
		/// </summary>
		static IntPtr n_FindConfigForType_Ljava_util_List_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_configs, IntPtr native_clazz)
		{
			global::Syravo.Configurations.ConfigurationHelper __this = global::Java.Lang.Object.GetObject<global::Syravo.Configurations.ConfigurationHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> configs = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (native_configs, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FindConfigForType (configs, clazz));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java declares a type parameter E extends Configuration, recorded by JavaTypeParameters.
		/// The C# signature returns Java.Lang.Object, so callers cast the result themselves.
		/// </summary>
		[global::Android.Runtime.Register ("findConfigForType", "(Ljava/util/List;Ljava/lang/Class;)Lsyravo/configurations/Configuration;", "GetFindConfigForType_Ljava_util_List_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"E extends syravo.configurations.Configuration"})]
		public virtual unsafe global::Java.Lang.Object FindConfigForType (global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> configs, global::Java.Lang.Class clazz)
		{
			const string __id = "findConfigForType.(Ljava/util/List;Ljava/lang/Class;)Lsyravo/configurations/Configuration;";
			IntPtr native_configs = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (configs);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_configs);
				// A null clazz is sent to Java as null, in the same way as the configuration
				// argument in the methods above.
				__args [1] = new JniArgumentValue ((object) clazz == null ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetObject wraps the returned reference as a Java.Lang.Object and takes ownership
				// of that local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_configs);
				GC.KeepAlive (configs);
				GC.KeepAlive (clazz);
			}
		}

		/// <summary>
		/// Cached handler delegate for Java calls to fromBundle.
		/// </summary>
		static Delegate cb_fromBundle_Landroid_os_Bundle_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetFromBundle_Landroid_os_Bundle_Ljava_lang_Class_Handler ()
		{
			if (cb_fromBundle_Landroid_os_Bundle_Ljava_lang_Class_ == null)
				cb_fromBundle_Landroid_os_Bundle_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_FromBundle_Landroid_os_Bundle_Ljava_lang_Class_);
			return cb_fromBundle_Landroid_os_Bundle_Ljava_lang_Class_;
		}

		/// <summary>
		/// Entry point when Java calls fromBundle: it wraps the bundle and class without owning
		/// them and returns the managed result as a new local reference.
		/// </summary>
		static IntPtr n_FromBundle_Landroid_os_Bundle_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bundle, IntPtr native_clazz)
		{
			global::Syravo.Configurations.ConfigurationHelper __this = global::Java.Lang.Object.GetObject<global::Syravo.Configurations.ConfigurationHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle bundle = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_bundle, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FromBundle (bundle, clazz));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Declared with the same type parameter E as FindConfigForType, so the result is again
		/// returned as Java.Lang.Object.
		/// </summary>
		[global::Android.Runtime.Register ("fromBundle", "(Landroid/os/Bundle;Ljava/lang/Class;)Lsyravo/configurations/Configuration;", "GetFromBundle_Landroid_os_Bundle_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"E extends syravo.configurations.Configuration"})]
		public virtual unsafe global::Java.Lang.Object FromBundle (global::Android.OS.Bundle bundle, global::Java.Lang.Class clazz)
		{
			const string __id = "fromBundle.(Landroid/os/Bundle;Ljava/lang/Class;)Lsyravo/configurations/Configuration;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((object) bundle == null ? IntPtr.Zero : ((global::Java.Lang.Object) bundle).Handle);
			__args [1] = new JniArgumentValue ((object) clazz == null ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The result is held in a local so that KeepAlive runs after both the Java call and
			// the wrapping. No local reference is made for the arguments, so no try/finally is
			// needed.
			var __rsval = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			GC.KeepAlive (bundle);
			GC.KeepAlive (clazz);
			return __rsval;
		}

		/// <summary>
		/// Cached handler delegate for Java calls to fromMap.
		/// </summary>
		static Delegate cb_fromMap_Ljava_util_Map_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetFromMap_Ljava_util_Map_Ljava_lang_Class_Handler ()
		{
			if (cb_fromMap_Ljava_util_Map_Ljava_lang_Class_ == null)
				cb_fromMap_Ljava_util_Map_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_FromMap_Ljava_util_Map_Ljava_lang_Class_);
			return cb_fromMap_Ljava_util_Map_Ljava_lang_Class_;
		}

		/// <summary>
		/// Entry point when Java calls fromMap: it wraps the map and class without owning them and
		/// returns the managed result as a new local reference.
		/// </summary>
		static IntPtr n_FromMap_Ljava_util_Map_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stringObjectMap, IntPtr native_clazz)
		{
			global::Syravo.Configurations.ConfigurationHelper __this = global::Java.Lang.Object.GetObject<global::Syravo.Configurations.ConfigurationHelper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> stringObjectMap = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_stringObjectMap, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.FromMap (stringObjectMap, clazz));
			return __ret;
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("fromMap", "(Ljava/util/Map;Ljava/lang/Class;)Lsyravo/configurations/Configuration;", "GetFromMap_Ljava_util_Map_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"E extends syravo.configurations.Configuration"})]
		public virtual unsafe global::Java.Lang.Object FromMap (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> stringObjectMap, global::Java.Lang.Class clazz)
		{
			const string __id = "fromMap.(Ljava/util/Map;Ljava/lang/Class;)Lsyravo/configurations/Configuration;";
			// The map's local reference is owned here and deleted in finally, the same pattern
			// AddToMap follows.
			IntPtr native_stringObjectMap = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (stringObjectMap);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_stringObjectMap);
				__args [1] = new JniArgumentValue ((object) clazz == null ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_stringObjectMap);
				GC.KeepAlive (stringObjectMap);
				GC.KeepAlive (clazz);
			}
		}

		/// <summary>
		/// Static Java method, so the connector is empty and no managed override can be hooked. The
		/// call goes through StaticMethods with no receiver and no arguments.
		/// </summary>
		[global::Android.Runtime.Register ("get", "()Lsyravo/configurations/ConfigurationHelper;", "")]
		public static unsafe global::Syravo.Configurations.ConfigurationHelper Get ()
		{
			const string __id = "get.()Lsyravo/configurations/ConfigurationHelper;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Wraps the returned Java object as a ConfigurationHelper and takes ownership of its
			// local reference.
			return global::Java.Lang.Object.GetObject<global::Syravo.Configurations.ConfigurationHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
