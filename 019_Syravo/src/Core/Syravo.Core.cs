/*
 * Binds Java classes and interfaces for actions, identities and a handler registry into C# through
 * JNI, so that managed code can create and call the Java objects and Java code can call managed
 * implementations. Each bound type holds a static member table keyed by its JNI class name.
 * Constructors create the Java object and attach it to the managed peer. Getters and methods look
 * up a Java method by name and signature, turn arguments into JNI references, make the call and
 * convert the result back. For interfaces, an invoker class wraps Java objects that have no
 * managed class and caches the object's runtime class and method IDs per instance, while static n_
 * callbacks, reached through handler methods named in Register attributes, carry Java calls into
 * managed implementations.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.core']/class[@name='ActionDescription']"
	[global::Android.Runtime.Register ("syravo/core/ActionDescription", DoNotGenerateAcw=true)]
	public sealed partial class ActionDescription : global::Java.Lang.Object {

		/// <summary>
		/// Exposes the JNI class handle held by the shared member table, which the static field
		/// initializer of _members sets up when the type is first used.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime the static member table; the constructor and every getter of this
		/// class resolve their Java counterparts through it.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java class and managed type that this binding
		/// covers, and the runtime compares them with an instance's actual type when choosing how
		/// to dispatch calls.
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
		/// Wraps an existing Java object handle instead of creating a new one; transfer says
		/// whether this peer takes over the reference it is given.
		/// </summary>
		internal ActionDescription (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='syravo.core']/class[@name='ActionDescription']/constructor[@name='ActionDescription' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;I)V", "")]
		public unsafe ActionDescription (string localizedLabel, string localizedAccessibilityLabel, int icon) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side created the object first and the runtime is
			// now activating this managed peer; in that case a second Java object must not be
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// Both labels become JNI local string references before the try, so the finally
			// releases them whether or not construction succeeds.
			IntPtr native_localizedLabel = JNIEnv.NewString (localizedLabel);
			IntPtr native_localizedAccessibilityLabel = JNIEnv.NewString (localizedAccessibilityLabel);
			try {
				// Arguments sit in descriptor order (String, String, int); reordering them without
				// changing the descriptor passes mismatched values to the Java constructor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_localizedLabel);
				__args [1] = new JniArgumentValue (native_localizedAccessibilityLabel);
				__args [2] = new JniArgumentValue (icon);
				// Creation is split so the handle can be attached between the steps:
				// StartCreateInstance yields the new Java reference, SetHandle binds it to this
				// peer, and FinishCreateInstance completes the constructor call with the same
				// arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;I)V", ((object) this).GetType (), __args);
				// TransferLocalRef makes this peer take ownership of the returned local reference,
				// so it must not be deleted here as well.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;I)V", this, __args);
			} finally {
				// Deleting the string references frees their slots in the JNI local reference
				// table; the Java object holds its own references if it kept the strings.
				JNIEnv.DeleteLocalRef (native_localizedLabel);
				JNIEnv.DeleteLocalRef (native_localizedAccessibilityLabel);
			}
		}

		public unsafe int Icon {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='ActionDescription']/method[@name='getIcon' and count(parameter)=0]"
			[Register ("getIcon", "()I", "")]
			get {
				// The id joins the Java method name and JNI signature and serves as the lookup key
				// in the member table, so it must match the Java getter exactly.
				const string __id = "getIcon.()I";
			
				// Calls the Java getter with no arguments and returns its int unchanged; no
				// reference is created, so there is nothing to release.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe string LocalizedAccessibilityLabel {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='ActionDescription']/method[@name='getLocalizedAccessibilityLabel' and count(parameter)=0]"
			[Register ("getLocalizedAccessibilityLabel", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getLocalizedAccessibilityLabel.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString release the returned local reference after
				// reading the characters into a .NET string; a null Java string yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string LocalizedLabel {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='ActionDescription']/method[@name='getLocalizedLabel' and count(parameter)=0]"
			[Register ("getLocalizedLabel", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getLocalizedLabel.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Uses the same pattern as LocalizedAccessibilityLabel: the Java String result is
				// converted and its local reference released in one step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static member table tying the JNI class name to this managed type; the name must match
		/// the Java class exactly, because every member above resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("syravo/core/ActionDescription", typeof (ActionDescription));
	}
}

namespace Syravo.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.core']/class[@name='AnonymousIdentity']"
	[global::Android.Runtime.Register ("syravo/core/AnonymousIdentity", DoNotGenerateAcw=true)]
	public sealed partial class AnonymousIdentity : global::Java.Lang.Object, global::Syravo.Core.IIdentity {

		/// <summary>
		/// Same class-handle plumbing as ActionDescription, but this type has its own _members, so
		/// the handles here refer to this Java class only.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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

		internal AnonymousIdentity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='syravo.core']/class[@name='AnonymousIdentity']/constructor[@name='AnonymousIdentity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AnonymousIdentity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// As in ActionDescription, a handle that is already present means the Java side made
			// the object, so the parameterless Java constructor is not run again.
			if (Handle != IntPtr.Zero)
				return;

			// With no arguments the descriptor is ()V, and null is passed in place of an argument
			// array.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public unsafe string Email {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='AnonymousIdentity']/method[@name='getEmail' and count(parameter)=0]"
			[Register ("getEmail", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getEmail.()Ljava/lang/String;";
			
				// Email, Name and SdkGuid each call a no-argument Java getter and turn its String
				// result into a .NET string, releasing the local reference; a Java null comes back
				// as null.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='AnonymousIdentity']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string SdkGuid {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='AnonymousIdentity']/method[@name='getSdkGuid' and count(parameter)=0]"
			[Register ("getSdkGuid", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSdkGuid.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Member table for the outer class; the nested Builder keeps its own, keyed by the nested
		/// class name with its dollar-sign separator.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("syravo/core/AnonymousIdentity", typeof (AnonymousIdentity));

		// Metadata.xml XPath class reference: path="/api/package[@name='syravo.core']/class[@name='AnonymousIdentity$Builder']"
		[global::Android.Runtime.Register ("syravo/core/AnonymousIdentity$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {

			/// <summary>
			/// Builder is not sealed and its methods are virtual, so a managed subclass can
			/// override them and receive Java calls through the n_ callbacks below.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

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
			/// Protected, so subclasses can wrap an existing Java builder handle; it creates no new
			/// Java object.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='syravo.core']/class[@name='AnonymousIdentity$Builder']/constructor[@name='AnonymousIdentity.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Holds the delegate that Java calls to build reach on a managed subclass; it stays
			/// null until GetBuildHandler first runs.
			/// </summary>
			static Delegate? cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute on Build, and the runtime calls it when registering
			/// native methods for a managed subclass, so renaming it breaks that link.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build is null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Java entry point for build: finds the managed builder for the Java this, calls the
			/// virtual Build, and returns a new local reference to the result for the Java caller
			/// to own.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				// DoNotTransfer because the Java caller still owns native__this; the lookup only
				// finds or creates the managed peer for it.
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.AnonymousIdentity.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='AnonymousIdentity$Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lsyravo/core/Identity;", "GetBuildHandler")]
			public virtual unsafe global::Syravo.Core.IIdentity Build ()
			{
				// The descriptor declares the Java Identity interface as the return type, which is
				// why the result is wrapped as IIdentity.
				const string __id = "build.()Lsyravo/core/Identity;";
			
				// Virtual dispatch, so an override in the Java class runs rather than only the
				// base method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject reuses an existing managed peer for the handle or creates a wrapper,
				// and takes over the local reference; a Java null becomes null.
				return global::Java.Lang.Object.GetObject<global::Syravo.Core.IIdentity> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate? cb_withEmailIdentifier_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetWithEmailIdentifier_Ljava_lang_String_Handler ()
			{
				if (cb_withEmailIdentifier_Ljava_lang_String_ is null)
					cb_withEmailIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithEmailIdentifier_Ljava_lang_String_);
				return cb_withEmailIdentifier_Ljava_lang_String_;
			}

			/// <summary>
			/// Java-to-managed bridge for withEmailIdentifier: the string argument is read into a
			/// .NET string, the virtual method runs, and the returned builder goes back as a new
			/// local reference.
			/// </summary>
			static IntPtr n_WithEmailIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_emailIdentifier)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.AnonymousIdentity.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// DoNotTransfer leaves the argument reference with the Java caller, since JNI
				// frees local references passed to a native method when that method returns.
				string? emailIdentifier = JNIEnv.GetString (native_emailIdentifier, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WithEmailIdentifier (emailIdentifier));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='AnonymousIdentity$Builder']/method[@name='withEmailIdentifier' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("withEmailIdentifier", "(Ljava/lang/String;)Lsyravo/core/AnonymousIdentity$Builder;", "GetWithEmailIdentifier_Ljava_lang_String_Handler")]
			public virtual unsafe global::Syravo.Core.AnonymousIdentity.Builder? WithEmailIdentifier (string? emailIdentifier)
			{
				const string __id = "withEmailIdentifier.(Ljava/lang/String;)Lsyravo/core/AnonymousIdentity$Builder;";
				// The string reference is made before the try so the finally deletes it after the
				// call, even if the Java method throws.
				IntPtr native_emailIdentifier = JNIEnv.NewString (emailIdentifier);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_emailIdentifier);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The Java method returns a builder for chaining; if it returns the same Java
					// object, GetObject finds this managed peer again instead of creating a second
					// wrapper.
					return global::Java.Lang.Object.GetObject<global::Syravo.Core.AnonymousIdentity.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_emailIdentifier);
				}
			}

			static Delegate? cb_withNameIdentifier_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetWithNameIdentifier_Ljava_lang_String_Handler ()
			{
				if (cb_withNameIdentifier_Ljava_lang_String_ is null)
					cb_withNameIdentifier_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_WithNameIdentifier_Ljava_lang_String_);
				return cb_withNameIdentifier_Ljava_lang_String_;
			}

			/// <summary>
			/// Mirrors the email bridge for withNameIdentifier, with the same ownership of the this
			/// and argument references.
			/// </summary>
			static IntPtr n_WithNameIdentifier_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_userNameIdentifier)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.AnonymousIdentity.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				string? userNameIdentifier = JNIEnv.GetString (native_userNameIdentifier, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WithNameIdentifier (userNameIdentifier));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/class[@name='AnonymousIdentity$Builder']/method[@name='withNameIdentifier' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("withNameIdentifier", "(Ljava/lang/String;)Lsyravo/core/AnonymousIdentity$Builder;", "GetWithNameIdentifier_Ljava_lang_String_Handler")]
			public virtual unsafe global::Syravo.Core.AnonymousIdentity.Builder? WithNameIdentifier (string? userNameIdentifier)
			{
				const string __id = "withNameIdentifier.(Ljava/lang/String;)Lsyravo/core/AnonymousIdentity$Builder;";
				// Same conversion and release order as WithEmailIdentifier; only the method id and
				// the Java method differ.
				IntPtr native_userNameIdentifier = JNIEnv.NewString (userNameIdentifier);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_userNameIdentifier);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Syravo.Core.AnonymousIdentity.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_userNameIdentifier);
				}
			}

			/// <summary>
			/// Keyed by the nested Java class name; Builder subclasses resolve their Java methods
			/// through this same table.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("syravo/core/AnonymousIdentity$Builder", typeof (Builder));
		}
	}
}

namespace Syravo.Core
{
	// Metadata.xml XPath class reference: path="/api/package[@name='syravo.core']/class[@name='CoreModule']"
	[global::Android.Runtime.Register ("syravo/core/CoreModule", DoNotGenerateAcw=true)]
	public partial class CoreModule : global::Java.Lang.Object {

		/// <summary>
		/// CoreModule adds no members beyond the JNI plumbing, and its only constructor wraps an
		/// existing handle, so instances come from Java or from managed subclasses.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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

		protected CoreModule (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("syravo/core/CoreModule", typeof (CoreModule));
	}
}

namespace Syravo.Core
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']"
	[Register ("syravo/core/ActionHandler", "", "Syravo.Core.IActionHandlerInvoker")]
	public partial interface IActionHandler : IJavaObject, IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='getActionDescription' and count(parameter)=0]"
		// The third Register argument names a static method on the invoker type, in
		// "Method:Type, Assembly" form, that supplies the native callback. Renaming the
		// invoker, the method or the assembly breaks binding at run time.
		[Register ("getActionDescription", "()Lsyravo/core/ActionDescription;", "GetGetActionDescriptionHandler:Syravo.Core.IActionHandlerInvoker, Syravo.Support")]
		global::Syravo.Core.ActionDescription? ActionDescription {
			// Java reaches a managed implementation of this getter through the handler method
			// named in the attribute; the value it returns may be null.
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='getPriority' and count(parameter)=0]"
		[Register ("getPriority", "()I", "GetGetPriorityHandler:Syravo.Core.IActionHandlerInvoker, Syravo.Support")]
		int Priority {
			// Crosses to Java as a plain int through getPriority; nothing in this binding
			// constrains its range.
			get;
		}

		/// <summary>
		/// The JNI descriptor must match the Java method exactly. Changing the parameter type here
		/// without changing "(Ljava/lang/String;)Z" makes the lookup fail.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='canHandle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("canHandle", "(Ljava/lang/String;)Z", "GetCanHandle_Ljava_lang_String_Handler:Syravo.Core.IActionHandlerInvoker, Syravo.Support")]
		bool CanHandle (string? action);

		/// <summary>
		/// The Java side receives a java.util.Map and an android.content.Context, so the dictionary
		/// is marshalled across the boundary.
		/// </summary>
		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='handle' and count(parameter)=2 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.Object&gt;'] and parameter[2][@type='android.content.Context']]"
		[Register ("handle", "(Ljava/util/Map;Landroid/content/Context;)V", "GetHandle_Ljava_util_Map_Landroid_content_Context_Handler:Syravo.Core.IActionHandlerInvoker, Syravo.Support")]
		void Handle (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?> actionData, global::Android.Content.Context? context);

		// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='updateSettings' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, com.google.gson.JsonElement&gt;']]"
		[Register ("updateSettings", "(Ljava/util/Map;)V", "GetUpdateSettings_Ljava_util_Map_Handler:Syravo.Core.IActionHandlerInvoker, Syravo.Support")]
		void UpdateSettings (global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement> settings);

	}

	/// <summary>
	/// Implements IActionHandler for Java objects that have no managed class: each call looks up
	/// the Java method on the object's runtime class, caches the method ID in an instance field and
	/// calls it through JNI. The static n_ methods run the other way and carry Java calls into
	/// managed IActionHandler implementations.
	/// </summary>
	[global::Android.Runtime.Register ("syravo/core/ActionHandler", DoNotGenerateAcw=true)]
	internal class IActionHandlerInvoker : global::Java.Lang.Object, IActionHandler {

		/// <summary>
		/// Keyed by the interface's Java name; java_class_ref, derived from it, is used in this
		/// class only to check instances in Validate.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/core/ActionHandler", typeof (IActionHandlerInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Unlike the bound classes, the threshold class here is the wrapped object's own
			// runtime class held in class_ref, not the interface.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, set in the constructor and
		/// released in Dispose; the method IDs below are looked up against it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Turns a handle into an IActionHandler, reusing an existing managed peer when one is
		/// registered for it.
		/// </summary>
		public static new IActionHandler? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IActionHandler> (handle, transfer);
		}

		protected override void Dispose (bool disposing)
		{
			// The class global reference is deleted before the base dispose and then zeroed, so a
			// second Dispose does not delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs inside the base-constructor argument, before the peer is set up, so a
		/// handle whose object does not implement syravo.core.ActionHandler throws
		/// InvalidCastException and no invoker is ever registered for it.
		/// </summary>
		public IActionHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current native
			// frame; promoting it to a global reference lets class_ref outlive this call, after
			// which the local one is dropped.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf succeeds for any Java class that implements the interface, so the check
			// accepts every implementation, not just one class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "syravo.core.ActionHandler"));
			return handle;
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler cache for getActionDescription, filled on first request by
		/// GetGetActionDescriptionHandler, which the interface's Register attribute names together
		/// with this type and assembly.
		/// </summary>
		static Delegate? cb_getActionDescription;
		static Delegate GetGetActionDescriptionHandler ()
		{
			if (cb_getActionDescription is null)
				cb_getActionDescription = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetActionDescription);
			return cb_getActionDescription;
		}

		/// <summary>
		/// Called from Java on a managed implementation: finds the managed object for the Java this
		/// and returns its ActionDescription as a new local reference for the caller.
		/// </summary>
		static IntPtr n_GetActionDescription (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ActionDescription);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getActionDescription, looked up on first use, with zero meaning not yet
		/// resolved; it is per instance because each invoker resolves against its own object's
		/// class.
		/// </summary>
		IntPtr id_getActionDescription;
		public unsafe global::Syravo.Core.ActionDescription? ActionDescription {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='getActionDescription' and count(parameter)=0]"
			[Register ("getActionDescription", "()Lsyravo/core/ActionDescription;", "GetGetActionDescriptionHandler:Syravo.Core.IActionHandlerInvoker, Syravo.Support")]
			get {
				if (id_getActionDescription == IntPtr.Zero)
					id_getActionDescription = JNIEnv.GetMethodID (class_ref, "getActionDescription", "()Lsyravo/core/ActionDescription;");
				// CallObjectMethod returns a local reference that GetObject takes over and
				// releases; a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Syravo.Core.ActionDescription> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getActionDescription), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_getPriority;
		static Delegate GetGetPriorityHandler ()
		{
			if (cb_getPriority is null)
				cb_getPriority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPriority);
			return cb_getPriority;
		}

		static int n_GetPriority (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Priority crosses as a plain int, so no reference handling is needed in either
			// direction.
			return __this.Priority;
		}
#pragma warning restore 0169

		IntPtr id_getPriority;
		public unsafe int Priority {
			// Metadata.xml XPath method reference: path="/api/package[@name='syravo.core']/interface[@name='ActionHandler']/method[@name='getPriority' and count(parameter)=0]"
			[Register ("getPriority", "()I", "GetGetPriorityHandler:Syravo.Core.IActionHandlerInvoker, Syravo.Support")]
			get {
				if (id_getPriority == IntPtr.Zero)
					id_getPriority = JNIEnv.GetMethodID (class_ref, "getPriority", "()I");
				// Calls the Java getPriority through the cached ID on the wrapped handle and
				// returns the int directly.
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getPriority);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_canHandle_Ljava_lang_String_;
		static Delegate GetCanHandle_Ljava_lang_String_Handler ()
		{
			if (cb_canHandle_Ljava_lang_String_ is null)
				cb_canHandle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_CanHandle_Ljava_lang_String_);
			return cb_canHandle_Ljava_lang_String_;
		}

		/// <summary>
		/// Bridge for canHandle from Java: the action string is read without taking ownership, and
		/// the bool result goes back unchanged.
		/// </summary>
		static bool n_CanHandle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? action = JNIEnv.GetString (native_action, JniHandleOwnership.DoNotTransfer);
			return __this.CanHandle (action);
		}
#pragma warning restore 0169

		IntPtr id_canHandle_Ljava_lang_String_;
		public unsafe bool CanHandle (string? action)
		{
			if (id_canHandle_Ljava_lang_String_ == IntPtr.Zero)
				id_canHandle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "canHandle", "(Ljava/lang/String;)Z");
			// The action becomes a local string reference for the call and is deleted once the
			// bool result is in hand.
			IntPtr native_action = JNIEnv.NewString (action);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_action);
			bool __ret = JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_canHandle_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_action);
			return __ret;
		}

#pragma warning disable 0169
		static Delegate? cb_handle_Ljava_util_Map_Landroid_content_Context_;
		static Delegate GetHandle_Ljava_util_Map_Landroid_content_Context_Handler ()
		{
			if (cb_handle_Ljava_util_Map_Landroid_content_Context_ is null)
				cb_handle_Ljava_util_Map_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Handle_Ljava_util_Map_Landroid_content_Context_);
			return cb_handle_Ljava_util_Map_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge for handle from Java: the Java map is wrapped as a JavaDictionary and the context
		/// as a managed Context, neither taking ownership, before the managed Handle runs.
		/// </summary>
		static void n_Handle_Ljava_util_Map_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_actionData, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?>? actionData = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (native_actionData, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.Handle (actionData, context);
		}
#pragma warning restore 0169

		IntPtr id_handle_Ljava_util_Map_Landroid_content_Context_;
		public unsafe void Handle (global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object?> actionData, global::Android.Content.Context? context)
		{
			if (id_handle_Ljava_util_Map_Landroid_content_Context_ == IntPtr.Zero)
				id_handle_Ljava_util_Map_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "handle", "(Ljava/util/Map;Landroid/content/Context;)V");
			// ToLocalJniHandle yields a local reference to a Java map for the dictionary; it is
			// deleted after the call returns.
			IntPtr native_actionData = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.ToLocalJniHandle (actionData);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_actionData);
			// A null context is sent as a JNI null; otherwise the context's existing handle is
			// passed, so no new reference needs releasing.
			__args [1] = new JValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_handle_Ljava_util_Map_Landroid_content_Context_, __args);
			JNIEnv.DeleteLocalRef (native_actionData);
		}

#pragma warning disable 0169
		static Delegate? cb_updateSettings_Ljava_util_Map_;
		static Delegate GetUpdateSettings_Ljava_util_Map_Handler ()
		{
			if (cb_updateSettings_Ljava_util_Map_ is null)
				cb_updateSettings_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateSettings_Ljava_util_Map_);
			return cb_updateSettings_Ljava_util_Map_;
		}

		static void n_UpdateSettings_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_settings)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The settings map holds Gson JsonElement values and is read from the Java map without
			// taking ownership of its reference.
			global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement>? settings = global::Android.Runtime.JavaDictionary<string, global::GoogleGson.JsonElement>.FromJniHandle (native_settings, JniHandleOwnership.DoNotTransfer);
			__this.UpdateSettings (settings);
		}
#pragma warning restore 0169

		IntPtr id_updateSettings_Ljava_util_Map_;
		public unsafe void UpdateSettings (global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement> settings)
		{
			if (id_updateSettings_Ljava_util_Map_ == IntPtr.Zero)
				id_updateSettings_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "updateSettings", "(Ljava/util/Map;)V");
			// Same map conversion and release as Handle, here for a dictionary of string keys to
			// JsonElement values.
			IntPtr native_settings = global::Android.Runtime.JavaDictionary<string, global::GoogleGson.JsonElement>.ToLocalJniHandle (settings);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_settings);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_updateSettings_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_settings);
		}

	}

}

namespace Syravo.Core {
	/// <summary>
	/// Wraps Java objects that implement the handler registry, so managed code can add, remove,
	/// clear and look up handlers and push settings through JNI; the reference handling matches
	/// IActionHandlerInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("syravo/core/ActionHandlerRegistry", DoNotGenerateAcw=true)]
	internal class IActionHandlerRegistryInvoker : global::Java.Lang.Object, global::Syravo.Core.IActionHandlerRegistry {
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/core/ActionHandlerRegistry", typeof (IActionHandlerRegistryInvoker));

		/// <summary>
		/// Instance global reference to the wrapped object's class, created in the constructor and
		/// released in Dispose; every method ID in this class is resolved against it.
		/// </summary>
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

		/// <summary>
		/// These suppression attributes only silence trimming and AOT analysis warnings; they do
		/// not change what the overrides return.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3095:Value assigned to 'Syravo.Core.IActionHandlerRegistry.ManagedType' was annotated with 'DynamicallyAccessedMembersAttribute', which cannot be guaranteed by analysis.", Justification = "There is no other way to mark interface implementations.")]
		protected override IntPtr ThresholdClass {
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

		/// <summary>
		/// Rejects a handle whose object does not implement the registry interface before the base
		/// constructor attaches a peer, and names the object's actual class in the
		/// InvalidCastException.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "syravo.core.ActionHandlerRegistry"));
			return handle;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2091:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification="https://github.com/mono/linker/issues/6485")]
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs first as the base-constructor argument; the class lookup afterwards uses
		/// the handle the base now holds.
		/// </summary>
		public IActionHandlerRegistryInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
		/// <summary>
		/// Delegate for Java calls to add on a managed registry; it stays null until
		/// GetAdd_Lsyravo_core_ActionHandler_Handler first runs.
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
		/// Converts the Java handler argument to an IActionHandler without taking ownership, which
		/// can yield an IActionHandlerInvoker when the Java object has no managed class, then calls
		/// the managed Add.
		/// </summary>
		static void n_Add_Lsyravo_core_ActionHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action)
		{
			global::Syravo.Core.IActionHandlerRegistry __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Syravo.Core.IActionHandler? native_action__ = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (native_action, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Add (native_action__);
		}
#pragma warning restore 0169

		IntPtr id_add_Lsyravo_core_ActionHandler_;
		public unsafe void Add (global::Syravo.Core.IActionHandler? action)
		{
			if (id_add_Lsyravo_core_ActionHandler_ == IntPtr.Zero)
				id_add_Lsyravo_core_ActionHandler_ = JNIEnv.GetMethodID (class_ref, "add", "(Lsyravo/core/ActionHandler;)V");
			JValue* __args = stackalloc JValue [1];
			// The handler must be a Java.Lang.Object at run time: the cast throws
			// InvalidCastException for any other IActionHandler implementation, while null is sent
			// as a Java null.
			__args [0] = new JValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
			// The handler's existing handle is passed directly, so no local reference is created
			// and nothing is deleted afterwards.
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

		/// <summary>
		/// Bridge for clear from Java; it takes no arguments beyond the environment and this, and
		/// returns nothing.
		/// </summary>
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

		/// <summary>
		/// Bridge for handlerByAction: reads the action string, asks the managed registry, and
		/// returns the chosen handler as a new local reference.
		/// </summary>
		static IntPtr n_HandlerByAction_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_action)
		{
			global::Syravo.Core.IActionHandlerRegistry __this = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandlerRegistry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			string? action = Android.Runtime.JNIEnv.GetString (native_action, Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.HandlerByAction (action));
		}
#pragma warning restore 0169

		IntPtr id_handlerByAction_Ljava_lang_String_;
		public unsafe global::Syravo.Core.IActionHandler? HandlerByAction (string? action)
		{
			if (id_handlerByAction_Ljava_lang_String_ == IntPtr.Zero)
				id_handlerByAction_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "handlerByAction", "(Ljava/lang/String;)Lsyravo/core/ActionHandler;");
			// The action string reference is deleted only after the result has been wrapped, once
			// the Java call no longer needs it.
			IntPtr native_action = JNIEnv.NewString (action);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_action);
			// GetObject takes over the returned local reference; a Java null comes back as null.
			global::Syravo.Core.IActionHandler __ret = global::Java.Lang.Object.GetObject<global::Syravo.Core.IActionHandler> (JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_handlerByAction_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef)!;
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
			// JavaList.ToLocalJniHandle builds a Java list reference from the managed IList that
			// the registry returns.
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
			// FromJniHandle wraps the returned Java list and takes over its local reference; a
			// Java null comes back as null.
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

		/// <summary>
		/// Mirrors the add bridge for remove, converting the handler argument in the same way.
		/// </summary>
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
			// Same rule as Add: a non-null handler must be a Java.Lang.Object, and null goes to
			// Java as null.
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
			global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement>? settings = global::Android.Runtime.JavaDictionary<string, global::GoogleGson.JsonElement>.FromJniHandle (native_settings, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.UpdateSettings (settings);
		}
#pragma warning restore 0169

		IntPtr id_updateSettings_Ljava_util_Map_;
		public unsafe void UpdateSettings (global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement>? settings)
		{
			if (id_updateSettings_Ljava_util_Map_ == IntPtr.Zero)
				id_updateSettings_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "updateSettings", "(Ljava/util/Map;)V");
			// Same map conversion as IActionHandlerInvoker.UpdateSettings; the local map reference
			// is deleted after the call.
			IntPtr native_settings = global::Android.Runtime.JavaDictionary<string, global::GoogleGson.JsonElement>.ToLocalJniHandle (settings);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_settings);
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_updateSettings_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_settings);
		}

	}

	/// <summary>
	/// Wraps Java objects that implement the Identity interface, checking the type and holding a
	/// global reference to the object's class as the other invokers do.
	/// </summary>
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
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate throws InvalidCastException for a handle whose object is not an Identity,
		/// before any peer is set up.
		/// </summary>
		public IIdentityInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}
	}

}

#pragma warning disable 1591

internal delegate void _JniMarshal_PPI_V (nint p0, nint p1, int p2);
internal delegate nint _JniMarshal_PPLLL_L (nint p0, nint p1, nint p2, nint p3, nint p4);
internal delegate nint _JniMarshal_PPLL_L (nint p0, nint p1, nint p2, nint p3);
internal delegate void _JniMarshal_PPLL_V (nint p0, nint p1, nint p2, nint p3);
internal delegate nint _JniMarshal_PPL_L (nint p0, nint p1, nint p2);
internal delegate void _JniMarshal_PPL_V (nint p0, nint p1, nint p2);
internal delegate bool _JniMarshal_PPL_Z (nint p0, nint p1, nint p2);
internal delegate nint _JniMarshal_PPZ_L (nint p0, nint p1, bool p2);
internal delegate void _JniMarshal_PPZ_V (nint p0, nint p1, bool p2);
/// <summary>
/// PP_I is the shape used for getPriority: environment and this in, int out.
/// </summary>
internal delegate int _JniMarshal_PP_I (nint p0, nint p1);
internal delegate long _JniMarshal_PP_J (nint p0, nint p1);
/// <summary>
/// PP_L wraps n_Build and n_GetActionDescription, returning a local reference as nint.
/// </summary>
internal delegate nint _JniMarshal_PP_L (nint p0, nint p1);
internal delegate void _JniMarshal_PP_V (nint p0, nint p1);
internal delegate bool _JniMarshal_PP_Z (nint p0, nint p1);

namespace Syravo.Core {
	[global::Android.Runtime.Register ("syravo/core/ActionHandlerRegistry", "", "Syravo.Core.IActionHandlerRegistryInvoker")]
	public partial interface IActionHandlerRegistry : global::Android.Runtime.IJavaObject {
		/// <summary>
		/// Each entry ties a managed member to the Java method name and JNI descriptor and names
		/// the invoker's handler method and the assembly holding it, so all three must stay in step
		/// with the invoker.
		/// </summary>
		[global::Android.Runtime.Register ("add", "(Lsyravo/core/ActionHandler;)V", "GetAdd_Lsyravo_core_ActionHandler_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Support")]
		void Add (global::Syravo.Core.IActionHandler? p0);

		[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Support")]
		void Clear ();

		[global::Android.Runtime.Register ("handlerByAction", "(Ljava/lang/String;)Lsyravo/core/ActionHandler;", "GetHandlerByAction_Ljava_lang_String_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Support")]
		global::Syravo.Core.IActionHandler? HandlerByAction (string? p0);

		/// <summary>
		/// The Java method returns a java.util.List, which the invoker wraps as a JavaList of
		/// handlers.
		/// </summary>
		[global::Android.Runtime.Register ("handlersByAction", "(Ljava/lang/String;)Ljava/util/List;", "GetHandlersByAction_Ljava_lang_String_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Support")]
		global::System.Collections.Generic.IList<global::Syravo.Core.IActionHandler?>? HandlersByAction (string? p0);

		[global::Android.Runtime.Register ("remove", "(Lsyravo/core/ActionHandler;)V", "GetRemove_Lsyravo_core_ActionHandler_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Support")]
		void Remove (global::Syravo.Core.IActionHandler? p0);

		/// <summary>
		/// Settings cross as a java.util.Map of Gson elements and are converted by the invoker on
		/// each call.
		/// </summary>
		[global::Android.Runtime.Register ("updateSettings", "(Ljava/util/Map;)V", "GetUpdateSettings_Ljava_util_Map_Handler:Syravo.Core.IActionHandlerRegistryInvoker, Syravo.Support")]
		void UpdateSettings (global::System.Collections.Generic.IDictionary<string, global::GoogleGson.JsonElement?>? p0);
	}
}

#pragma warning restore 1591
/// <summary>
/// These shapes name their first two arguments jnienv and klass, and their letters follow the same
/// scheme with F as float, so PPILIF_I takes an int, an object reference, an int and a float and
/// returns an int.
/// </summary>
internal delegate int _JniMarshal_PPILIF_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2, float p3);
internal delegate int _JniMarshal_PPILI_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2);
internal delegate void _JniMarshal_PPILL_V (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2);
internal delegate int _JniMarshal_PPIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
