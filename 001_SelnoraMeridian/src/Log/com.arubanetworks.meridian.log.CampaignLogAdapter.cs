/*
 * Exposes a Java logging and campaign-history class to managed code through JNI, and lets Java
 * call back into managed overrides of the same methods. Each Java method is bound by three pieces.
 * A public virtual method turns managed arguments into JNI references and calls the Java method by
 * name and signature through the shared _members cache. A static Get...Handler builds and caches a
 * delegate once, and a static n_... callback turns incoming JNI references back into managed
 * values and calls the virtual method. The Register attributes tie each Java name and signature to
 * its handler, and Shared reaches a Java-side instance through a static getter.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Log {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.log']/class[@name='CampaignLogAdapter']"
	[Register ("com/arubanetworks/meridian/log/CampaignLogAdapter", DoNotGenerateAcw=true)]
	public class CampaignLogAdapter : global::Java.Lang.Object, global::Selnora.Meridian.Log.IMeridianLogAdapter {

		/// <summary>
		/// Every call in this class goes through this object. It binds the JNI class name to this
		/// managed type and looks up Java method IDs by the __id strings below, caching them, so
		/// the class name here must match the one in the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/log/CampaignLogAdapter", typeof (CampaignLogAdapter));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same peer type that _members uses for
		/// method lookups; ThresholdClass returns the same handle.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this class's lookup cache, so instance calls
		/// made through the base type resolve methods against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime the Java class handle and the managed
		/// type this binding stands for, letting it tell an instance of this exact type from one of
		/// a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object reference rather than creating a Java object. GetObject
		/// uses it when a Java reference of this class reaches managed code, and transfer says
		/// whether the new wrapper takes over the reference or leaves it with the caller.
		/// </summary>
		protected CampaignLogAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/class[@name='CampaignLogAdapter']/method[@name='getShared' and count(parameter)=0]"
		public static unsafe global::Selnora.Meridian.Log.CampaignLogAdapter Shared {
			// Calls the static Java getter getShared with no arguments; its signature string must
			// match the Java declaration exactly or the method lookup fails at first use.
			[Register ("getShared", "()Lcom/arubanetworks/meridian/log/CampaignLogAdapter;", "")]
			get {
				const string __id = "getShared.()Lcom/arubanetworks/meridian/log/CampaignLogAdapter;";
		
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// TransferLocalRef hands the returned local reference to the wrapper, so no
				// DeleteLocalRef is needed here; GetObject may return an existing managed wrapper
				// for the same Java object instead of building a new one.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Log.CampaignLogAdapter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/class[@name='CampaignLogAdapter']/method[@name='d' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("d", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void D (string? tag, string? message, global::Java.Lang.Throwable? th)
		{
			// The id is the Java method name, a dot and its JNI signature. _members resolves it
			// against the Java class on first use and reuses the cached method ID afterwards, so a
			// mismatch only shows up when D is first called.
			const string __id = "d.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";
			// Each string is copied into a new Java string held as a local reference, which this
			// method owns and must free.
			var native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			var native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				// Arguments go in the order of the Java signature: tag, message, throwable; the
				// buffer lives on the stack only for this call.
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				// A null throwable is passed as a zero handle, which Java sees as null; otherwise
				// the wrapper's existing handle is passed without creating a new reference.
				__args [2] = new JniArgumentValue (th == null ? IntPtr.Zero : ((global::Java.Lang.Object) th).Handle);
				// Virtual dispatch means a Java subclass that overrides d receives the call, not
				// necessarily this class's own Java implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs even when the Java call throws, so the two local string references are
				// released either way. GC.KeepAlive keeps the throwable wrapper reachable until
				// the call has returned, so a collection cannot release its handle mid-call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				GC.KeepAlive (th);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Caches the callback delegate for D; stays null until Java first asks for the handler.
		/// </summary>
		static Delegate? cb_d_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning restore 0169

		/// <summary>
		/// Named in the Register attribute on D and used when Java calls into a managed override of
		/// d. The delegate is built once and reused, and its delegate type must match n_D's five
		/// pointer arguments and void return.
		/// </summary>
		static Delegate GetD_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_d_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_d_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_D_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_d_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Entry point for Java calls to d on a managed peer. Every reference arrives owned by the
		/// Java caller, hence DoNotTransfer throughout: wrappers and strings are made without
		/// taking over or freeing the handles. The call then goes through the virtual D, so a
		/// managed subclass's override runs.
		/// </summary>
		static void n_D_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message, IntPtr native_th)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Log.CampaignLogAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			// A zero throwable handle becomes a null Throwable, so managed overrides must accept a
			// null th.
			var th = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_th, JniHandleOwnership.DoNotTransfer);
			__this.D (tag, message, th);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/class[@name='CampaignLogAdapter']/method[@name='e' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("e", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetE_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void E (string? tag, string? message, global::Java.Lang.Throwable? th)
		{
			// Same marshalling pattern as D, calling the Java method e: two strings copied into
			// local references, and the throwable passed by its handle or as zero.
			const string __id = "e.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";
			var native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			var native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (th == null ? IntPtr.Zero : ((global::Java.Lang.Object) th).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both string references are deleted after the call whether or not it throws; th
				// is kept alive until here so its handle stays valid during the call.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				GC.KeepAlive (th);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning restore 0169

		/// <summary>
		/// Builds the delegate for n_E once and returns the cached copy on every later call.
		/// </summary>
		static Delegate GetE_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_E_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_e_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Called from Java for e: rebuilds the tag, message and throwable without taking ownership
		/// of the handles, then calls the virtual E.
		/// </summary>
		static void n_E_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message, IntPtr native_th)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Log.CampaignLogAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			var th = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_th, JniHandleOwnership.DoNotTransfer);
			__this.E (tag, message, th);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/class[@name='CampaignLogAdapter']/method[@name='getLastTriggeredForCampaign' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getLastTriggeredForCampaign", "(Ljava/lang/String;)Ljava/util/Date;", "GetGetLastTriggeredForCampaign_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Util.Date? GetLastTriggeredForCampaign (string? campaignId)
		{
			// Single-argument lookup by campaign id. Because the Java method returns an object
			// rather than void, it goes through the object-returning invoke.
			const string __id = "getLastTriggeredForCampaign.(Ljava/lang/String;)Ljava/util/Date;";
			var native_campaignId = global::Android.Runtime.JNIEnv.NewString (campaignId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignId);
				// The result is a local reference to a java.util.Date, or a zero handle when Java
				// returns null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives that reference to the Date wrapper, so only the campaign
				// id reference is freed in the finally block.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_getLastTriggeredForCampaign_Ljava_lang_String_;
#pragma warning restore 0169

		/// <summary>
		/// Lazily creates and caches the delegate Java uses for getLastTriggeredForCampaign; its
		/// delegate type matches n_GetLastTriggeredForCampaign's three pointer arguments and
		/// pointer result.
		/// </summary>
		static Delegate GetGetLastTriggeredForCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_getLastTriggeredForCampaign_Ljava_lang_String_ == null)
				cb_getLastTriggeredForCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLastTriggeredForCampaign_Ljava_lang_String_);
			return cb_getLastTriggeredForCampaign_Ljava_lang_String_;
		}

		static IntPtr n_GetLastTriggeredForCampaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaignId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Log.CampaignLogAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var campaignId = global::Android.Runtime.JNIEnv.GetString (native_campaignId, JniHandleOwnership.DoNotTransfer);
			// The managed Date is turned into a new local reference that is returned to Java,
			// which then owns it.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetLastTriggeredForCampaign (campaignId));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/class[@name='CampaignLogAdapter']/method[@name='getLastTriggeredStringForCampaign' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getLastTriggeredStringForCampaign", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetLastTriggeredStringForCampaign_Ljava_lang_String_Handler")]
		public virtual unsafe string? GetLastTriggeredStringForCampaign (string? campaignId)
		{
			// Same call shape as GetLastTriggeredForCampaign, but the Java method returns a string
			// instead of a Date.
			const string __id = "getLastTriggeredStringForCampaign.(Ljava/lang/String;)Ljava/lang/String;";
			var native_campaignId = global::Android.Runtime.JNIEnv.NewString (campaignId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetString copies the returned Java string into a managed string, and
				// TransferLocalRef makes it release the local reference once copied.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_getLastTriggeredStringForCampaign_Ljava_lang_String_;
#pragma warning restore 0169

		static Delegate GetGetLastTriggeredStringForCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_getLastTriggeredStringForCampaign_Ljava_lang_String_ == null)
				cb_getLastTriggeredStringForCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLastTriggeredStringForCampaign_Ljava_lang_String_);
			return cb_getLastTriggeredStringForCampaign_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for the string lookup: the managed result is copied into a new Java
		/// string whose local reference becomes the return value.
		/// </summary>
		static IntPtr n_GetLastTriggeredStringForCampaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaignId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Log.CampaignLogAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var campaignId = global::Android.Runtime.JNIEnv.GetString (native_campaignId, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewString (__this.GetLastTriggeredStringForCampaign (campaignId));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/class[@name='CampaignLogAdapter']/method[@name='getLogsForCampaign' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getLogsForCampaign", "(Ljava/lang/String;)Ljava/util/List;", "GetGetLogsForCampaign_Ljava_lang_String_Handler")]
		public virtual unsafe global::System.Collections.Generic.IList<string>? GetLogsForCampaign (string? campaignId)
		{
			// Fetches the Java list of strings that the Java method returns for a campaign id.
			const string __id = "getLogsForCampaign.(Ljava/lang/String;)Ljava/util/List;";
			var native_campaignId = global::Android.Runtime.JNIEnv.NewString (campaignId);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_campaignId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// FromJniHandle wraps the returned java.util.List as an IList<string> and takes
				// over its local reference; the caller gets a wrapper around the Java list rather
				// than a managed copy.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_campaignId);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_getLogsForCampaign_Ljava_lang_String_;
#pragma warning restore 0169

		static Delegate GetGetLogsForCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_getLogsForCampaign_Ljava_lang_String_ == null)
				cb_getLogsForCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLogsForCampaign_Ljava_lang_String_);
			return cb_getLogsForCampaign_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java: whatever IList&lt;string&gt; the managed method returns is converted
		/// to a Java list handle, which is passed back as a local reference.
		/// </summary>
		static IntPtr n_GetLogsForCampaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_campaignId)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Log.CampaignLogAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var campaignId = global::Android.Runtime.JNIEnv.GetString (native_campaignId, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.GetLogsForCampaign (campaignId));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/class[@name='CampaignLogAdapter']/method[@name='i' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("i", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetI_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void I (string? tag, string? message, global::Java.Lang.Throwable? th)
		{
			// Follows the same steps as D and E for the Java method i; only the method id differs,
			// so a change to this shared pattern must be made in each of these methods.
			const string __id = "i.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";
			var native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			var native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (th == null ? IntPtr.Zero : ((global::Java.Lang.Object) th).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Cleanup mirrors D: the local strings are freed and the throwable is kept
				// reachable until the call returns.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				GC.KeepAlive (th);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate getter for i, named in I's Register attribute.
		/// </summary>
		static Delegate GetI_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_I_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_i_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		static void n_I_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message, IntPtr native_th)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Log.CampaignLogAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			var th = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_th, JniHandleOwnership.DoNotTransfer);
			__this.I (tag, message, th);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/class[@name='CampaignLogAdapter']/method[@name='v' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("v", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetV_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void V (string? tag, string? message, global::Java.Lang.Throwable? th)
		{
			// Same marshalling as the other three-argument methods, targeting the Java method v.
			const string __id = "v.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";
			var native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			var native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (th == null ? IntPtr.Zero : ((global::Java.Lang.Object) th).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				GC.KeepAlive (th);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Null until the first handler request for v.
		/// </summary>
		static Delegate? cb_v_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning restore 0169

		static Delegate GetV_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_v_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_v_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_V_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_v_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Unwraps the Java arguments for v and calls the virtual V, so an override in a managed
		/// subclass receives the call.
		/// </summary>
		static void n_V_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message, IntPtr native_th)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Log.CampaignLogAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			var th = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_th, JniHandleOwnership.DoNotTransfer);
			__this.V (tag, message, th);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/class[@name='CampaignLogAdapter']/method[@name='w' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("w", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetW_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void W (string? tag, string? message, global::Java.Lang.Throwable? th)
		{
			// Calls the Java method w with the same argument order and reference cleanup as D.
			const string __id = "w.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";
			var native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			var native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (th == null ? IntPtr.Zero : ((global::Java.Lang.Object) th).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				GC.KeepAlive (th);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_w_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning restore 0169

		/// <summary>
		/// Returns the cached delegate for n_W, creating it on the first request.
		/// </summary>
		static Delegate GetW_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_w_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_w_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_W_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_w_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Bridge from Java's w to the managed W, with the same borrowed-handle conversions as the
		/// other callbacks.
		/// </summary>
		static void n_W_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message, IntPtr native_th)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Log.CampaignLogAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			var th = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_th, JniHandleOwnership.DoNotTransfer);
			__this.W (tag, message, th);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.log']/class[@name='CampaignLogAdapter']/method[@name='wtf' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("wtf", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetWtf_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void Wtf (string? tag, string? message, global::Java.Lang.Throwable? th)
		{
			// Calls the Java method wtf; like the other log methods it frees its two string
			// references in the finally block and keeps th alive until then.
			const string __id = "wtf.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/Throwable;)V";
			var native_tag = global::Android.Runtime.JNIEnv.NewString (tag);
			var native_message = global::Android.Runtime.JNIEnv.NewString (message);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_tag);
				__args [1] = new JniArgumentValue (native_message);
				__args [2] = new JniArgumentValue (th == null ? IntPtr.Zero : ((global::Java.Lang.Object) th).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tag);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_message);
				GC.KeepAlive (th);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_wtf_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate getter for wtf.
		/// </summary>
		static Delegate GetWtf_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_wtf_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_wtf_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Wtf_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_wtf_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Last of the Java entry points: converts the borrowed tag, message and throwable handles
		/// and calls the virtual Wtf, where a zero throwable handle arrives as null.
		/// </summary>
		static void n_Wtf_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tag, IntPtr native_message, IntPtr native_th)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Log.CampaignLogAdapter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var tag = global::Android.Runtime.JNIEnv.GetString (native_tag, JniHandleOwnership.DoNotTransfer);
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
			var th = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_th, JniHandleOwnership.DoNotTransfer);
			__this.Wtf (tag, message, th);
		}

	}
}
