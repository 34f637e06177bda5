/*
 * Wraps a Java class and its nested builder so managed code can read an article configuration's
 * list of configurations and a visibility flag, and can build one, turn it into an Intent or show
 * it from a Context. Each managed member forwards to the Java method named by its id string
 * through its class's shared peer-members table, converting lists, arrays and objects to and from
 * JNI handles. In the other direction, each n_ method is the entry point Java calls when a managed
 * subclass overrides that member, and its Get...Handler method creates and caches the delegate
 * that the Register attribute names. Builder methods return a builder wrapper, so calls such as
 * WithContactUsButtonVisible can be chained before Config, Intent or Show.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support.Guide
{
	/// <java-name>
	/// syravo/support/guide/ArticleConfiguration
	/// </java-name>
	[global::Android.Runtime.Register ("syravo/support/guide/ArticleConfiguration", DoNotGenerateAcw=true)]
	public class ArticleConfiguration : global::Java.Lang.Object, global::Syravo.Configurations.IConfiguration, global::Java.IO.ISerializable {
		/// <summary>
		/// One table shared by every member of this class; it resolves each id string against the
		/// Java class named here, so that name must match the Java side.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("syravo/support/guide/ArticleConfiguration", typeof (global::Syravo.Support.Guide.ArticleConfiguration));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// ThresholdClass and ThresholdType hand the base object the Java class handle and the
		/// managed type this wrapper stands for.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Required to implement interface")]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Required to implement interface")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		internal static new global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// over the given reference or only borrows it.
		/// </summary>
		protected ArticleConfiguration (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Holds the callback delegate once it is built, so later requests reuse the same delegate
		/// instead of creating another.
		/// </summary>
		static Delegate cb_getConfigurations;
#pragma warning disable 0169
		static Delegate GetGetConfigurationsHandler ()
		{
			if (cb_getConfigurations == null)
				cb_getConfigurations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConfigurations);
			return cb_getConfigurations;
		}
		/// <summary>
		/// Runs when Java calls getConfigurations on a managed peer: the incoming this reference is
		/// only borrowed (DoNotTransfer), the possibly overridden Configurations is read, and the
		/// list goes back as a new local reference for the Java caller.
		/// </summary>
		static IntPtr n_GetConfigurations (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (__this.Configurations);
		}
#pragma warning restore 0169
		/// <summary>
		/// Every read calls Java again and wraps the returned local reference, taking ownership of
		/// it, so nothing is cached between reads.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> Configurations {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration']/method[@name='getConfigurations' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getConfigurations", "()Ljava/util/List;", "GetGetConfigurationsHandler")]
			get {
				const string __id = "getConfigurations.()Ljava/util/List;";
			
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
		static bool n_IsContactUsButtonVisible (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsContactUsButtonVisible;
		}
#pragma warning restore 0169
		public virtual unsafe bool IsContactUsButtonVisible {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration']/method[@name='isContactUsButtonVisible' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isContactUsButtonVisible", "()Z", "GetIsContactUsButtonVisibleHandler")]
			get {
				const string __id = "isContactUsButtonVisible.()Z";
			
				// A boolean comes back as a plain value, so there is no handle to wrap or release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}
		/// <java-name>
		/// syravo/support/guide/ArticleConfiguration$Builder
		/// </java-name>
		[global::Android.Runtime.Register ("syravo/support/guide/ArticleConfiguration$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Separate table for the nested class, whose JNI name joins outer and inner with a
			/// dollar sign.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("syravo/support/guide/ArticleConfiguration$Builder", typeof (global::Syravo.Support.Guide.ArticleConfiguration.Builder));
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Required to implement interface")]
			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Security", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes", Justification = "Required to implement interface")]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}
			internal static new global::System.IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
			protected Builder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
			[global::Android.Runtime.Register ("config", "()Lsyravo/configurations/Configuration;", "GetConfigHandler")]
			public virtual unsafe global::Syravo.Configurations.IConfiguration Config ()
			{
				const string __id = "config.()Lsyravo/configurations/Configuration;";
				// No arguments are needed, so null is passed in place of an argument buffer.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned local reference is owned by the new wrapper (TransferLocalRef), so
				// it is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Syravo.Configurations.IConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			static Delegate cb_config;
#pragma warning disable 0169
			static Delegate GetConfigHandler ()
			{
				if (cb_config == null)
					cb_config = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Config);
				return cb_config;
			}
			static IntPtr n_Config (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed result is turned into a new local reference that the Java caller
				// receives.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Config ());
			}
#pragma warning restore 0169
			[global::Android.Runtime.Register ("intent", "(Landroid/content/Context;Ljava/util/List;)Landroid/content/Intent;", "GetIntent_Landroid_content_Context_Ljava_util_List_Handler")]
			public virtual unsafe global::Android.Content.Intent Intent (global::Android.Content.Context context, global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> configurations)
			{
				const string __id = "intent.(Landroid/content/Context;Ljava/util/List;)Landroid/content/Intent;";
				// The list becomes a Java list local reference before the try, and the finally
				// block deletes it whether the call returns or throws.
				IntPtr native_configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (configurations);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null context is passed to Java as a null reference rather than failing
					// here.
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_configurations);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_configurations);
					// KeepAlive keeps both managed wrappers reachable until after the call, so
					// their Java handles stay valid while Java uses them.
					GC.KeepAlive (context);
					GC.KeepAlive (configurations);
				}
			}
			static Delegate cb_intent_Landroid_content_Context_Ljava_util_List_;
#pragma warning disable 0169
			static Delegate GetIntent_Landroid_content_Context_Ljava_util_List_Handler ()
			{
				if (cb_intent_Landroid_content_Context_Ljava_util_List_ == null)
					cb_intent_Landroid_content_Context_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Intent_Landroid_content_Context_Ljava_util_List_);
				return cb_intent_Landroid_content_Context_Ljava_util_List_;
			}
			static IntPtr n_Intent_Landroid_content_Context_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				// The Java list is only borrowed here; the wrapper does not take over Java's
				// reference.
				var configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (native_configurations, JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Intent (context, configurations));
			}
#pragma warning restore 0169
			[global::Android.Runtime.Register ("intent", "(Landroid/content/Context;[Lsyravo/configurations/Configuration;)Landroid/content/Intent;", "GetIntent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_Handler")]
			public virtual unsafe global::Android.Content.Intent Intent (global::Android.Content.Context context, params global::Syravo.Configurations.IConfiguration[] configurations)
			{
				const string __id = "intent.(Landroid/content/Context;[Lsyravo/configurations/Configuration;)Landroid/content/Intent;";
				// Unlike the list overload, the elements go into a new Java array.
				IntPtr native_configurations = global::Android.Runtime.JNIEnv.NewArray (configurations);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_configurations);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// After the call, the Java array's contents are copied back into the managed
					// array, so element changes made by the Java method show up in the caller's
					// array. Both the copy and the deletion of the local reference are skipped
					// when configurations is null.
					if (configurations != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_configurations, configurations);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_configurations);
					}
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
			static IntPtr n_Intent_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				// Java's array is copied into a new managed array before the managed Intent runs.
				var configurations = (global::Syravo.Configurations.IConfiguration[]) global::Android.Runtime.JNIEnv.GetArray (native_configurations, JniHandleOwnership.DoNotTransfer, typeof (global::Syravo.Configurations.IConfiguration));
				var __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Intent (context, configurations));
				// The copy back writes any element changes made by the managed override into
				// Java's array before returning.
				if (configurations != null)
					global::Android.Runtime.JNIEnv.CopyArray (configurations, native_configurations);
				return __ret;
			}
#pragma warning restore 0169
			[global::Android.Runtime.Register ("show", "(Landroid/content/Context;Ljava/util/List;)V", "GetShow_Landroid_content_Context_Ljava_util_List_Handler")]
			public virtual unsafe void Show (global::Android.Content.Context context, global::System.Collections.Generic.IList<global::Syravo.Configurations.IConfiguration> configurations)
			{
				const string __id = "show.(Landroid/content/Context;Ljava/util/List;)V";
				// Same argument handling as the list Intent overload; a void call returns nothing,
				// so only the list reference needs releasing.
				IntPtr native_configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.ToLocalJniHandle (configurations);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_configurations);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_configurations);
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
			static void n_Show_Landroid_content_Context_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				// The list is borrowed from Java, as in the list Intent callback.
				var configurations = global::Android.Runtime.JavaList<global::Syravo.Configurations.IConfiguration>.FromJniHandle (native_configurations, JniHandleOwnership.DoNotTransfer);
				__this.Show (context, configurations);
			}
#pragma warning restore 0169
			[global::Android.Runtime.Register ("show", "(Landroid/content/Context;[Lsyravo/configurations/Configuration;)V", "GetShow_Landroid_content_Context_arrayLsyravo_configurations_Configuration_Handler")]
			public virtual unsafe void Show (global::Android.Content.Context context, params global::Syravo.Configurations.IConfiguration[] configurations)
			{
				const string __id = "show.(Landroid/content/Context;[Lsyravo/configurations/Configuration;)V";
				// Same array handling as the array Intent overload, including the copy back after
				// the call.
				IntPtr native_configurations = global::Android.Runtime.JNIEnv.NewArray (configurations);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					__args [1] = new JniArgumentValue (native_configurations);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					if (configurations != null) {
						global::Android.Runtime.JNIEnv.CopyArray (native_configurations, configurations);
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_configurations);
					}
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
			static void n_Show_Landroid_content_Context_arrayLsyravo_configurations_Configuration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_configurations)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
				var configurations = (global::Syravo.Configurations.IConfiguration[]) global::Android.Runtime.JNIEnv.GetArray (native_configurations, JniHandleOwnership.DoNotTransfer, typeof (global::Syravo.Configurations.IConfiguration));
				__this.Show (context, configurations);
				// Changes the managed Show made to elements are written back into Java's array.
				if (configurations != null)
					global::Android.Runtime.JNIEnv.CopyArray (configurations, native_configurations);
			}
#pragma warning restore 0169
			[global::Android.Runtime.Register ("withContactUsButtonVisible", "(Z)Lsyravo/support/guide/ArticleConfiguration$Builder;", "GetWithContactUsButtonVisible_ZHandler")]
			public virtual unsafe global::Syravo.Support.Guide.ArticleConfiguration.Builder WithContactUsButtonVisible (bool contactUsVisible)
			{
				const string __id = "withContactUsButtonVisible.(Z)Lsyravo/support/guide/ArticleConfiguration$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The flag travels as a JNI boolean, matching the (Z) in the signature.
				__args [0] = new JniArgumentValue (contactUsVisible);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Returns the builder Java hands back, which lets calls be chained.
				return global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			static Delegate cb_withContactUsButtonVisible_Z;
#pragma warning disable 0169
			static Delegate GetWithContactUsButtonVisible_ZHandler ()
			{
				if (cb_withContactUsButtonVisible_Z == null)
					cb_withContactUsButtonVisible_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_WithContactUsButtonVisible_Z);
				return cb_withContactUsButtonVisible_Z;
			}
			static IntPtr n_WithContactUsButtonVisible_Z (IntPtr jnienv, IntPtr native__this, bool contactUsVisible)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Guide.ArticleConfiguration.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The builder returned by the managed method goes back to Java as a new local
				// reference.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.WithContactUsButtonVisible (contactUsVisible));
			}
#pragma warning restore 0169
			// Metadata.xml XPath constructor reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration.Builder']/constructor[@name='ArticleConfiguration.Builder' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle here means a Java peer is already attached, so no second Java
				// object is created.
				if (Handle != IntPtr.Zero)
					return;
			
				const string __id = "()V";
				// Passing the runtime type lets a managed subclass get a Java object of its own
				// type instead of the base builder.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The handle is bound before FinishCreateInstance runs the Java constructor, so
				// the peer is already attached while that constructor runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			}
			// Metadata.xml XPath constructor reference: path="/api/package[@name='syravo.support.guide']/class[@name='ArticleConfiguration.Builder']/constructor[@name='ArticleConfiguration.Builder' and count(parameter)=1 and parameter[1][@type='long']]"
			[global::Android.Runtime.Register (".ctor", "(J)V", "")]
			public unsafe Builder (long articleId) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;
			
				const string __id = "(J)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The id travels as a JNI long, matching the (J) in the signature.
				__args [0] = new JniArgumentValue (articleId);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			}
		}
	}
}
