/*
 * Wraps a Java article object so managed code can read its fields and set its author, and lets
 * Java call back into managed overrides of those same accessors. Reads go from managed code to
 * Java. Each property getter looks up a Java method by a name-and-signature key in the shared
 * _members table, invokes it virtually on the bound Java instance, and converts the returned JNI
 * value into a managed string, wrapper or primitive. Calls from Java come back through pairs of
 * static members: a Get...Handler method hands the runtime a cached delegate, and that delegate's
 * n_ target finds the managed peer for the Java this pointer and reads the matching virtual
 * property. The constructor must bind a Java instance before any property is used, because every
 * accessor runs against that handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Syravo.Support
{
	/// <summary>
	/// <para>An Article that has been localised that can be displayed.</para>
	/// </summary>
	/// <java-name>syravo/support/Article</java-name>
	[global::Android.Runtime.Register ("syravo/support/Article", DoNotGenerateAcw=true)]
	public class Article : global::Java.Lang.Object, global::Java.IO.ISerializable
	{
		/// <summary>
		/// One cached delegate per Java-callable accessor. Each stays null until its Get...Handler
		/// method is first asked for it, then holds the wrapper around the matching n_ method so
		/// later requests reuse it instead of building a new one.
		/// </summary>
		static Delegate? cb_getAuthor;
		static Delegate? cb_setAuthor_Lsyravo_core_User_;
		static Delegate? cb_getAuthorId;
		static Delegate? cb_getBody;
		static Delegate? cb_getCreatedAt;
		static Delegate? cb_getDownvoteCount;
		static Delegate? cb_getHtmlUrl;
		static Delegate? cb_getId;
		static Delegate? cb_isCommentsDisabled;
		static Delegate? cb_isDraft;
		static Delegate? cb_isOutdated;
		static Delegate? cb_getLabelNames;
		static Delegate? cb_getLocale;
		static Delegate? cb_getPosition;
		static Delegate? cb_getSectionId;
		static Delegate? cb_getSourceLocale;
		static Delegate? cb_getTitle;
		static Delegate? cb_getUpdatedAt;
		static Delegate? cb_getUpvoteCount;
		static Delegate? cb_getUrl;
		static Delegate? cb_getVoteCount;
		static Delegate? cb_getVoteSum;
		/// <summary>
		/// Raw JNI class handle for the Java type, read from the shared _members table rather than
		/// resolved again by name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Built once for the type, pairing the Java class name with this managed type; the
		/// constructor, every getter and the Author setter below resolve their Java methods through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("syravo/support/Article", typeof (Article));
		/// <summary>
		/// Wraps an existing Java reference instead of creating one; transfer says whether this
		/// wrapper takes over that reference and releases it later, or leaves it to its current
		/// owner.
		/// </summary>
		protected Article (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java-side object through the no-argument constructor, signature ()V, and
		/// binds it to this wrapper.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Article ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already bound to this wrapper, so creating
			// another would leave two Java objects for one managed peer; returning early avoids
			// that.
			if (Handle != IntPtr.Zero)

				return;


				// Passing GetType() rather than the fixed Article type means a managed subclass
				// gets an instance of its own Java class, not one of the base article class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The new object arrives as a local reference; TransferLocalRef lets the wrapper
				// take ownership of it, so the local reference is not left behind in the current
				// JNI frame.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the allocated object; it comes after SetHandle
				// because it needs this wrapper's handle to be set already.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);

		}

		/// <summary>
		/// Connector named by string in the Register attribute on the Author getter. The runtime
		/// asks it for the delegate to use when a managed subclass overrides getAuthor, and it
		/// returns the cached wrapper around n_GetAuthor.
		/// </summary>
		static Delegate GetGetAuthorHandler ()
		{
			if (cb_getAuthor == null) {
				cb_getAuthor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAuthor);
			}
			return cb_getAuthor;
		}

		/// <summary>
		/// Entry point when Java calls getAuthor on an object whose class is backed by a managed
		/// subclass.
		/// </summary>
		static IntPtr n_GetAuthor (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the calling Java frame; the
			// lookup must not release it.
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading the virtual property runs the managed override; its result is handed back to
			// Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Author);
		}

		static Delegate GetSetAuthor_Lsyravo_core_User_Handler ()
		{
			if (cb_setAuthor_Lsyravo_core_User_ == null) {
				cb_setAuthor_Lsyravo_core_User_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAuthor_Lsyravo_core_User_);
			}
			return cb_setAuthor_Lsyravo_core_User_;
		}

		/// <summary>
		/// Java-to-managed path for setAuthor: resolves both the this object and the argument to
		/// their managed wrappers, then assigns through the virtual setter so an override sees the
		/// call.
		/// </summary>
		static void n_SetAuthor_Lsyravo_core_User_ (IntPtr jnienv, IntPtr native__this, IntPtr native_author)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference also belongs to the Java caller, so it is looked up without
			// taking ownership; a null Java argument gives a null managed author.
			global::Syravo.Core.User? author = global::Java.Lang.Object.GetObject<global::Syravo.Core.User> (native_author, JniHandleOwnership.DoNotTransfer);
			// The value goes through the managed setter as is, including null.
			__this.Author = author;
		}
		
		/// <summary>
		/// Author is the only property here with a setter; reads go through Java's getAuthor and
		/// writes through setAuthor.
		/// </summary>
		public virtual unsafe global::Syravo.Core.User Author {
			[Register ("getAuthor", "()Lsyravo/core/User;", "GetGetAuthorHandler")]
			get {
				// Key format is the method name, a dot, then the JNI signature; the member table
				// uses it to find and cache the Java method ID, so it must match the Java method
				// exactly.
				const string __id = "getAuthor.()Lsyravo/core/User;";
				// The Java call returns a local reference; TransferLocalRef hands it to the
				// wrapper lookup, which releases it once the managed User has been found or
				// created.
				return global::Java.Lang.Object.GetObject<global::Syravo.Core.User> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			[Register ("setAuthor", "(Lsyravo/core/User;)V", "GetSetAuthor_Lsyravo_core_User_Handler")]
			set {
				const string __id = "setAuthor.(Lsyravo/core/User;)V";
				try {
					// One argument slot on the stack, matching the single parameter in the
					// signature (Lsyravo/core/User;)V.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a null JNI reference, IntPtr.Zero, so Java receives
					// null instead of the managed side failing on a missing handle.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call returns; without it the collector
					// could finalize the wrapper and free its handle while Java is still using the
					// raw pointer copied into __args.
					global::System.GC.KeepAlive (value);
				}
			}
		}
		
		
		/// <summary>
		/// Same cached-delegate connector pattern as Author; this one serves getAuthorId.
		/// </summary>
		static Delegate GetGetAuthorIdHandler ()
		{
			if (cb_getAuthorId == null) {
				cb_getAuthorId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetAuthorId);
			}
			return cb_getAuthorId;
		}

		static IntPtr n_GetAuthorId (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The id is a Java Long object, not a primitive, so it crosses back as a reference and
			// a missing id can travel as null.
			return JNIEnv.ToLocalJniHandle (__this.AuthorId);
		}
		
		/// <summary>
		/// Nullable because the Java boxed Long can be null; callers should check it before reading
		/// the number.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long? AuthorId {
			[Register ("getAuthorId", "()Ljava/lang/Long;", "GetGetAuthorIdHandler")]
			get {
				const string __id = "getAuthorId.()Ljava/lang/Long;";
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for getBody, returning the cached delegate for n_GetBody.
		/// </summary>
		static Delegate GetGetBodyHandler ()
		{
			if (cb_getBody == null) {
				cb_getBody = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBody);
			}
			return cb_getBody;
		}

		static IntPtr n_GetBody (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Strings cross back as new Java string objects built from the managed value, not as
			// wrappers.
			return JNIEnv.NewString (__this.Body);
		}
		
		public virtual unsafe string? Body {
			[Register ("getBody", "()Ljava/lang/String;", "GetGetBodyHandler")]
			get {
				const string __id = "getBody.()Ljava/lang/String;";
				// GetString copies the Java string into a managed string and, with
				// TransferLocalRef, frees the local reference afterward; a null Java string gives
				// null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for getCreatedAt.
		/// </summary>
		static Delegate GetGetCreatedAtHandler ()
		{
			if (cb_getCreatedAt == null) {
				cb_getCreatedAt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCreatedAt);
			}
			return cb_getCreatedAt;
		}

		static IntPtr n_GetCreatedAt (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreatedAt);
		}
		
		/// <summary>
		/// Returns the Java Date wrapper itself, not a converted DateTime.
		/// </summary>
		public virtual unsafe global::Java.Util.Date? CreatedAt {
			[Register ("getCreatedAt", "()Ljava/util/Date;", "GetGetCreatedAtHandler")]
			get {
				const string __id = "getCreatedAt.()Ljava/util/Date;";
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for getDownvoteCount; the _PP_I delegate shape marks that the value returns as
		/// a primitive int.
		/// </summary>
		static Delegate GetGetDownvoteCountHandler ()
		{
			if (cb_getDownvoteCount == null) {
				cb_getDownvoteCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDownvoteCount);
			}
			return cb_getDownvoteCount;
		}

		/// <summary>
		/// A primitive int goes back to Java directly, with no reference to create or release.
		/// </summary>
		static int n_GetDownvoteCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DownvoteCount;
		}
		
		public virtual unsafe int DownvoteCount {
			[Register ("getDownvoteCount", "()I", "GetGetDownvoteCountHandler")]
			get {
				const string __id = "getDownvoteCount.()I";
				// Primitive results need no reference cleanup, unlike the object and string
				// getters.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for getHtmlUrl.
		/// </summary>
		static Delegate GetGetHtmlUrlHandler ()
		{
			if (cb_getHtmlUrl == null) {
				cb_getHtmlUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHtmlUrl);
			}
			return cb_getHtmlUrl;
		}

		static IntPtr n_GetHtmlUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.HtmlUrl);
		}
		
		public virtual unsafe string HtmlUrl {
			[Register ("getHtmlUrl", "()Ljava/lang/String;", "GetGetHtmlUrlHandler")]
			get {
				const string __id = "getHtmlUrl.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Connector for getId.
		/// </summary>
		static Delegate GetGetIdHandler ()
		{
			if (cb_getId == null) {
				cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetId);
			}
			return cb_getId;
		}

		static IntPtr n_GetId (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Id);
		}
		
		/// <summary>
		/// Same boxed Long handling as AuthorId.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long? Id {
			[Register ("getId", "()Ljava/lang/Long;", "GetGetIdHandler")]
			get {
				const string __id = "getId.()Ljava/lang/Long;";
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for isCommentsDisabled; the _PP_Z delegate shape marks a boolean return.
		/// </summary>
		static Delegate GetIsCommentsDisabledHandler ()
		{
			if (cb_isCommentsDisabled == null) {
				cb_isCommentsDisabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCommentsDisabled);
			}
			return cb_isCommentsDisabled;
		}

		static bool n_IsCommentsDisabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsCommentsDisabled;
		}
		
		/// <summary>
		/// A Java boolean maps straight to bool through InvokeVirtualBooleanMethod, with no
		/// reference to release.
		/// </summary>
		public virtual unsafe bool IsCommentsDisabled {
			[Register ("isCommentsDisabled", "()Z", "GetIsCommentsDisabledHandler")]
			get {
				const string __id = "isCommentsDisabled.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for isDraft.
		/// </summary>
		static Delegate GetIsDraftHandler ()
		{
			if (cb_isDraft == null) {
				cb_isDraft = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDraft);
			}
			return cb_isDraft;
		}

		static bool n_IsDraft (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsDraft;
		}

		public virtual unsafe bool IsDraft {
			[Register ("isDraft", "()Z", "GetIsDraftHandler")]
			get {
				const string __id = "isDraft.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for isOutdated.
		/// </summary>
		static Delegate GetIsOutdatedHandler ()
		{
			if (cb_isOutdated == null) {
				cb_isOutdated = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOutdated);
			}
			return cb_isOutdated;
		}

		static bool n_IsOutdated (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsOutdated;
		}
		
		public virtual unsafe bool IsOutdated {
			[Register ("isOutdated", "()Z", "GetIsOutdatedHandler")]
			get {
				const string __id = "isOutdated.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for getLabelNames.
		/// </summary>
		static Delegate GetGetLabelNamesHandler ()
		{
			if (cb_getLabelNames == null) {
				cb_getLabelNames = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLabelNames);
			}
			return cb_getLabelNames;
		}

		static IntPtr n_GetLabelNames (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed list into a Java list reference that the Java caller can read.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.LabelNames);
		}
		
		/// <summary>
		/// Wraps the java.util.List returned by getLabelNames as a managed IList of strings.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<string?>? LabelNames {
			[Register ("getLabelNames", "()Ljava/util/List;", "GetGetLabelNamesHandler")]
			get {
				const string __id = "getLabelNames.()Ljava/util/List;";
				// TransferLocalRef lets the list wrapper take over the local reference returned by
				// the call.
				return global::Android.Runtime.JavaList<string?>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for getLocale.
		/// </summary>
		static Delegate GetGetLocaleHandler ()
		{
			if (cb_getLocale == null) {
				cb_getLocale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocale);
			}
			return cb_getLocale;
		}

		static IntPtr n_GetLocale (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Locale);
		}
		
		/// <summary>
		/// Read from Java as a plain string, in the same way as Body.
		/// </summary>
		public virtual unsafe string? Locale {
			[Register ("getLocale", "()Ljava/lang/String;", "GetGetLocaleHandler")]
			get {
				const string __id = "getLocale.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Connector for getPosition.
		/// </summary>
		static Delegate GetGetPositionHandler ()
		{
			if (cb_getPosition == null) {
				cb_getPosition = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPosition);
			}
			return cb_getPosition;
		}

		static IntPtr n_GetPosition (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Position);
		}
		
		/// <summary>
		/// A boxed Java Integer, so unlike the primitive vote counts it can be null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? Position {
			[Register ("getPosition", "()Ljava/lang/Integer;", "GetGetPositionHandler")]
			get {
				const string __id = "getPosition.()Ljava/lang/Integer;";
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for getSectionId.
		/// </summary>
		static Delegate GetGetSectionIdHandler ()
		{
			if (cb_getSectionId == null) {
				cb_getSectionId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSectionId);
			}
			return cb_getSectionId;
		}

		static IntPtr n_GetSectionId (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SectionId);
		}

		/// <summary>
		/// Same boxed Long handling as Id and AuthorId.
		/// </summary>
		public virtual unsafe global::Java.Lang.Long? SectionId {
			[Register ("getSectionId", "()Ljava/lang/Long;", "GetGetSectionIdHandler")]
			get {
				const string __id = "getSectionId.()Ljava/lang/Long;";
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for getSourceLocale.
		/// </summary>
		static Delegate GetGetSourceLocaleHandler ()
		{
			if (cb_getSourceLocale == null) {
				cb_getSourceLocale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSourceLocale);
			}
			return cb_getSourceLocale;
		}

		static IntPtr n_GetSourceLocale (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.SourceLocale);
		}
		
		/// <summary>
		/// Read separately from Locale; nothing here compares the two values.
		/// </summary>
		public virtual unsafe string? SourceLocale {
			[Register ("getSourceLocale", "()Ljava/lang/String;", "GetGetSourceLocaleHandler")]
			get {
				const string __id = "getSourceLocale.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for getTitle.
		/// </summary>
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null) {
				cb_getTitle = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTitle);
			}
			return cb_getTitle;
		}

		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// As with Body, the managed title is copied into a new Java string for the caller.
			return JNIEnv.NewString (__this.Title);
		}
		public virtual unsafe string? Title {
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				const string __id = "getTitle.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for getUpdatedAt.
		/// </summary>
		static Delegate GetGetUpdatedAtHandler ()
		{
			if (cb_getUpdatedAt == null) {
				cb_getUpdatedAt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUpdatedAt);
			}
			return cb_getUpdatedAt;
		}

		static IntPtr n_GetUpdatedAt (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.UpdatedAt);
		}
		
		/// <summary>
		/// Same Date handling as CreatedAt.
		/// </summary>
		public virtual unsafe global::Java.Util.Date? UpdatedAt {
			[Register ("getUpdatedAt", "()Ljava/util/Date;", "GetGetUpdatedAtHandler")]
			get {
				const string __id = "getUpdatedAt.()Ljava/util/Date;";
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connector for getUpvoteCount.
		/// </summary>
		static Delegate GetGetUpvoteCountHandler ()
		{
			if (cb_getUpvoteCount == null) {
				cb_getUpvoteCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUpvoteCount);
			}
			return cb_getUpvoteCount;
		}

		static int n_GetUpvoteCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.UpvoteCount;
		}
		
		public virtual unsafe int UpvoteCount {
			[Register ("getUpvoteCount", "()I", "GetGetUpvoteCountHandler")]
			get {
				const string __id = "getUpvoteCount.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for getUrl.
		/// </summary>
		static Delegate GetGetUrlHandler ()
		{
			if (cb_getUrl == null) {
				cb_getUrl = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrl);
			}
			return cb_getUrl;
		}

		static IntPtr n_GetUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Url);
		}
		
		/// <summary>
		/// Read from Java through its own getter; it is not derived here from HtmlUrl.
		/// </summary>
		public virtual unsafe string? Url {
			[Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
			get {
				const string __id = "getUrl.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null)!.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Connector for getVoteCount.
		/// </summary>
		static Delegate GetGetVoteCountHandler ()
		{
			if (cb_getVoteCount == null) {
				cb_getVoteCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVoteCount);
			}
			return cb_getVoteCount;
		}

		static int n_GetVoteCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.VoteCount;
		}

		/// <summary>
		/// Read from Java as its own value, not counted here from UpvoteCount and DownvoteCount.
		/// </summary>
		public virtual unsafe int VoteCount {
			[Register ("getVoteCount", "()I", "GetGetVoteCountHandler")]
			get {
				const string __id = "getVoteCount.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for getVoteSum, the last of the accessor connectors.
		/// </summary>
		static Delegate GetGetVoteSumHandler ()
		{
			if (cb_getVoteSum == null) {
				cb_getVoteSum = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVoteSum);
			}
			return cb_getVoteSum;
		}

		static int n_GetVoteSum (IntPtr jnienv, IntPtr native__this)
		{
			global::Syravo.Support.Article __this = global::Java.Lang.Object.GetObject<global::Syravo.Support.Article> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.VoteSum;
		}

		/// <summary>
		/// Read from Java as its own value; it is not computed here, for example as UpvoteCount
		/// minus DownvoteCount.
		/// </summary>
		public virtual unsafe int VoteSum {
			[Register ("getVoteSum", "()I", "GetGetVoteSumHandler")]
			get {
				const string __id = "getVoteSum.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}
	}
}
