/*
 * Lets C# code read and build the Java HelpCenterConfiguration object over JNI, and lets Java call
 * back into managed subclasses that override its members. HelpCenterConfiguration exposes getters
 * for category and section ID lists, label names, nested configurations and three boolean flags.
 * Its nested Builder creates a Java builder and applies options through with-methods that each
 * return a Builder. It then returns a configuration from Config, returns an Intent from Intent, or
 * passes a Context and configurations to Show. Each managed member converts its arguments to JNI
 * values, calls the Java method through its class's static _members table by a name-plus-signature
 * key, and wraps the returned reference; each static n_ method runs the other way. The two classes
 * share no state: each has its own _members table and its own lazily created callback delegates.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Syravo.Support.Guide {
	/// <summary>
	/// Binds the Java class syravo/support/guide/HelpCenterConfiguration to this managed type.
	/// DoNotGenerateAcw means no Java callable wrapper is emitted for this class, so it only wraps
	/// instances that already exist on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("syravo/support/guide/HelpCenterConfiguration", DoNotGenerateAcw=true)]
	public class HelpCenterConfiguration : global::Java.Lang.Object, global::Syravo.Configurations.IConfiguration {
		/// <summary>
		/// JNI class reference for the bound Java class, read from the peer type held by _members.
		/// ThresholdClass returns it, so every instance shares the single class reference owned by
		/// the static table rather than looking the class up again.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared static table so the base Java.Lang.Object and the runtime resolve
		/// method IDs against this class's members; without the override, lookups would use the
		/// base type's table and fail to find these methods.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Used together with ThresholdType when a call goes through _members. When the object's
		/// runtime type is this exact type, the call is dispatched virtually in Java. When it is a
		/// managed subclass, the call is made non-virtually against this class, so a subclass
		/// override that calls base reaches the Java implementation instead of re-entering itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		/// <summary>
		/// The managed type registered in _members. The runtime compares it with the instance's
		/// actual type to choose virtual or non-virtual dispatch, as described for ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists. The runtime calls this when a reference of this
		/// Java class enters managed code. The transfer value says whether the new wrapper takes
		/// ownership of the handle and must release it, or only borrows it.
		/// </summary>
		protected HelpCenterConfiguration (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}


		/// <summary>
		/// Cached delegate for the getCategoryIds callback. It stays null until
		/// GetGetCategoryIdsHandler first runs, and is then reused for every later registration.
		/// </summary>
		static Delegate? cb_getCategoryIds;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on CategoryIds, so the runtime
		/// finds it by name when it registers native methods for a managed subclass.
		/// JNINativeWrapper.CreateDelegate wraps n_GetCategoryIds so that managed exceptions are
		/// handled at the JNI boundary instead of unwinding through Java frames.
		/// </summary>
		static Delegate GetGetCategoryIdsHandler ()
		{
			// The check-then-assign is not locked, so two threads racing here may each build a
			// delegate. Either result is usable because both wrap the same static method.
			if (cb_getCategoryIds == null)
				cb_getCategoryIds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCategoryIds);
			return cb_getCategoryIds;
		}

		/// <summary>
		/// Entry point when Java calls getCategoryIds on an object backed by a managed subclass. It
		/// maps native__this to its managed peer, reads the virtual CategoryIds so that the
		/// override runs, and turns the returned list into a fresh local reference that JNI hands
		/// back to the Java caller.
		/// </summary>
		static IntPtr n_GetCategoryIds (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the incoming reference belongs to the JNI call frame,
			// so the peer lookup must not take ownership of it or release it.
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (__this.CategoryIds);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the getConfigurations callback; it is created lazily by the handler
		/// below and reused after that.
		/// </summary>
		static Delegate? cb_getConfigurations;
#pragma warning disable 0169
		static Delegate GetGetConfigurationsHandler ()
		{
			if (cb_getConfigurations == null)
				cb_getConfigurations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetConfigurations);
			return cb_getConfigurations;
		}

		/// <summary>
		/// Java-to-managed path for getConfigurations. The managed list of IConfiguration, or the
		/// one returned by an override, is converted into a local Java list reference for the
		/// caller.
		/// </summary>
		static IntPtr n_GetConfigurations (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (__this.Configurations);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for isCollapseCategories. The _Z marshaller type marks a boolean return,
		/// so no reference conversion is needed on the way back.
		/// </summary>
		static Delegate? cb_isCollapseCategories;
#pragma warning disable 0169
		static Delegate GetIsCollapseCategoriesHandler ()
		{
			if (cb_isCollapseCategories == null)
				cb_isCollapseCategories = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCollapseCategories);
			return cb_isCollapseCategories;
		}

		/// <summary>
		/// Returns the virtual IsCollapseCategories value directly, because a JNI boolean passes by
		/// value with no handle to create or release.
		/// </summary>
		static bool n_IsCollapseCategories (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCollapseCategories;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the isContactUsButtonVisible callback. It follows the same lazy
		/// creation as the other boolean getters.
		/// </summary>
		static Delegate? cb_isContactUsButtonVisible;
#pragma warning disable 0169
		static Delegate GetIsContactUsButtonVisibleHandler ()
		{
			if (cb_isContactUsButtonVisible == null)
				cb_isContactUsButtonVisible = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsContactUsButtonVisible);
			return cb_isContactUsButtonVisible;
		}

		/// <summary>
		/// Java-to-managed path for isContactUsButtonVisible. It resolves the peer without taking
		/// ownership and returns the managed property's boolean.
		/// </summary>
		static bool n_IsContactUsButtonVisible (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsContactUsButtonVisible;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the isShowConversationsMenuButton callback. It is filled on first
		/// request by the handler below.
		/// </summary>
		static Delegate? cb_isShowConversationsMenuButton;
#pragma warning disable 0169
		static Delegate GetIsShowConversationsMenuButtonHandler ()
		{
			if (cb_isShowConversationsMenuButton == null)
				cb_isShowConversationsMenuButton = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsShowConversationsMenuButton);
			return cb_isShowConversationsMenuButton;
		}

		/// <summary>
		/// Java-to-managed path for isShowConversationsMenuButton. As with the other boolean
		/// getters, the value goes back to Java as a plain JNI boolean.
		/// </summary>
		static bool n_IsShowConversationsMenuButton (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsShowConversationsMenuButton;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getSectionIds. It mirrors the category-ID callback, differing only
		/// in the managed property it reads.
		/// </summary>
		static Delegate? cb_getSectionIds;
#pragma warning disable 0169
		static Delegate GetGetSectionIdsHandler ()
		{
			if (cb_getSectionIds == null)
				cb_getSectionIds = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSectionIds);
			return cb_getSectionIds;
		}

		/// <summary>
		/// Converts the managed SectionIds list of boxed Java longs into a new local Java list
		/// reference returned to the Java caller.
		/// </summary>
		static IntPtr n_GetSectionIds (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (__this.SectionIds);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getLabelNames. The Java method returns a String array rather than a
		/// List, so the callback builds an array.
		/// </summary>
		static Delegate? cb_getLabelNames;
#pragma warning disable 0169
		static Delegate GetGetLabelNamesHandler ()
		{
			if (cb_getLabelNames == null)
				cb_getLabelNames = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLabelNames);
			return cb_getLabelNames;
		}

		/// <summary>
		/// JNIEnv.NewArray builds a new Java String array from the managed string array returned by
		/// GetLabelNames, and that array's local reference is what Java receives.
		/// </summary>
		static IntPtr n_GetLabelNames (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetLabelNames ());
		}
#pragma warning restore 0169

		/// <summary>
		/// One table per class, shared by all instances. It is keyed by the JNI class name and the
		/// managed type, and it caches method IDs under the __id strings used below, so each Java
		/// method is looked up once rather than on every call.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("syravo/support/guide/HelpCenterConfiguration", typeof (HelpCenterConfiguration));

		/// <summary>
		/// Reads the Java list of category IDs. The elements are Java.Lang.Long objects (boxed Java
		/// longs), and the property is null when the wrapped result is null.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Long>? CategoryIds {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/method[@name='getCategoryIds' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCategoryIds", "()Ljava/util/List;", "GetGetCategoryIdsHandler")]
			get {
				// The key is the Java method name, a dot, then its JNI signature:
				// "()Ljava/util/List;" means no parameters and a java.util.List return. _members
				// uses this string both to find and to cache the method ID.
				const string __id = "getCategoryIds.()Ljava/util/List;";
			
				// Passing null for the argument pointer matches the empty parameter list in the
				// signature. The virtual invoke respects the threshold rules, so a managed
				// subclass still reaches the Java getter.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned local reference to the JavaList wrapper,
				// which then owns it and releases it. Without this, the reference would stay alive
				// until the JNI frame ended.
				return global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Reads the nested configurations as a list of IConfiguration. The Java element type is
		/// bridged to the interface wrapper in the same way that Config does it.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration>? Configurations {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/method[@name='getConfigurations' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getConfigurations", "()Ljava/util/List;", "GetGetConfigurationsHandler")]
			get {
				const string __id = "getConfigurations.()Ljava/util/List;";
			
				// Same lookup-and-invoke as CategoryIds. Only the key string and the element type
				// of the wrapping JavaList differ.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Boolean getter. InvokeVirtualBooleanMethod returns the value itself, so no JNI reference
		/// is created and there is nothing to release.
		/// </summary>
		public virtual unsafe bool IsCollapseCategories {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/method[@name='isCollapseCategories' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isCollapseCategories", "()Z", "GetIsCollapseCategoriesHandler")]
			get {
				const string __id = "isCollapseCategories.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Boolean getter for isContactUsButtonVisible. The "()Z" signature means no arguments and
		/// a Java boolean result.
		/// </summary>
		public virtual unsafe bool IsContactUsButtonVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/method[@name='isContactUsButtonVisible' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isContactUsButtonVisible", "()Z", "GetIsContactUsButtonVisibleHandler")]
			get {
				const string __id = "isContactUsButtonVisible.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Boolean getter for isShowConversationsMenuButton. It is marshalled like the other two
		/// flags, with no reference handling.
		/// </summary>
		public virtual unsafe bool IsShowConversationsMenuButton {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/method[@name='isShowConversationsMenuButton' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isShowConversationsMenuButton", "()Z", "GetIsShowConversationsMenuButtonHandler")]
			get {
				const string __id = "isShowConversationsMenuButton.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Reads the section ID list, built and wrapped exactly like CategoryIds but keyed to
		/// getSectionIds.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Long>? SectionIds {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/method[@name='getSectionIds' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSectionIds", "()Ljava/util/List;", "GetGetSectionIdsHandler")]
			get {
				const string __id = "getSectionIds.()Ljava/util/List;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/method[@name='getLabelNames' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getLabelNames", "()[Ljava/lang/String;", "GetGetLabelNamesHandler")]
		public virtual unsafe string[]? GetLabelNames ()
		{
			// The signature ends in "[Ljava/lang/String;", a Java String array. That is why this
			// is a method returning an array rather than a list-valued property.
			const string __id = "getLabelNames.()[Ljava/lang/String;";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray reads the Java array into a managed string array and, with
			// TransferLocalRef, releases the local reference. The cast keeps the elements nullable
			// because Java array slots may hold null.
			return (string?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']"
		[global::Android.Runtime.Register ("syravo/support/guide/HelpCenterConfiguration$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// The Builder keeps its own class reference and _members table for the nested Java
			/// class, separate from the outer class, so its method IDs and dispatch checks resolve
			/// against the Builder's Java class.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// As in the outer class, this exposes the Builder's own table so the runtime resolves
			/// Builder methods rather than outer-class methods.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Threshold class for the Builder. Together with ThresholdType, it decides whether
			/// calls from a managed Builder subclass are dispatched virtually or pinned to this
			/// class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return class_ref;
				}
			}

			/// <summary>
			/// The managed Builder type stored in _members. It is compared with the runtime type of
			/// each instance when calls are dispatched.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Java Builder reference, for example the one returned by each
			/// with-method through GetObject.
			/// </summary>
			protected Builder (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/constructor[@name='HelpCenterConfiguration.Builder' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already attached, a Java object already exists for this instance.
				// This happens, for example, when Java created the object and the managed peer is
				// being activated for it. Returning here avoids creating a second Java Builder.
				if (Handle != IntPtr.Zero)
					return;

				// JNI signature of the no-argument Java constructor: no parameters and a void
				// return.
				const string __id = "()V";
				// Passing GetType() lets the runtime choose which Java class to instantiate. For a
				// managed subclass, that is the subclass's Java counterpart rather than the plain
				// Builder class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// The handle is attached before FinishCreateInstance so the peer is registered by
				// the time a Java constructor that has not run yet executes. Callbacks made from
				// inside that constructor can then find this managed object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same signature. When the Java constructor
				// already ran during StartCreateInstance, this step has nothing further to invoke.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}


			/// <summary>
			/// Cached delegate for the config callback. It is created lazily and reused, like the
			/// getter delegates of the outer class.
			/// </summary>
			static Delegate? cb_config;
#pragma warning disable 0169
			static Delegate GetConfigHandler ()
			{
				if (cb_config == null)
					cb_config = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Config);
				return cb_config;
			}

			/// <summary>
			/// Java-to-managed path for config. It calls the virtual managed Config and converts
			/// the returned IConfiguration into a local reference for the Java caller; a null
			/// result goes back as a null reference.
			/// </summary>
			static IntPtr n_Config (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle( __this.Config ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/method[@name='config' and count(parameter)=0]"
			[global::Android.Runtime.Register ("config", "()Lsyravo/configurations/Configuration;", "GetConfigHandler")]
			public virtual unsafe global::Syravo.Configurations.IConfiguration? Config ()
			{
				// The signature means no parameters and a return of the Java Configuration type.
				const string __id = "config.()Lsyravo/configurations/Configuration;";
			
				// The invoke carries no arguments, and the returned reference is adopted by the
				// wrapper below.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The Java return type is syravo/configurations/Configuration, and it is exposed
				// here as the IConfiguration interface wrapper.
				return global::Java.Lang.Object.GetObject<global::Syravo.Configurations.IConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate for the overload of intent that takes a List. Its _PPLL_L marshaller
			/// type carries two object arguments and returns an object.
			/// </summary>
			static Delegate? cb_intent_Landroid_content_Context_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetIntent_Landroid_content_Context_Ljava_util_List_Handler ()
			{
				if (cb_intent_Landroid_content_Context_Ljava_util_List_ == null)
					cb_intent_Landroid_content_Context_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Intent_Landroid_content_Context_Ljava_util_List_);
				return cb_intent_Landroid_content_Context_Ljava_util_List_;
			}

			/// <summary>
			/// Java-to-managed path for intent(Context, List). Both arguments are wrapped without
			/// taking ownership, because JNI owns the incoming references, and the virtual IList
			/// overload is called so that a managed override receives them.
			/// </summary>
			static IntPtr n_Intent_Landroid_content_Context_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				var __configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (native_configurations, JniHandleOwnership.DoNotTransfer);
				// The Intent returned by the managed call becomes a new local reference, which JNI
				// passes to the Java caller.
				return JNIEnv.ToLocalJniHandle( __this.Intent (__context, __configurations));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/method[@name='intent' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.List&lt;syravo.configurations.Configuration&gt;']]"
			[global::Android.Runtime.Register ("intent", "(Landroid/content/Context;Ljava/util/List;)Landroid/content/Intent;", "GetIntent_Landroid_content_Context_Ljava_util_List_Handler")]
			public virtual unsafe global::Android.Content.Intent? Intent (global::Android.Content.Context? context, global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration>? configurations)
			{
				// The key pairs the Java method name with its exact signature. That is how this
				// overload is told apart from the array-taking intent, which shares the same name.
				const string __id = "intent.(Landroid/content/Context;Ljava/util/List;)Landroid/content/Intent;";
			
				// The list is turned into a local Java list reference before the try block, so the
				// finally block can always release it, whether the call returns normally or
				// throws.
				IntPtr native_configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (configurations);
				try {
					// Two argument slots are allocated on the stack, in the order of the JNI
					// signature: the Context first, then the list.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null context is sent as IntPtr.Zero, which Java receives as null.
					// Otherwise the wrapper's existing handle is passed without creating a new
					// reference.
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_configurations);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// TransferLocalRef makes the Intent wrapper the owner of the returned local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary list reference created at the start. Without this,
					// each call would hold a local reference until the enclosing JNI frame ended.
					JNIEnv.DeleteLocalRef (native_configurations);
					// The KeepAlive calls keep the managed wrappers reachable until the Java call
					// has finished, so their handles are not released by garbage collection while
					// Java is still using them.
					GC.KeepAlive (context);
					GC.KeepAlive (configurations);
				}
			}

			/// <summary>
			/// Cached delegate for the overload of intent that takes an array of configurations.
			/// </summary>
			static Delegate? cb_intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_;
#pragma warning disable 0169
			static Delegate GetIntent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_Handler ()
			{
				if (cb_intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ == null)
					cb_intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_);
				return cb_intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_;
			}

			/// <summary>
			/// Java-to-managed path for intent(Context, Configuration[]). The Java array is read
			/// into a managed IConfiguration array before the virtual array overload is called.
			/// </summary>
			static IntPtr n_Intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				var __configurations = (global::Syravo.Configurations.IConfiguration[]?) JNIEnv.GetArray (native_configurations, JniHandleOwnership.DoNotTransfer, typeof (global::Syravo.Configurations.IConfiguration));
				var __ret = JNIEnv.ToLocalJniHandle( __this.Intent (__context, __configurations));
				// After the managed call, the managed array's elements are written back into the
				// Java array. Any slots that a managed override replaced are then visible to the
				// Java caller that owns the array.
				if (__configurations != null) {
					JNIEnv.CopyArray (__configurations, native_configurations);
				}
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/method[@name='intent' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='syravo.configurations.Configuration...']]"
			[global::Android.Runtime.Register ("intent", "(Landroid/content/Context;[Lsyravo/configurations/Configuration;)Landroid/content/Intent;", "GetIntent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_Handler")]
			public virtual unsafe global::Android.Content.Intent? Intent (global::Android.Content.Context? context, params global::Syravo.Configurations.IConfiguration?[]? configurations)
			{
				// The signature's second parameter is a Java array of Configuration. The C# params
				// keyword lets callers pass configurations as separate arguments, for example
				// Intent(ctx, a, b).
				const string __id = "intent.(Landroid/content/Context;[Lsyravo/configurations/Configuration;)Landroid/content/Intent;";
			
				// NewArray builds a Java Configuration array from the managed elements so that
				// Java receives a real array object.
				IntPtr native_configurations = JNIEnv.NewArray (configurations);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_configurations);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// When configurations is non-null, the Java array's contents are copied back
					// into the managed array, so replacements made on the Java side show up for
					// the caller. Its local reference is released in the same branch.
					if (configurations != null) {
						JNIEnv.CopyArray (native_configurations, configurations);
						JNIEnv.DeleteLocalRef (native_configurations);
					}
					// Keeps both arguments reachable until after the JNI call and the copy-back
					// have finished.
					GC.KeepAlive (context);
					GC.KeepAlive (configurations);
				}
			}

			/// <summary>
			/// Cached delegate for the overload of show that takes a List. Its _PPLL_V marshaller
			/// type marks a void return.
			/// </summary>
			static Delegate? cb_show_Landroid_content_Context_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetShow_Landroid_content_Context_Ljava_util_List_Handler ()
			{
				if (cb_show_Landroid_content_Context_Ljava_util_List_ == null)
					cb_show_Landroid_content_Context_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Show_Landroid_content_Context_Ljava_util_List_);
				return cb_show_Landroid_content_Context_Ljava_util_List_;
			}

			/// <summary>
			/// Java-to-managed path for show(Context, List). It unwraps both arguments without
			/// owning them and calls the virtual managed Show; since nothing is returned, no
			/// reference is produced for Java.
			/// </summary>
			static void n_Show_Landroid_content_Context_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				var __configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (native_configurations, JniHandleOwnership.DoNotTransfer);
				__this.Show (__context, __configurations);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/method[@name='show' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.List&lt;syravo.configurations.Configuration&gt;']]"
			[global::Android.Runtime.Register ("show", "(Landroid/content/Context;Ljava/util/List;)V", "GetShow_Landroid_content_Context_Ljava_util_List_Handler")]
			public virtual unsafe void Show (global::Android.Content.Context? context, global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration>? configurations)
			{
				// Same argument layout as the list overload of Intent, but the signature ends in
				// V, so the call returns nothing.
				const string __id = "show.(Landroid/content/Context;Ljava/util/List;)V";
			
				// The list reference is created before the try block so that the finally block can
				// release it on every exit path.
				IntPtr native_configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (configurations);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_configurations);
					// A void invoke. There is no result to wrap, so ownership only concerns the
					// argument reference created above.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the temporary Java list reference and then keeps the managed
					// arguments reachable until this point.
					JNIEnv.DeleteLocalRef (native_configurations);
					GC.KeepAlive (context);
					GC.KeepAlive (configurations);
				}
			}

			/// <summary>
			/// Cached delegate for the overload of show that takes an array of configurations.
			/// </summary>
			static Delegate? cb_show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_;
#pragma warning disable 0169
			static Delegate GetShow_Landroid_content_Context_arrayLsyravo_configurations_Configuration_Handler ()
			{
				if (cb_show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ == null)
					cb_show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_);
				return cb_show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_;
			}

			/// <summary>
			/// Java-to-managed path for show(Context, Configuration[]). It copies the Java array
			/// into a managed array, calls Show, then writes any element changes back into the
			/// caller's Java array.
			/// </summary>
			static void n_Show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				var __configurations = (global::Syravo.Configurations.IConfiguration[]?) JNIEnv.GetArray (native_configurations, JniHandleOwnership.DoNotTransfer, typeof (global::Syravo.Configurations.IConfiguration));
				__this.Show (__context, __configurations);
				if (__configurations != null) {
					JNIEnv.CopyArray (__configurations, native_configurations);
				}
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/method[@name='show' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='syravo.configurations.Configuration...']]"
			[global::Android.Runtime.Register ("show", "(Landroid/content/Context;[Lsyravo/configurations/Configuration;)V", "GetShow_Landroid_content_Context_arrayLsyravo_configurations_Configuration_Handler")]
			public virtual unsafe void Show (global::Android.Content.Context? context, params global::Syravo.Configurations.IConfiguration?[]? configurations)
			{
				// The array form of Show. Through params, Show(ctx) alone sends an empty Java
				// array, while an explicit null skips the copy-back branch in the finally block.
				const string __id = "show.(Landroid/content/Context;[Lsyravo/configurations/Configuration;)V";
			
				// Builds the Java array handed to the show call from the managed configurations.
				IntPtr native_configurations = JNIEnv.NewArray (configurations);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_configurations);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Copy-back and release of the Java array both run only when a managed array
					// was supplied, which mirrors the array overload of Intent.
					if (configurations != null) {
						JNIEnv.CopyArray (native_configurations, configurations);
						JNIEnv.DeleteLocalRef (native_configurations);
					}
					GC.KeepAlive (context);
					GC.KeepAlive (configurations);
				}
			}

			/// <summary>
			/// Cached delegate for the overload of withArticlesForCategoryIds that takes an array
			/// of Java Long objects.
			/// </summary>
			static Delegate? cb_withArticlesForCategoryIds_arrayLjava_lang_Long_;
#pragma warning disable 0169
			static Delegate GetWithArticlesForCategoryIds_arrayLjava_lang_Long_Handler ()
			{
				if (cb_withArticlesForCategoryIds_arrayLjava_lang_Long_ == null)
					cb_withArticlesForCategoryIds_arrayLjava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithArticlesForCategoryIds_arrayLjava_lang_Long_);
				return cb_withArticlesForCategoryIds_arrayLjava_lang_Long_;
			}

			/// <summary>
			/// Java-to-managed path for the Long array overload. The managed override receives a
			/// managed copy of the array, and its element changes are copied back into the Java
			/// array afterwards.
			/// </summary>
			static IntPtr n_WithArticlesForCategoryIds_arrayLjava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ids)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __ids = (global::Java.Lang.Long[]?) JNIEnv.GetArray (native_ids, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Long));
				// The Builder returned by the managed override becomes a local reference for Java,
				// which keeps call chaining working from the Java side.
				var __ret = JNIEnv.ToLocalJniHandle( __this.WithArticlesForCategoryIds (__ids));
				if (__ids != null) {
					JNIEnv.CopyArray (__ids, native_ids);
				}
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/method[@name='withArticlesForCategoryIds' and count(parameter)=1 and parameter[1][@type='java.lang.Long...']]"
			[global::Android.Runtime.Register ("withArticlesForCategoryIds", "([Ljava/lang/Long;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithArticlesForCategoryIds_arrayLjava_lang_Long_Handler")]
			public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder? WithArticlesForCategoryIds (params global::Java.Lang.Long?[]? ids)
			{
				// The signature takes a Java Long array and returns a Builder. Each argument is a
				// boxed Java.Lang.Long, not a C# long, so callers wrap their values before passing
				// them.
				const string __id = "withArticlesForCategoryIds.([Ljava/lang/Long;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
			
				// The Java Long array is created before the try block so the finally block can
				// copy it back and release it.
				IntPtr native_ids = JNIEnv.NewArray (ids);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_ids);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps whatever Builder reference the Java method returned and takes
					// ownership of that local reference. This lets calls chain, for example
					// builder.WithArticlesForCategoryIds(a).WithCategoriesCollapsed(true).
					return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// If ids was supplied, the Java array's elements are copied back into it and
					// the temporary array reference is then released.
					if (ids != null) {
						JNIEnv.CopyArray (native_ids, ids);
						JNIEnv.DeleteLocalRef (native_ids);
					}
					GC.KeepAlive (ids);
				}
			}

			/// <summary>
			/// Cached delegate for the overload of withArticlesForCategoryIds that takes a List.
			/// </summary>
			static Delegate? cb_withArticlesForCategoryIds_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetWithArticlesForCategoryIds_Ljava_util_List_Handler ()
			{
				if (cb_withArticlesForCategoryIds_Ljava_util_List_ == null)
					cb_withArticlesForCategoryIds_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithArticlesForCategoryIds_Ljava_util_List_);
				return cb_withArticlesForCategoryIds_Ljava_util_List_;
			}

			/// <summary>
			/// Java-to-managed path for the List overload. The incoming Java list is wrapped
			/// without ownership and passed to the virtual IList overload.
			/// </summary>
			static IntPtr n_WithArticlesForCategoryIds_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ids)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __ids = global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (native_ids, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle( __this.WithArticlesForCategoryIds (__ids));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/method[@name='withArticlesForCategoryIds' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;']]"
			[global::Android.Runtime.Register ("withArticlesForCategoryIds", "(Ljava/util/List;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithArticlesForCategoryIds_Ljava_util_List_Handler")]
			public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder? WithArticlesForCategoryIds (global::System.Collections.Generic.IList<global::Java.Lang.Long>? ids)
			{
				// The List overload of withArticlesForCategoryIds. Unlike the array form, it needs
				// no copy-back, because the wrapped Java list itself is what Java receives.
				const string __id = "withArticlesForCategoryIds.(Ljava/util/List;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
			
				// Converts the managed list into a Java list reference that Java can read. It is
				// released in the finally block below.
				IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (ids);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_ids);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary list reference and keeps ids reachable until the call
					// has finished.
					JNIEnv.DeleteLocalRef (native_ids);
					GC.KeepAlive (ids);
				}
			}

			/// <summary>
			/// Cached delegate for the overload of withArticlesForSectionIds that takes an array of
			/// Java Long objects.
			/// </summary>
			static Delegate? cb_withArticlesForSectionIds_arrayLjava_lang_Long_;
#pragma warning disable 0169
			static Delegate GetWithArticlesForSectionIds_arrayLjava_lang_Long_Handler ()
			{
				if (cb_withArticlesForSectionIds_arrayLjava_lang_Long_ == null)
					cb_withArticlesForSectionIds_arrayLjava_lang_Long_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithArticlesForSectionIds_arrayLjava_lang_Long_);
				return cb_withArticlesForSectionIds_arrayLjava_lang_Long_;
			}

			/// <summary>
			/// Java-to-managed path for the section-ID array overload. It follows the same steps as
			/// the category-ID array callback: read, call, copy back, return the Builder.
			/// </summary>
			static IntPtr n_WithArticlesForSectionIds_arrayLjava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ids)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __ids = (global::Java.Lang.Long[]?) JNIEnv.GetArray (native_ids, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Long));
				var __ret = JNIEnv.ToLocalJniHandle( __this.WithArticlesForSectionIds (__ids));
				if (__ids != null) {
					JNIEnv.CopyArray (__ids, native_ids);
				}
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/method[@name='withArticlesForSectionIds' and count(parameter)=1 and parameter[1][@type='java.lang.Long...']]"
			[global::Android.Runtime.Register ("withArticlesForSectionIds", "([Ljava/lang/Long;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithArticlesForSectionIds_arrayLjava_lang_Long_Handler")]
			public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder? WithArticlesForSectionIds (params global::Java.Lang.Long?[]? ids)
			{
				// Section-ID counterpart of the array form of WithArticlesForCategoryIds. It also
				// takes boxed Java.Lang.Long values and returns a Builder.
				const string __id = "withArticlesForSectionIds.([Ljava/lang/Long;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
			
				// The Java array is built ahead of the try block so the cleanup below always has a
				// reference to work on.
				IntPtr native_ids = JNIEnv.NewArray (ids);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_ids);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// For a non-null ids, the Java array is copied back into the managed array
					// before its local reference is deleted.
					if (ids != null) {
						JNIEnv.CopyArray (native_ids, ids);
						JNIEnv.DeleteLocalRef (native_ids);
					}
					GC.KeepAlive (ids);
				}
			}

			/// <summary>
			/// Cached delegate for the overload of withArticlesForSectionIds that takes a List.
			/// </summary>
			static Delegate? cb_withArticlesForSectionIds_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetWithArticlesForSectionIds_Ljava_util_List_Handler ()
			{
				if (cb_withArticlesForSectionIds_Ljava_util_List_ == null)
					cb_withArticlesForSectionIds_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithArticlesForSectionIds_Ljava_util_List_);
				return cb_withArticlesForSectionIds_Ljava_util_List_;
			}

			/// <summary>
			/// Java-to-managed path for the List overload. The list is wrapped without ownership
			/// and the returned Builder is passed back as a new local reference.
			/// </summary>
			static IntPtr n_WithArticlesForSectionIds_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ids)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __ids = global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (native_ids, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle( __this.WithArticlesForSectionIds (__ids));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/method[@name='withArticlesForSectionIds' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;']]"
			[global::Android.Runtime.Register ("withArticlesForSectionIds", "(Ljava/util/List;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithArticlesForSectionIds_Ljava_util_List_Handler")]
			public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder? WithArticlesForSectionIds (global::System.Collections.Generic.IList<global::Java.Lang.Long>? ids)
			{
				// List form for section IDs. Its marshalling matches the List overload of
				// WithArticlesForCategoryIds.
				const string __id = "withArticlesForSectionIds.(Ljava/util/List;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
			
				// Creates the Java list reference handed to Java. The finally block releases it.
				IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (ids);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_ids);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_ids);
					GC.KeepAlive (ids);
				}
			}

			/// <summary>
			/// Cached delegate for withCategoriesCollapsed. Its _PPZ_L marshaller type takes a
			/// boolean and returns an object.
			/// </summary>
			static Delegate? cb_withCategoriesCollapsed_Z;
#pragma warning disable 0169
			static Delegate GetWithCategoriesCollapsed_ZHandler ()
			{
				if (cb_withCategoriesCollapsed_Z == null)
					cb_withCategoriesCollapsed_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_WithCategoriesCollapsed_Z);
				return cb_withCategoriesCollapsed_Z;
			}

			/// <summary>
			/// Java-to-managed path for withCategoriesCollapsed. The JNI boolean arrives as a C#
			/// bool and goes straight to the virtual managed method.
			/// </summary>
			static IntPtr n_WithCategoriesCollapsed_Z (IntPtr jnienv, IntPtr native__this, bool isCollapsable)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle( __this.WithCategoriesCollapsed (isCollapsable));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/method[@name='withCategoriesCollapsed' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("withCategoriesCollapsed", "(Z)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithCategoriesCollapsed_ZHandler")]
			public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder? WithCategoriesCollapsed (bool isCollapsable)
			{
				// The signature "(Z)L...Builder;" means a single boolean argument and a Builder
				// result.
				const string __id = "withCategoriesCollapsed.(Z)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
			
				// A boolean holds no JNI reference, so this method needs no try/finally block and
				// no KeepAlive. The single stack slot carries the value itself.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (isCollapsable);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned Builder reference so that the call can be
				// chained.
				return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate for the withContactUsButtonVisible callback.
			/// </summary>
			static Delegate? cb_withContactUsButtonVisible_Z;
#pragma warning disable 0169
			static Delegate GetWithContactUsButtonVisible_ZHandler ()
			{
				if (cb_withContactUsButtonVisible_Z == null)
					cb_withContactUsButtonVisible_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_WithContactUsButtonVisible_Z);
				return cb_withContactUsButtonVisible_Z;
			}

			/// <summary>
			/// Java-to-managed path for withContactUsButtonVisible. It forwards the boolean and
			/// returns the Builder produced by the managed method.
			/// </summary>
			static IntPtr n_WithContactUsButtonVisible_Z (IntPtr jnienv, IntPtr native__this, bool contactUsButtonVisible)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle( __this.WithContactUsButtonVisible (contactUsButtonVisible));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/method[@name='withContactUsButtonVisible' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("withContactUsButtonVisible", "(Z)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithContactUsButtonVisible_ZHandler")]
			public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder? WithContactUsButtonVisible (bool contactUsButtonVisible)
			{
				// A single boolean parameter and a Builder return value, marshalled like
				// WithCategoriesCollapsed.
				const string __id = "withContactUsButtonVisible.(Z)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
			
				// The boolean is stored in the one argument slot by value, with nothing to release
				// after the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (contactUsButtonVisible);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate for the overload of withLabelNames that takes an array of Java
			/// String objects.
			/// </summary>
			static Delegate? cb_withLabelNames_arrayLjava_lang_String_;
#pragma warning disable 0169
			static Delegate GetWithLabelNames_arrayLjava_lang_String_Handler ()
			{
				if (cb_withLabelNames_arrayLjava_lang_String_ == null)
					cb_withLabelNames_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithLabelNames_arrayLjava_lang_String_);
				return cb_withLabelNames_arrayLjava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed path for withLabelNames(String[]). The Java strings are read into a
			/// managed array, passed to the override, and written back into the Java array
			/// afterwards.
			/// </summary>
			static IntPtr n_WithLabelNames_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_labelNames)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __labelNames = (string[]?) JNIEnv.GetArray (native_labelNames, JniHandleOwnership.DoNotTransfer, typeof (string));
				var __ret = JNIEnv.ToLocalJniHandle( __this.WithLabelNames (__labelNames));
				if (__labelNames != null) {
					JNIEnv.CopyArray (__labelNames, native_labelNames);
				}
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/method[@name='withLabelNames' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
			[global::Android.Runtime.Register ("withLabelNames", "([Ljava/lang/String;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithLabelNames_arrayLjava_lang_String_Handler")]
			public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder? WithLabelNames (params string?[]? labelNames)
			{
				// Array form of WithLabelNames. Through params, callers may pass names as separate
				// string arguments, and null elements become null Java strings.
				const string __id = "withLabelNames.([Ljava/lang/String;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
			
				// Builds a Java String array from the managed names before the call.
				IntPtr native_labelNames = JNIEnv.NewArray (labelNames);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_labelNames);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// When labelNames is non-null, the Java array's contents are copied back into
					// it and the temporary reference is deleted.
					if (labelNames != null) {
						JNIEnv.CopyArray (native_labelNames, labelNames);
						JNIEnv.DeleteLocalRef (native_labelNames);
					}
					GC.KeepAlive (labelNames);
				}
			}

			/// <summary>
			/// Cached delegate for the overload of withLabelNames that takes a List of String
			/// objects.
			/// </summary>
			static Delegate? cb_withLabelNames_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetWithLabelNames_Ljava_util_List_Handler ()
			{
				if (cb_withLabelNames_Ljava_util_List_ == null)
					cb_withLabelNames_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithLabelNames_Ljava_util_List_);
				return cb_withLabelNames_Ljava_util_List_;
			}

			/// <summary>
			/// Java-to-managed path for the List overload. JavaList&lt;string&gt; presents the Java
			/// list of strings as a managed IList without taking ownership of it.
			/// </summary>
			static IntPtr n_WithLabelNames_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_labelNames)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var __labelNames = global::Android.Runtime.JavaList<string>.FromJniHandle (native_labelNames, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle( __this.WithLabelNames (__labelNames));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/method[@name='withLabelNames' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
			[global::Android.Runtime.Register ("withLabelNames", "(Ljava/util/List;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithLabelNames_Ljava_util_List_Handler")]
			public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder? WithLabelNames (global::System.Collections.Generic.IList<string>? labelNames)
			{
				// List form of WithLabelNames. It passes a Java list instead of an array, so no
				// copy-back is needed after the call.
				const string __id = "withLabelNames.(Ljava/util/List;)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
			
				// Produces the Java list reference for the names. It is released in the finally
				// block.
				IntPtr native_labelNames = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (labelNames);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_labelNames);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_labelNames);
					GC.KeepAlive (labelNames);
				}
			}

			/// <summary>
			/// Cached delegate for the withShowConversationsMenuButton callback.
			/// </summary>
			static Delegate? cb_withShowConversationsMenuButton_Z;
#pragma warning disable 0169
			static Delegate GetWithShowConversationsMenuButton_ZHandler ()
			{
				if (cb_withShowConversationsMenuButton_Z == null)
					cb_withShowConversationsMenuButton_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_WithShowConversationsMenuButton_Z);
				return cb_withShowConversationsMenuButton_Z;
			}

			/// <summary>
			/// Java-to-managed path for withShowConversationsMenuButton. It forwards the boolean to
			/// the virtual method and returns the resulting Builder as a local reference.
			/// </summary>
			static IntPtr n_WithShowConversationsMenuButton_Z (IntPtr jnienv, IntPtr native__this, bool showConversationsMenuButton)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle( __this.WithShowConversationsMenuButton (showConversationsMenuButton));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='HelpCenterConfiguration']/class[@name='Builder']/method[@name='withShowConversationsMenuButton' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[global::Android.Runtime.Register ("withShowConversationsMenuButton", "(Z)Lsyravo/support/guide/HelpCenterConfiguration$Builder;", "GetWithShowConversationsMenuButton_ZHandler")]
			public virtual unsafe global::Syravo.Support.Guide.HelpCenterConfiguration.Builder? WithShowConversationsMenuButton (bool showConversationsMenuButton)
			{
				// A boolean setter that returns a Builder, marshalled like the other two flag
				// methods, with one by-value argument and no cleanup.
				const string __id = "withShowConversationsMenuButton.(Z)Lsyravo/support/guide/HelpCenterConfiguration$Builder;";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (showConversationsMenuButton);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.HelpCenterConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// The Builder's own member table, keyed by the nested Java class name. Every Builder
			/// call above looks up its method ID here.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("syravo/support/guide/HelpCenterConfiguration$Builder", typeof (Builder));
		}

	}
}
