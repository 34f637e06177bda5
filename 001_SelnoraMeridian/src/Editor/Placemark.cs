/*
 * Wraps a Java placemark object for .NET code through JNI. Each property and method forwards to a
 * Java getter, setter or static factory: it looks up a method ID in the shared _members table by
 * name and signature and invokes it on the Java object behind Handle. Calls also run the other
 * way. Each Register attribute names a Get…Handler method, which lazily builds and caches a
 * delegate for an n_ callback. Java invokes that callback, which finds the managed object and
 * calls the virtual member, so an override in a managed subclass answers Java callers. No property
 * values are stored on the managed side; strings and objects are converted on every call, and
 * their JNI local references are released or handed over at once.
 */
using System;

namespace Selnora.Meridian.Editor {
	/// <summary>
	/// Maps this type to the Java class named in the attribute. DoNotGenerateAcw tells the build
	/// not to emit a Java wrapper class for this type, since the Java class it binds already
	/// exists. Java.IO.ISerializable declares no methods, so implementing it lets instances be
	/// passed wherever Java expects a Serializable.
	/// </summary>
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/editor/Placemark", DoNotGenerateAcw=true)]
	public class Placemark : global::Java.Lang.Object, global::Java.IO.ISerializable {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']"
		internal static new IntPtr class_ref {
			// The `new` hides the class_ref of the Java.Lang.Object base, so code that reads
			// class_ref through this type gets the placemark class handle from _members rather
			// than the base class's handle.
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from debugger views. Returning _members here makes the inherited Java.Lang.Object
		/// machinery resolve members against the same class and method table that every member of
		/// this class uses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle this binding maps to. It is read from _members, like class_ref, so
		/// the two can never disagree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass. It comes from the same _members instance,
		/// which was built with typeof(Placemark).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as a placemark returned by one of the
		/// static factories below; no Java constructor runs. transfer says whether the wrapper
		/// takes over the passed reference (TransferLocalRef) or only borrows it (DoNotTransfer).
		/// </summary>
		protected Placemark (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/constructor[@name='Placemark' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Placemark ()
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle at this point means a Java instance is already attached to this
			// wrapper, as when Java created the object and the runtime is building its managed
			// side. Creating another Java instance here would replace that one, so the constructor
			// returns without doing anything.
			if (Handle != IntPtr.Zero)
				return;

			// The Java constructor takes no arguments, so the stack array has zero slots. A
			// pointer is still passed because both create helpers take an argument pointer.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
			// Passing GetType() instead of typeof(Placemark) lets a managed subclass get an
			// instance of its own Java type. GetType here is System.Object.GetType; it has nothing
			// to do with the Type property or the n_GetType callback further down.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), __args);
			// The handle is attached before FinishCreateInstance runs the Java constructor. Any
			// callback that constructor makes into an n_ method below can then map the Java object
			// back to this wrapper. TransferLocalRef makes the wrapper the owner of the reference
			// returned by StartCreateInstance.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Must use the same "()V" signature and argument pointer as the start call; the two
			// halves together form one constructor invocation.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, __args);
		}

		/// <summary>
		/// Cache for the delegate that lets Java call getColor on a managed subclass. It stays null
		/// until GetGetColorHandler first runs.
		/// </summary>
		static global::System.Delegate? cb_getColor;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on the Color getter; the runtime
		/// asks for it when Java must be able to reach a managed override of Color.
		/// </summary>
		static global::System.Delegate GetGetColorHandler ()
		{
			// The first call builds the delegate and later calls return that same instance. The
			// check is not locked, so two threads racing here could each build one; either
			// delegate wraps the same static callback.
			if (cb_getColor == null)
				cb_getColor = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetColor);
			return cb_getColor;
		}

		/// <summary>
		/// Java enters here when it calls getColor on an object whose managed side overrides Color.
		/// jnienv and native__this are supplied by JNI for this single call.
		/// </summary>
		static int n_GetColor (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this is borrowed from the Java caller and must not be
			// released by the wrapper. GetObject returns the managed object registered for that
			// Java object, so the virtual call below reaches its override.
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The int returns to Java by value, so no reference has to be created or released.
			return __this.Color;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the delegate behind Java's setColor callback, filled on first use by
		/// GetSetColor_IHandler.
		/// </summary>
		static global::System.Delegate? cb_setColor_I;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Color setter; like the getter's handler, it
		/// builds the delegate once and then reuses it.
		/// </summary>
		static global::System.Delegate GetSetColor_IHandler ()
		{
			if (cb_setColor_I == null)
				cb_setColor_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetColor_I);
			return cb_setColor_I;
		}

		/// <summary>
		/// Java's int argument arrives as value; primitive arguments need no conversion or
		/// reference handling.
		/// </summary>
		static void n_SetColor_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Assigning the virtual property lets a subclass override of the Color setter run when
			// Java calls setColor.
			__this.Color = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getColor' and count(parameter)=0]"
		public virtual unsafe int Color {
			// Binds this getter to Java getColor with signature "()I", meaning no parameters and
			// an int result, and to GetGetColorHandler for overrides.
			[global::Android.Runtime.Register ("getColor", "()I", "GetGetColorHandler")]
			get {
				// The key is the method name, a dot and the JNI signature. _members uses it to
				// find and cache the method ID, so it must match the Java method exactly or the
				// lookup fails when the call is made.
				const string __id = "getColor.()I";
				// null stands for the empty argument list. The result is a plain int, so there is
				// nothing to release afterwards.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setColor", "(I)V", "GetSetColor_IHandler")]
			set {
				const string __id = "setColor.(I)V";
				// A one-slot argument array on the stack. It only has to live until the Java call
				// returns, which happens before the setter does.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// For example, Color = 255 stores the int 255 in slot 0, and Java setColor
				// receives 255 unchanged.
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cache for the getCoordinates callback delegate, created on first request by
		/// GetGetCoordinatesHandler.
		/// </summary>
		static global::System.Delegate? cb_getCoordinates;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute on the Coordinates getter.
		/// </summary>
		static global::System.Delegate GetGetCoordinatesHandler ()
		{
			if (cb_getCoordinates == null)
				cb_getCoordinates = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCoordinates);
			return cb_getCoordinates;
		}

		/// <summary>
		/// Returns an object reference to Java, so the managed Location has to be turned back into
		/// a JNI handle before returning.
		/// </summary>
		static IntPtr n_GetCoordinates (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates a new local reference to the Location's Java object. That
			// reference becomes the return value, which Java then owns.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Coordinates);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setCoordinates callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setCoordinates_Landroid_location_Location_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once on first request and returns the cached one afterwards.
		/// </summary>
		static global::System.Delegate GetSetCoordinates_Landroid_location_Location_Handler ()
		{
			if (cb_setCoordinates_Landroid_location_Location_ == null)
				cb_setCoordinates_Landroid_location_Location_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCoordinates_Landroid_location_Location_);
			return cb_setCoordinates_Landroid_location_Location_;
		}

		/// <summary>
		/// native_value is the Java Location argument, borrowed for the length of this call.
		/// </summary>
		static void n_SetCoordinates_Landroid_location_Location_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Finds or creates a managed Location wrapper for the borrowed reference without
			// taking ownership of it, hence DoNotTransfer.
			global::Android.Locations.Location? value = global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual setter so a subclass override sees the value.
			__this.Coordinates = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getCoordinates' and count(parameter)=0]"
		public virtual unsafe global::Android.Locations.Location Coordinates {
			// Binds to Java getCoordinates, which takes no arguments and returns an
			// android.location.Location.
			[global::Android.Runtime.Register ("getCoordinates", "()Landroid/location/Location;", "GetGetCoordinatesHandler")]
			get {
				// Same name-plus-signature key as in the Register attribute, used to look up the
				// cached method ID.
				const string __id = "getCoordinates.()Landroid/location/Location;";
				// Returns a JniObjectReference rather than a primitive; its handle is adopted on
				// the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper, so no
				// separate delete is needed. If Java already has a managed wrapper for that
				// object, GetObject returns it instead of a new one.
				return global::Java.Lang.Object.GetObject<global::Android.Locations.Location> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
			[global::Android.Runtime.Register ("setCoordinates", "(Landroid/location/Location;)V", "GetSetCoordinates_Landroid_location_Location_Handler")]
			set {
				const string __id = "setCoordinates.(Landroid/location/Location;)V";
				// The try/finally exists for the KeepAlive below rather than for a local
				// reference, since no new Java object is created here.
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null value is sent as a zero handle, which Java receives as null. The cast
					// gives access to Handle through the Java.Lang.Object base of Location.
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call has returned. Without it, the
					// collector could finalize the wrapper and release the handle copied into the
					// argument slot while Java is still reading it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getCustom1 callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getCustom1;
#pragma warning disable 0169
		/// <summary>
		/// Creates the callback delegate on first request and returns the cached one on every later
		/// request.
		/// </summary>
		static global::System.Delegate GetGetCustom1Handler ()
		{
			if (cb_getCustom1 == null)
				cb_getCustom1 = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustom1);
			return cb_getCustom1;
		}

		/// <summary>
		/// Java expects a java.lang.String reference back, so the managed string has to be rebuilt
		/// on the Java side.
		/// </summary>
		static IntPtr n_GetCustom1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// NewString creates a new Java string with the same text and returns a local reference
			// to it as the callback's result.
			return global::Android.Runtime.JNIEnv.NewString (__this.Custom1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setCustom1 callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setCustom1_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Custom1 setter.
		/// </summary>
		static global::System.Delegate GetSetCustom1_Ljava_lang_String_Handler ()
		{
			if (cb_setCustom1_Ljava_lang_String_ == null)
				cb_setCustom1_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCustom1_Ljava_lang_String_);
			return cb_setCustom1_Ljava_lang_String_;
		}

		/// <summary>
		/// native_custom1 is the Java string argument, borrowed for this call only.
		/// </summary>
		static void n_SetCustom1_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_custom1)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java text into a managed string. DoNotTransfer leaves the
			// borrowed reference for the Java caller to manage.
			string? custom1 = global::Android.Runtime.JNIEnv.GetString (native_custom1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Runs the virtual setter, so an override in a subclass receives the copied text.
			__this.Custom1 = custom1;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getCustom1' and count(parameter)=0]"
		public virtual unsafe string? Custom1 {
			// Binds to Java getCustom1, signature "()Ljava/lang/String;": no arguments, returns a
			// string.
			[global::Android.Runtime.Register ("getCustom1", "()Ljava/lang/String;", "GetGetCustom1Handler")]
			get {
				const string __id = "getCustom1.()Ljava/lang/String;";
				// Java returns the string as a local reference, which has to be released once the
				// text is copied out.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the text and, with TransferLocalRef, deletes the local
				// reference Java returned. Repeated reads therefore do not fill the JNI local
				// reference table.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setCustom1", "(Ljava/lang/String;)V", "GetSetCustom1_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCustom1.(Ljava/lang/String;)V";
				// Each assignment makes a fresh Java string. It is created before the try, so the
				// finally only ever deletes a reference that exists.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// The argument slot holds the new string's handle; Java setCustom1 sees it as
					// a java.lang.String.
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Runs even when the Java call throws. Deleting the local reference does not
					// free the string if Java kept it, because a stored object stays reachable
					// through Java's own references.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getCustom2 callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getCustom2;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy build-then-reuse pattern as the other handlers.
		/// </summary>
		static global::System.Delegate GetGetCustom2Handler ()
		{
			if (cb_getCustom2 == null)
				cb_getCustom2 = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustom2);
			return cb_getCustom2;
		}

		/// <summary>
		/// Callback Java uses for getCustom2 on an object with a managed override.
		/// </summary>
		static IntPtr n_GetCustom2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The returned local reference is new, so the Java caller owns it from this point.
			return global::Android.Runtime.JNIEnv.NewString (__this.Custom2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setCustom2 callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setCustom2_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Custom2 setter.
		/// </summary>
		static global::System.Delegate GetSetCustom2_Ljava_lang_String_Handler ()
		{
			if (cb_setCustom2_Ljava_lang_String_ == null)
				cb_setCustom2_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCustom2_Ljava_lang_String_);
			return cb_setCustom2_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the borrowed Java string into a managed string before assigning the property.
		/// </summary>
		static void n_SetCustom2_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_custom2)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the caller still owns native_custom2.
			string? custom2 = global::Android.Runtime.JNIEnv.GetString (native_custom2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Custom2 = custom2;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getCustom2' and count(parameter)=0]"
		public virtual unsafe string? Custom2 {
			// Binds to Java getCustom2 and its string-returning signature.
			[global::Android.Runtime.Register ("getCustom2", "()Ljava/lang/String;", "GetGetCustom2Handler")]
			get {
				const string __id = "getCustom2.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The text is copied first and then the local reference is deleted, both done by
				// GetString under TransferLocalRef.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setCustom2", "(Ljava/lang/String;)V", "GetSetCustom2_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCustom2.(Ljava/lang/String;)V";
				// Converts the managed value into a Java string local reference for the single
				// call below.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the local reference whether or not setCustom2 succeeded.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getCustom3 callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getCustom3;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate only on first request.
		/// </summary>
		static global::System.Delegate GetGetCustom3Handler ()
		{
			if (cb_getCustom3 == null)
				cb_getCustom3 = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustom3);
			return cb_getCustom3;
		}

		/// <summary>
		/// Entry point from Java for getCustom3 on a managed instance.
		/// </summary>
		static IntPtr n_GetCustom3 (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed result into a new Java string reference for the caller.
			return global::Android.Runtime.JNIEnv.NewString (__this.Custom3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setCustom3 callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setCustom3_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Custom3 setter.
		/// </summary>
		static global::System.Delegate GetSetCustom3_Ljava_lang_String_Handler ()
		{
			if (cb_setCustom3_Ljava_lang_String_ == null)
				cb_setCustom3_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCustom3_Ljava_lang_String_);
			return cb_setCustom3_Ljava_lang_String_;
		}

		/// <summary>
		/// native_custom3 is borrowed from the caller and is not released here.
		/// </summary>
		static void n_SetCustom3_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_custom3)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java text into managed memory; the managed string no longer depends on
			// the JNI reference.
			string? custom3 = global::Android.Runtime.JNIEnv.GetString (native_custom3, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Custom3 = custom3;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getCustom3' and count(parameter)=0]"
		public virtual unsafe string? Custom3 {
			// Binds to Java getCustom3.
			[global::Android.Runtime.Register ("getCustom3", "()Ljava/lang/String;", "GetGetCustom3Handler")]
			get {
				const string __id = "getCustom3.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies and releases the returned local reference in one step.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setCustom3", "(Ljava/lang/String;)V", "GetSetCustom3_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCustom3.(Ljava/lang/String;)V";
				// One Java string per assignment, deleted again in the finally below.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the local reference count flat across repeated assignments.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getCustom4 callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getCustom4;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation as the other Custom handlers.
		/// </summary>
		static global::System.Delegate GetGetCustom4Handler ()
		{
			if (cb_getCustom4 == null)
				cb_getCustom4 = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustom4);
			return cb_getCustom4;
		}

		/// <summary>
		/// Callback for Java getCustom4 when a managed subclass overrides Custom4.
		/// </summary>
		static IntPtr n_GetCustom4 (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// NewString creates the Java string handed back to the caller.
			return global::Android.Runtime.JNIEnv.NewString (__this.Custom4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setCustom4 callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setCustom4_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Custom4 setter.
		/// </summary>
		static global::System.Delegate GetSetCustom4_Ljava_lang_String_Handler ()
		{
			if (cb_setCustom4_Ljava_lang_String_ == null)
				cb_setCustom4_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCustom4_Ljava_lang_String_);
			return cb_setCustom4_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed Java argument before calling the setter.
		/// </summary>
		static void n_SetCustom4_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_custom4)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// The copy is independent of native_custom4, which the caller keeps ownership of.
			string? custom4 = global::Android.Runtime.JNIEnv.GetString (native_custom4, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Custom4 = custom4;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getCustom4' and count(parameter)=0]"
		public virtual unsafe string? Custom4 {
			// Binds to Java getCustom4.
			[global::Android.Runtime.Register ("getCustom4", "()Ljava/lang/String;", "GetGetCustom4Handler")]
			get {
				const string __id = "getCustom4.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the text and deletes the returned local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setCustom4", "(Ljava/lang/String;)V", "GetSetCustom4_Ljava_lang_String_Handler")]
			set {
				const string __id = "setCustom4.(Ljava/lang/String;)V";
				// The Java copy of value passed to setCustom4.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted on both the normal and the exception path.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getDescription callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getDescription;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request, then reuses it.
		/// </summary>
		static global::System.Delegate GetGetDescriptionHandler ()
		{
			if (cb_getDescription == null)
				cb_getDescription = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDescription);
			return cb_getDescription;
		}

		/// <summary>
		/// Callback through which Java reads Description from a managed override.
		/// </summary>
		static IntPtr n_GetDescription (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string built from the managed value.
			return global::Android.Runtime.JNIEnv.NewString (__this.Description);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setDescription callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setDescription_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Description setter.
		/// </summary>
		static global::System.Delegate GetSetDescription_Ljava_lang_String_Handler ()
		{
			if (cb_setDescription_Ljava_lang_String_ == null)
				cb_setDescription_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDescription_Ljava_lang_String_);
			return cb_setDescription_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the borrowed description string before handing it to the virtual setter.
		/// </summary>
		static void n_SetDescription_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_description)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer: the Java caller remains the owner of native_description.
			string? description = global::Android.Runtime.JNIEnv.GetString (native_description, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Description = description;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getDescription' and count(parameter)=0]"
		public virtual unsafe string? Description {
			// Binds to Java getDescription, no arguments, string result.
			[global::Android.Runtime.Register ("getDescription", "()Ljava/lang/String;", "GetGetDescriptionHandler")]
			get {
				const string __id = "getDescription.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Text copied and local reference released by GetString.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setDescription", "(Ljava/lang/String;)V", "GetSetDescription_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDescription.(Ljava/lang/String;)V";
				// A new Java string per assignment, released in the finally.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Local reference freed even if setDescription throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the isDisabled callback delegate. The Java getter uses the "is" prefix, while
		/// the managed property is named Disabled.
		/// </summary>
		static global::System.Delegate? cb_isDisabled;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Disabled getter.
		/// </summary>
		static global::System.Delegate GetIsDisabledHandler ()
		{
			if (cb_isDisabled == null)
				cb_isDisabled = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDisabled);
			return cb_isDisabled;
		}

		/// <summary>
		/// The boolean result goes back to Java as a primitive; no reference is involved.
		/// </summary>
		static bool n_IsDisabled (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Reads the virtual property, so an override decides what Java sees.
			return __this.Disabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setDisabled callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setDisabled_Z;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once, then returns the cached instance.
		/// </summary>
		static global::System.Delegate GetSetDisabled_ZHandler ()
		{
			if (cb_setDisabled_Z == null)
				cb_setDisabled_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDisabled_Z);
			return cb_setDisabled_Z;
		}

		/// <summary>
		/// Java's boolean argument arrives directly as a managed bool.
		/// </summary>
		static void n_SetDisabled_Z (IntPtr jnienv, IntPtr native__this, bool value)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual setter so overrides apply.
			__this.Disabled = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='isDisabled' and count(parameter)=0]"
		public virtual unsafe bool Disabled {
			// Binds to Java isDisabled, signature "()Z", where Z is the JNI code for boolean.
			[global::Android.Runtime.Register ("isDisabled", "()Z", "GetIsDisabledHandler")]
			get {
				const string __id = "isDisabled.()Z";
				// Returns the Java boolean as a managed bool.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setDisabled", "(Z)V", "GetSetDisabled_ZHandler")]
			set {
				const string __id = "setDisabled.(Z)V";
				// Single argument slot for the boolean.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Disabled = true stores true in slot 0, and Java setDisabled receives true.
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cache for the getEmail callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getEmail;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Email getter.
		/// </summary>
		static global::System.Delegate GetGetEmailHandler ()
		{
			if (cb_getEmail == null)
				cb_getEmail = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEmail);
			return cb_getEmail;
		}

		/// <summary>
		/// Callback for Java getEmail on a managed override.
		/// </summary>
		static IntPtr n_GetEmail (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string built from the managed Email.
			return global::Android.Runtime.JNIEnv.NewString (__this.Email);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setEmail callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setEmail_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request.
		/// </summary>
		static global::System.Delegate GetSetEmail_Ljava_lang_String_Handler ()
		{
			if (cb_setEmail_Ljava_lang_String_ == null)
				cb_setEmail_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEmail_Ljava_lang_String_);
			return cb_setEmail_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string parameter is named native_value here, unlike the other string setters;
		/// it is handled the same way.
		/// </summary>
		static void n_SetEmail_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copies the borrowed Java text into a managed string without releasing the reference.
			string? value = global::Android.Runtime.JNIEnv.GetString (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Email = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getEmail' and count(parameter)=0]"
		public virtual unsafe string? Email {
			// Binds to Java getEmail.
			[global::Android.Runtime.Register ("getEmail", "()Ljava/lang/String;", "GetGetEmailHandler")]
			get {
				const string __id = "getEmail.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Text copied, then local reference deleted.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setEmail", "(Ljava/lang/String;)V", "GetSetEmail_Ljava_lang_String_Handler")]
			set {
				const string __id = "setEmail.(Ljava/lang/String;)V";
				// The Java string passed to setEmail, created before the try so the finally can
				// always delete it.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Freed whether the call returns or throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the isFacility callback delegate; the Java name again has the "is" prefix.
		/// </summary>
		static global::System.Delegate? cb_isFacility;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Facility getter.
		/// </summary>
		static global::System.Delegate GetIsFacilityHandler ()
		{
			if (cb_isFacility == null)
				cb_isFacility = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFacility);
			return cb_isFacility;
		}

		/// <summary>
		/// Returns the boolean to Java unchanged.
		/// </summary>
		static bool n_IsFacility (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.Facility;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setFacility callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setFacility_Z;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once.
		/// </summary>
		static global::System.Delegate GetSetFacility_ZHandler ()
		{
			if (cb_setFacility_Z == null)
				cb_setFacility_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFacility_Z);
			return cb_setFacility_Z;
		}

		/// <summary>
		/// Primitive boolean argument; no conversion is needed.
		/// </summary>
		static void n_SetFacility_Z (IntPtr jnienv, IntPtr native__this, bool value)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Facility = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='isFacility' and count(parameter)=0]"
		public virtual unsafe bool Facility {
			// Binds to Java isFacility, "()Z".
			[global::Android.Runtime.Register ("isFacility", "()Z", "GetIsFacilityHandler")]
			get {
				const string __id = "isFacility.()Z";
				// Boolean result, no reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setFacility", "(Z)V", "GetSetFacility_ZHandler")]
			set {
				const string __id = "setFacility.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Facility = false sends false in slot 0 to Java setFacility.
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cache for the isHideOnMap callback delegate.
		/// </summary>
		static global::System.Delegate? cb_isHideOnMap;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the HideOnMap getter.
		/// </summary>
		static global::System.Delegate GetIsHideOnMapHandler ()
		{
			if (cb_isHideOnMap == null)
				cb_isHideOnMap = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsHideOnMap);
			return cb_isHideOnMap;
		}

		/// <summary>
		/// Lets Java read HideOnMap from a managed override.
		/// </summary>
		static bool n_IsHideOnMap (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.HideOnMap;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setHideOnMap callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setHideOnMap_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request.
		/// </summary>
		static global::System.Delegate GetSetHideOnMap_ZHandler ()
		{
			if (cb_setHideOnMap_Z == null)
				cb_setHideOnMap_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetHideOnMap_Z);
			return cb_setHideOnMap_Z;
		}

		/// <summary>
		/// Passes Java's boolean to the virtual setter.
		/// </summary>
		static void n_SetHideOnMap_Z (IntPtr jnienv, IntPtr native__this, bool value)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.HideOnMap = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='isHideOnMap' and count(parameter)=0]"
		public virtual unsafe bool HideOnMap {
			// Binds to Java isHideOnMap.
			[global::Android.Runtime.Register ("isHideOnMap", "()Z", "GetIsHideOnMapHandler")]
			get {
				const string __id = "isHideOnMap.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setHideOnMap", "(Z)V", "GetSetHideOnMap_ZHandler")]
			set {
				const string __id = "setHideOnMap.(Z)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				// Boolean arguments need no cleanup, so unlike the string setters this one has no
				// try/finally.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cache for the getImageURL callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getImageURL;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the ImageURL getter.
		/// </summary>
		static global::System.Delegate GetGetImageURLHandler ()
		{
			if (cb_getImageURL == null)
				cb_getImageURL = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetImageURL);
			return cb_getImageURL;
		}

		/// <summary>
		/// Callback for Java getImageURL.
		/// </summary>
		static IntPtr n_GetImageURL (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// NewString builds the Java string returned to the caller.
			return global::Android.Runtime.JNIEnv.NewString (__this.ImageURL);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setImageURL callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setImageURL_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once.
		/// </summary>
		static global::System.Delegate GetSetImageURL_Ljava_lang_String_Handler ()
		{
			if (cb_setImageURL_Ljava_lang_String_ == null)
				cb_setImageURL_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetImageURL_Ljava_lang_String_);
			return cb_setImageURL_Ljava_lang_String_;
		}

		/// <summary>
		/// native_imgurl is borrowed from Java; it is copied below and not released.
		/// </summary>
		static void n_SetImageURL_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_imgurl)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Copy of the Java text as a managed string.
			string? imgurl = global::Android.Runtime.JNIEnv.GetString (native_imgurl, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ImageURL = imgurl;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getImageURL' and count(parameter)=0]"
		public virtual unsafe string? ImageURL {
			// Binds to Java getImageURL.
			[global::Android.Runtime.Register ("getImageURL", "()Ljava/lang/String;", "GetGetImageURLHandler")]
			get {
				const string __id = "getImageURL.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the text and deletes the returned reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setImageURL", "(Ljava/lang/String;)V", "GetSetImageURL_Ljava_lang_String_Handler")]
			set {
				const string __id = "setImageURL.(Ljava/lang/String;)V";
				// A fresh Java string for this assignment.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Released on every path out of the setter.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the isInvalid callback delegate. There is no matching setter cache because
		/// only the Java getter is bound.
		/// </summary>
		static global::System.Delegate? cb_isInvalid;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the IsInvalid getter.
		/// </summary>
		static global::System.Delegate GetIsInvalidHandler ()
		{
			if (cb_isInvalid == null)
				cb_isInvalid = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsInvalid);
			return cb_isInvalid;
		}

		/// <summary>
		/// Returns the virtual property's value to Java.
		/// </summary>
		static bool n_IsInvalid (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.IsInvalid;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='isInvalid' and count(parameter)=0]"
		public virtual unsafe bool IsInvalid {
			// Read-only: only Java isInvalid is bound, so managed code cannot assign it through
			// this class.
			[global::Android.Runtime.Register ("isInvalid", "()Z", "GetIsInvalidHandler")]
			get {
				const string __id = "isInvalid.()Z";
				// Boolean result from Java.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cache for the getKey callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getKey;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Key getter.
		/// </summary>
		static global::System.Delegate GetGetKeyHandler ()
		{
			if (cb_getKey == null)
				cb_getKey = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetKey);
			return cb_getKey;
		}

		/// <summary>
		/// Returns an EditorKey to Java, so the wrapper has to be turned back into a JNI reference.
		/// </summary>
		static IntPtr n_GetKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Creates a new local reference to the key's Java object for the return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Key);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setKey callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setKey_Lcom_arubanetworks_meridian_editor_EditorKey_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request.
		/// </summary>
		static global::System.Delegate GetSetKey_Lcom_arubanetworks_meridian_editor_EditorKey_Handler ()
		{
			if (cb_setKey_Lcom_arubanetworks_meridian_editor_EditorKey_ == null)
				cb_setKey_Lcom_arubanetworks_meridian_editor_EditorKey_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetKey_Lcom_arubanetworks_meridian_editor_EditorKey_);
			return cb_setKey_Lcom_arubanetworks_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// native_key is the borrowed Java EditorKey argument.
		/// </summary>
		static void n_SetKey_Lcom_arubanetworks_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Finds or creates the managed EditorKey wrapper without taking ownership of the
			// reference.
			global::Selnora.Meridian.Editor.EditorKey? key = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_key, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Key = key;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getKey' and count(parameter)=0]"
		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey? Key {
			// Binds to Java getKey, which returns an EditorKey.
			[global::Android.Runtime.Register ("getKey", "()Lcom/arubanetworks/meridian/editor/EditorKey;", "GetGetKeyHandler")]
			get {
				const string __id = "getKey.()Lcom/arubanetworks/meridian/editor/EditorKey;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper adopt the returned reference. A null Java
				// result comes back as null, which the nullable return type allows.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setKey", "(Lcom/arubanetworks/meridian/editor/EditorKey;)V", "GetSetKey_Lcom_arubanetworks_meridian_editor_EditorKey_Handler")]
			set {
				const string __id = "setKey.(Lcom/arubanetworks/meridian/editor/EditorKey;)V";
				// The try/finally only guards the KeepAlive; no local reference is created in this
				// setter.
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// EditorKey exposes Handle directly, so no cast is needed. null is sent as a
					// zero handle, so Java receives null.
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the key's wrapper alive until setKey has returned, so its handle stays
					// valid during the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getMajor callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getMajor;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Major getter.
		/// </summary>
		static global::System.Delegate GetGetMajorHandler ()
		{
			if (cb_getMajor == null)
				cb_getMajor = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetMajor);
			return cb_getMajor;
		}

		/// <summary>
		/// Returns a 16-bit value to Java, matching Java's short.
		/// </summary>
		static short n_GetMajor (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.Major;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setMajor callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setMajor_S;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once.
		/// </summary>
		static global::System.Delegate GetSetMajor_SHandler ()
		{
			if (cb_setMajor_S == null)
				cb_setMajor_S = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SetMajor_S);
			return cb_setMajor_S;
		}

		/// <summary>
		/// Java's short arrives as a managed short with the same range.
		/// </summary>
		static void n_SetMajor_S (IntPtr jnienv, IntPtr native__this, short value)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Major = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getMajor' and count(parameter)=0]"
		public virtual unsafe short Major {
			// Binds to Java getMajor, "()S", where S is the JNI code for short.
			[global::Android.Runtime.Register ("getMajor", "()S", "GetGetMajorHandler")]
			get {
				const string __id = "getMajor.()S";
				// Int16 invocation because the Java method returns short.
				var __rm = _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setMajor", "(S)V", "GetSetMajor_SHandler")]
			set {
				const string __id = "setMajor.(S)V";
				// Single slot for the short argument.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Major = 300 sends the short 300. The short parameter type already limits values
				// to -32768 through 32767, the same range as Java's short, so nothing is truncated
				// on the way.
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cache for the getMaxZoomLevel callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getMaxZoomLevel;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the MaxZoomLevel getter.
		/// </summary>
		static global::System.Delegate GetGetMaxZoomLevelHandler ()
		{
			if (cb_getMaxZoomLevel == null)
				cb_getMaxZoomLevel = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMaxZoomLevel);
			return cb_getMaxZoomLevel;
		}

		/// <summary>
		/// Callback for Java getMaxZoomLevel on a managed override.
		/// </summary>
		static IntPtr n_GetMaxZoomLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Creates a new local reference to the zoom level's Java object for the return value.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.MaxZoomLevel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setMaxZoomLevel callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setMaxZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request.
		/// </summary>
		static global::System.Delegate GetSetMaxZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_Handler ()
		{
			if (cb_setMaxZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_ == null)
				cb_setMaxZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMaxZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_);
			return cb_setMaxZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_;
		}

		/// <summary>
		/// native_maxZoomLevel is borrowed from the Java caller.
		/// </summary>
		static void n_SetMaxZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_maxZoomLevel)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wraps the borrowed reference without taking ownership.
			global::Selnora.Meridian.Maps.MapInfo.ZoomLevel? maxZoomLevel = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (native_maxZoomLevel, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.MaxZoomLevel = maxZoomLevel;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getMaxZoomLevel' and count(parameter)=0]"
		public virtual unsafe global::Selnora.Meridian.Maps.MapInfo.ZoomLevel? MaxZoomLevel {
			// The "$" in the signature marks ZoomLevel as a nested class of MapInfo, as JNI names
			// nested classes.
			[global::Android.Runtime.Register ("getMaxZoomLevel", "()Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;", "GetGetMaxZoomLevelHandler")]
			get {
				const string __id = "getMaxZoomLevel.()Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Adopts the returned reference with TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setMaxZoomLevel", "(Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;)V", "GetSetMaxZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_Handler")]
			set {
				const string __id = "setMaxZoomLevel.(Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;)V";
				// Guards only the KeepAlive below.
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// The cast reaches Handle through the Java.Lang.Object base; null becomes a
					// zero handle, which Java sees as null.
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value alive until Java has finished with the handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getMinZoomLevel callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getMinZoomLevel;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the MinZoomLevel getter.
		/// </summary>
		static global::System.Delegate GetGetMinZoomLevelHandler ()
		{
			if (cb_getMinZoomLevel == null)
				cb_getMinZoomLevel = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMinZoomLevel);
			return cb_getMinZoomLevel;
		}

		/// <summary>
		/// Lets Java read MinZoomLevel from a managed override.
		/// </summary>
		static IntPtr n_GetMinZoomLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// New local reference returned to the Java caller.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.MinZoomLevel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setMinZoomLevel callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setMinZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once.
		/// </summary>
		static global::System.Delegate GetSetMinZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_Handler ()
		{
			if (cb_setMinZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_ == null)
				cb_setMinZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMinZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_);
			return cb_setMinZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_;
		}

		/// <summary>
		/// Converts the borrowed Java argument before assigning it.
		/// </summary>
		static void n_SetMinZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_minZoomLevel)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the caller still owns native_minZoomLevel.
			global::Selnora.Meridian.Maps.MapInfo.ZoomLevel? minZoomLevel = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (native_minZoomLevel, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.MinZoomLevel = minZoomLevel;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getMinZoomLevel' and count(parameter)=0]"
		public virtual unsafe global::Selnora.Meridian.Maps.MapInfo.ZoomLevel? MinZoomLevel {
			// Binds to Java getMinZoomLevel, which has the same return type as getMaxZoomLevel.
			[global::Android.Runtime.Register ("getMinZoomLevel", "()Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;", "GetGetMinZoomLevelHandler")]
			get {
				const string __id = "getMinZoomLevel.()Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper adopts the returned reference.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setMinZoomLevel", "(Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;)V", "GetSetMinZoomLevel_Lcom_arubanetworks_meridian_maps_MapInfo_ZoomLevel_Handler")]
			set {
				const string __id = "setMinZoomLevel.(Lcom/arubanetworks/meridian/maps/MapInfo$ZoomLevel;)V";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A zero handle stands for null; otherwise the Java object's handle is passed.
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the wrapper and its handle alive for the length of the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getMinor callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getMinor;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Minor getter.
		/// </summary>
		static global::System.Delegate GetGetMinorHandler ()
		{
			if (cb_getMinor == null)
				cb_getMinor = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetMinor);
			return cb_getMinor;
		}

		/// <summary>
		/// Returns a short to Java, mirroring n_GetMajor.
		/// </summary>
		static short n_GetMinor (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.Minor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setMinor callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setMinor_S;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request.
		/// </summary>
		static global::System.Delegate GetSetMinor_SHandler ()
		{
			if (cb_setMinor_S == null)
				cb_setMinor_S = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SetMinor_S);
			return cb_setMinor_S;
		}

		/// <summary>
		/// Passes Java's short straight to the virtual setter.
		/// </summary>
		static void n_SetMinor_S (IntPtr jnienv, IntPtr native__this, short value)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Minor = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getMinor' and count(parameter)=0]"
		public virtual unsafe short Minor {
			// Binds to Java getMinor, "()S".
			[global::Android.Runtime.Register ("getMinor", "()S", "GetGetMinorHandler")]
			get {
				const string __id = "getMinor.()S";
				// Int16 call matching the Java short result.
				var __rm = _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setMinor", "(S)V", "GetSetMinor_SHandler")]
			set {
				const string __id = "setMinor.(S)V";
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Minor = -1 sends the short -1; Java short has the same signed range, so the
				// value arrives unchanged.
				__args [0] = new global::Java.Interop.JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Cache for the getName callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getName;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Name getter.
		/// </summary>
		static global::System.Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Callback for Java getName on a managed override.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string to the caller.
			return global::Android.Runtime.JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setName callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setName_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once.
		/// </summary>
		static global::System.Delegate GetSetName_Ljava_lang_String_Handler ()
		{
			if (cb_setName_Ljava_lang_String_ == null)
				cb_setName_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetName_Ljava_lang_String_);
			return cb_setName_Ljava_lang_String_;
		}

		/// <summary>
		/// native_name is borrowed; only its text is copied.
		/// </summary>
		static void n_SetName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Managed copy of the Java name.
			string? name = global::Android.Runtime.JNIEnv.GetString (native_name, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Name = name;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getName' and count(parameter)=0]"
		public virtual unsafe string? Name {
			// Binds to Java getName.
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the text and deletes the returned local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setName", "(Ljava/lang/String;)V", "GetSetName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setName.(Ljava/lang/String;)V";
				// Java string for this assignment only.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted on every exit path.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getPhone callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getPhone;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Phone getter.
		/// </summary>
		static global::System.Delegate GetGetPhoneHandler ()
		{
			if (cb_getPhone == null)
				cb_getPhone = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPhone);
			return cb_getPhone;
		}

		/// <summary>
		/// Callback for Java getPhone.
		/// </summary>
		static IntPtr n_GetPhone (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A new Java string built from the managed Phone.
			return global::Android.Runtime.JNIEnv.NewString (__this.Phone);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setPhone callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setPhone_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request.
		/// </summary>
		static global::System.Delegate GetSetPhone_Ljava_lang_String_Handler ()
		{
			if (cb_setPhone_Ljava_lang_String_ == null)
				cb_setPhone_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPhone_Ljava_lang_String_);
			return cb_setPhone_Ljava_lang_String_;
		}

		/// <summary>
		/// Borrowed Java string argument, copied below.
		/// </summary>
		static void n_SetPhone_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves native_value owned by the caller.
			string? value = global::Android.Runtime.JNIEnv.GetString (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Phone = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getPhone' and count(parameter)=0]"
		public virtual unsafe string? Phone {
			// Binds to Java getPhone.
			[global::Android.Runtime.Register ("getPhone", "()Ljava/lang/String;", "GetGetPhoneHandler")]
			get {
				const string __id = "getPhone.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copy, then release, of the returned string reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setPhone", "(Ljava/lang/String;)V", "GetSetPhone_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPhone.(Ljava/lang/String;)V";
				// A new Java string per assignment.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Released even if setPhone throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getRSSIOffset callback delegate; only a getter is bound for this value.
		/// </summary>
		static global::System.Delegate? cb_getRSSIOffset;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the RSSIOffset getter.
		/// </summary>
		static global::System.Delegate GetGetRSSIOffsetHandler ()
		{
			if (cb_getRSSIOffset == null)
				cb_getRSSIOffset = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetRSSIOffset);
			return cb_getRSSIOffset;
		}

		/// <summary>
		/// Returns a double to Java with no conversion.
		/// </summary>
		static double n_GetRSSIOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.RSSIOffset;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getRSSIOffset' and count(parameter)=0]"
		public virtual unsafe double RSSIOffset {
			// Read-only binding of Java getRSSIOffset, "()D", where D is the JNI code for double.
			[global::Android.Runtime.Register ("getRSSIOffset", "()D", "GetGetRSSIOffsetHandler")]
			get {
				const string __id = "getRSSIOffset.()D";
				// Double invocation matching the Java return type.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Cache for the getRelatedMapKey callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getRelatedMapKey;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the RelatedMapKey getter.
		/// </summary>
		static global::System.Delegate GetGetRelatedMapKeyHandler ()
		{
			if (cb_getRelatedMapKey == null)
				cb_getRelatedMapKey = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRelatedMapKey);
			return cb_getRelatedMapKey;
		}

		/// <summary>
		/// Returns an EditorKey reference, like n_GetKey.
		/// </summary>
		static IntPtr n_GetRelatedMapKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A new local reference to the key's Java object.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.RelatedMapKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setRelatedMapKey callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setRelatedMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once.
		/// </summary>
		static global::System.Delegate GetSetRelatedMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_Handler ()
		{
			if (cb_setRelatedMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_ == null)
				cb_setRelatedMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRelatedMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_);
			return cb_setRelatedMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_;
		}

		/// <summary>
		/// native_key is borrowed from the Java caller.
		/// </summary>
		static void n_SetRelatedMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_key)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wrapper found or created without taking ownership.
			global::Selnora.Meridian.Editor.EditorKey? key = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_key, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.RelatedMapKey = key;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getRelatedMapKey' and count(parameter)=0]"
		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey? RelatedMapKey {
			// Binds to Java getRelatedMapKey, which has the same return type as getKey.
			[global::Android.Runtime.Register ("getRelatedMapKey", "()Lcom/arubanetworks/meridian/editor/EditorKey;", "GetGetRelatedMapKeyHandler")]
			get {
				const string __id = "getRelatedMapKey.()Lcom/arubanetworks/meridian/editor/EditorKey;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Adopts the returned reference.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setRelatedMapKey", "(Lcom/arubanetworks/meridian/editor/EditorKey;)V", "GetSetRelatedMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_Handler")]
			set {
				const string __id = "setRelatedMapKey.(Lcom/arubanetworks/meridian/editor/EditorKey;)V";
				// The try/finally only guards the KeepAlive.
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// null becomes a zero handle; otherwise the EditorKey's own handle is passed.
					__args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the key reachable until setRelatedMapKey returns.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cache for the getType callback delegate. It is bound to Java getType, not to
		/// System.Object.GetType.
		/// </summary>
		static global::System.Delegate? cb_getType;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Type getter.
		/// </summary>
		static global::System.Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Callback for Java getType; the name does not clash with the managed GetType() used in
		/// the constructor, because that one is an instance method of System.Object.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string built from the Type property.
			return global::Android.Runtime.JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setType callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setType_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request.
		/// </summary>
		static global::System.Delegate GetSetType_Ljava_lang_String_Handler ()
		{
			if (cb_setType_Ljava_lang_String_ == null)
				cb_setType_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetType_Ljava_lang_String_);
			return cb_setType_Ljava_lang_String_;
		}

		/// <summary>
		/// native_type is borrowed and only copied.
		/// </summary>
		static void n_SetType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Managed copy of the Java text.
			string? type = global::Android.Runtime.JNIEnv.GetString (native_type, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Type = type;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getType' and count(parameter)=0]"
		public virtual unsafe string? Type {
			// Binds to Java getType with a string result.
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Text copied, reference deleted.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setType", "(Ljava/lang/String;)V", "GetSetType_Ljava_lang_String_Handler")]
			set {
				const string __id = "setType.(Ljava/lang/String;)V";
				// Java string created for this call.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted on every path out.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getTypeCategory callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getTypeCategory;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the TypeCategory getter.
		/// </summary>
		static global::System.Delegate GetGetTypeCategoryHandler ()
		{
			if (cb_getTypeCategory == null)
				cb_getTypeCategory = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTypeCategory);
			return cb_getTypeCategory;
		}

		/// <summary>
		/// Callback for Java getTypeCategory.
		/// </summary>
		static IntPtr n_GetTypeCategory (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// New Java string for the caller.
			return global::Android.Runtime.JNIEnv.NewString (__this.TypeCategory);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setTypeCategory callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setTypeCategory_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once.
		/// </summary>
		static global::System.Delegate GetSetTypeCategory_Ljava_lang_String_Handler ()
		{
			if (cb_setTypeCategory_Ljava_lang_String_ == null)
				cb_setTypeCategory_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTypeCategory_Ljava_lang_String_);
			return cb_setTypeCategory_Ljava_lang_String_;
		}

		/// <summary>
		/// Borrowed Java string, copied before assignment.
		/// </summary>
		static void n_SetTypeCategory_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer keeps ownership with the caller.
			string? value = global::Android.Runtime.JNIEnv.GetString (native_value, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.TypeCategory = value;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getTypeCategory' and count(parameter)=0]"
		public virtual unsafe string? TypeCategory {
			// Binds to Java getTypeCategory.
			[global::Android.Runtime.Register ("getTypeCategory", "()Ljava/lang/String;", "GetGetTypeCategoryHandler")]
			get {
				const string __id = "getTypeCategory.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copy and release of the returned reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setTypeCategory", "(Ljava/lang/String;)V", "GetSetTypeCategory_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTypeCategory.(Ljava/lang/String;)V";
				// One Java string per assignment.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Released regardless of how the call ends.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getTypeName callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getTypeName;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the TypeName getter.
		/// </summary>
		static global::System.Delegate GetGetTypeNameHandler ()
		{
			if (cb_getTypeName == null)
				cb_getTypeName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTypeName);
			return cb_getTypeName;
		}

		/// <summary>
		/// Callback for Java getTypeName.
		/// </summary>
		static IntPtr n_GetTypeName (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string.
			return global::Android.Runtime.JNIEnv.NewString (__this.TypeName);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setTypeName callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setTypeName_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request.
		/// </summary>
		static global::System.Delegate GetSetTypeName_Ljava_lang_String_Handler ()
		{
			if (cb_setTypeName_Ljava_lang_String_ == null)
				cb_setTypeName_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTypeName_Ljava_lang_String_);
			return cb_setTypeName_Ljava_lang_String_;
		}

		/// <summary>
		/// native_typename is borrowed and only copied.
		/// </summary>
		static void n_SetTypeName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_typename)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Managed copy of the Java text.
			string? typename = global::Android.Runtime.JNIEnv.GetString (native_typename, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.TypeName = typename;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getTypeName' and count(parameter)=0]"
		public virtual unsafe string? TypeName {
			// Binds to Java getTypeName.
			[global::Android.Runtime.Register ("getTypeName", "()Ljava/lang/String;", "GetGetTypeNameHandler")]
			get {
				const string __id = "getTypeName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies and then deletes the local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setTypeName", "(Ljava/lang/String;)V", "GetSetTypeName_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTypeName.(Ljava/lang/String;)V";
				// Java string for this assignment.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Freed on both normal and exceptional exit.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the getUID callback delegate; UID has no setter binding.
		/// </summary>
		static global::System.Delegate? cb_getUID;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the UID getter.
		/// </summary>
		static global::System.Delegate GetGetUIDHandler ()
		{
			if (cb_getUID == null)
				cb_getUID = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUID);
			return cb_getUID;
		}

		/// <summary>
		/// Callback for Java getUID on a managed override.
		/// </summary>
		static IntPtr n_GetUID (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// New Java string for the caller.
			return global::Android.Runtime.JNIEnv.NewString (__this.UID);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getUID' and count(parameter)=0]"
		public virtual unsafe string? UID {
			// Read-only binding of Java getUID; managed code cannot assign UID through this class.
			[global::Android.Runtime.Register ("getUID", "()Ljava/lang/String;", "GetGetUIDHandler")]
			get {
				const string __id = "getUID.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the text and releases the returned reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cache for the getUrl callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getUrl;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the Url getter.
		/// </summary>
		static global::System.Delegate GetGetUrlHandler ()
		{
			if (cb_getUrl == null)
				cb_getUrl = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUrl);
			return cb_getUrl;
		}

		/// <summary>
		/// Callback for Java getUrl.
		/// </summary>
		static IntPtr n_GetUrl (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string.
			return global::Android.Runtime.JNIEnv.NewString (__this.Url);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the setUrl callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setUrl_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once.
		/// </summary>
		static global::System.Delegate GetSetUrl_Ljava_lang_String_Handler ()
		{
			if (cb_setUrl_Ljava_lang_String_ == null)
				cb_setUrl_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetUrl_Ljava_lang_String_);
			return cb_setUrl_Ljava_lang_String_;
		}

		/// <summary>
		/// native_url is borrowed from Java.
		/// </summary>
		static void n_SetUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_url)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Managed copy of the Java text.
			string? url = global::Android.Runtime.JNIEnv.GetString (native_url, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Url = url;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getUrl' and count(parameter)=0]"
		public virtual unsafe string? Url {
			// Binds to Java getUrl.
			[global::Android.Runtime.Register ("getUrl", "()Ljava/lang/String;", "GetGetUrlHandler")]
			get {
				const string __id = "getUrl.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copy, then release, of the returned reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setUrl", "(Ljava/lang/String;)V", "GetSetUrl_Ljava_lang_String_Handler")]
			set {
				const string __id = "setUrl.(Ljava/lang/String;)V";
				// Java string for this assignment, created before the try.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted whether or not setUrl throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='fromClientLocationDataJSON' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='com.arubanetworks.meridian.editor.EditorKey']]"
		[global::Android.Runtime.Register ("fromClientLocationDataJSON", "(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/editor/Placemark;", "")]
		public static unsafe global::Selnora.Meridian.Editor.Placemark? FromClientLocationDataJSON (global::Org.Json.JSONObject? locationData, global::Selnora.Meridian.Editor.EditorKey? appKey)
		{
			// A static method, so the call goes through StaticMethods and no instance handle is
			// passed. The empty connector string in its Register attribute means there is no
			// callback handler, so it cannot be overridden from managed code.
			const string __id = "fromClientLocationDataJSON.(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/editor/Placemark;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null locationData is sent as a zero handle, so Java receives null; how the
				// Java method treats that is up to the Java side.
				__args [0] = new global::Java.Interop.JniArgumentValue ((locationData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) locationData).Handle);
				// EditorKey exposes Handle directly; null becomes a zero handle in the same way.
				__args [1] = new global::Java.Interop.JniArgumentValue ((appKey == null) ? IntPtr.Zero : appKey.Handle);
				// Two arguments: the JSON object in slot 0 and the key in slot 1, in the order the
				// signature lists them.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned Java placemark, adopting its local reference. A null result
				// from Java comes back as null.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers are kept alive until the Java call has returned, so their handles
				// stay valid while Java reads them.
				global::System.GC.KeepAlive (locationData);
				global::System.GC.KeepAlive (appKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='fromJSONArray' and count(parameter)=2 and parameter[1][@type='org.json.JSONArray'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("fromJSONArray", "(Lorg/json/JSONArray;Ljava/lang/String;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Selnora.Meridian.Editor.Placemark> FromJSONArray (global::Org.Json.JSONArray? placemarksArray, string compoundMapKey)
		{
			// The map key string is converted before the try; if NewString throws, there is no
			// reference that needs deleting.
			IntPtr native_compoundMapKey = global::Android.Runtime.JNIEnv.NewString (compoundMapKey);
			// The signature shows the Java method returns a java.util.List, which is wrapped below
			// rather than copied.
			const string __id = "fromJSONArray.(Lorg/json/JSONArray;Ljava/lang/String;)Ljava/util/List;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null JSON array is sent as a zero handle, which Java receives as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((placemarksArray == null) ? IntPtr.Zero : ((global::Java.Lang.Object) placemarksArray).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_compoundMapKey);
				// Static call with the array in slot 0 and the map key string in slot 1.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// JavaList wraps the returned Java list and adopts its local reference. The result
				// is a live view over the Java list, not a managed copy, and its elements are read
				// as Placemark wrappers.
				return global::Android.Runtime.JavaList<global::Selnora.Meridian.Editor.Placemark>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deletes the temporary Java string even when the call fails.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_compoundMapKey);
				// Keeps the array wrapper alive until the Java call completes.
				global::System.GC.KeepAlive (placemarksArray);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='fromJSONObject' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("fromJSONObject", "(Lorg/json/JSONObject;Ljava/lang/String;)Lcom/arubanetworks/meridian/editor/Placemark;", "")]
		public static unsafe global::Selnora.Meridian.Editor.Placemark? FromJSONObject (global::Org.Json.JSONObject? jsonObject, string compoundMapKey)
		{
			// Java string for compoundMapKey, created before the try so the finally deletes only a
			// reference that exists.
			IntPtr native_compoundMapKey = global::Android.Runtime.JNIEnv.NewString (compoundMapKey);
			// Same argument pattern as FromJSONArray, but the Java method returns a single
			// placemark.
			const string __id = "fromJSONObject.(Lorg/json/JSONObject;Ljava/lang/String;)Lcom/arubanetworks/meridian/editor/Placemark;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null jsonObject is sent as a zero handle.
				__args [0] = new global::Java.Interop.JniArgumentValue ((jsonObject == null) ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_compoundMapKey);
				// Static invocation; slot order matches the signature.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps and adopts the returned placemark reference; null stays null.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Temporary string reference released on every path.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_compoundMapKey);
				// Keeps jsonObject alive until the call has returned.
				global::System.GC.KeepAlive (jsonObject);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='fromJSONObjectAndAppKey' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='com.arubanetworks.meridian.editor.EditorKey']]"
		[global::Android.Runtime.Register ("fromJSONObjectAndAppKey", "(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/editor/Placemark;", "")]
		public static unsafe global::Selnora.Meridian.Editor.Placemark? FromJSONObjectAndAppKey (global::Org.Json.JSONObject? json, global::Selnora.Meridian.Editor.EditorKey? appKey)
		{
			// Same parameter types as FromClientLocationDataJSON, but it binds to a different Java
			// method, fromJSONObjectAndAppKey.
			const string __id = "fromJSONObjectAndAppKey.(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/editor/Placemark;";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// A null json becomes a zero handle; otherwise the Java.Lang.Object base supplies
				// the handle.
				__args [0] = new global::Java.Interop.JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				// The key is passed the same way, with null sent as a zero handle.
				__args [1] = new global::Java.Interop.JniArgumentValue ((appKey == null) ? IntPtr.Zero : appKey.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Adopts the returned placemark's local reference.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both arguments are kept alive until the call completes.
				global::System.GC.KeepAlive (json);
				global::System.GC.KeepAlive (appKey);
			}
		}

		/// <summary>
		/// Cache for the getX callback delegate. X is exposed as a GetX method rather than a
		/// property, and the setter is a separate SetX method.
		/// </summary>
		static global::System.Delegate? cb_getX;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on GetX.
		/// </summary>
		static global::System.Delegate GetGetXHandler ()
		{
			if (cb_getX == null)
				cb_getX = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetX);
			return cb_getX;
		}

		/// <summary>
		/// Returns a float to Java, the JNI "F" type.
		/// </summary>
		static float n_GetX (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual method, so a subclass override of GetX answers Java.
			return __this.GetX ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getX' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getX", "()F", "GetGetXHandler")]
		public virtual unsafe float GetX ()
		{
			// Key for Java getX, "()F": no arguments, float result.
			const string __id = "getX.()F";
			// Single invocation because the Java return type is float.
			var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cache for the getY callback delegate.
		/// </summary>
		static global::System.Delegate? cb_getY;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on GetY.
		/// </summary>
		static global::System.Delegate GetGetYHandler ()
		{
			if (cb_getY == null)
				cb_getY = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetY);
			return cb_getY;
		}

		/// <summary>
		/// Callback for Java getY, mirroring n_GetX.
		/// </summary>
		static float n_GetY (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Virtual call so overrides apply.
			return __this.GetY ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='getY' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getY", "()F", "GetGetYHandler")]
		public virtual unsafe float GetY ()
		{
			// Key for Java getY, "()F".
			const string __id = "getY.()F";
			// Float result from Java, returned as is.
			var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cache for the majorMinorString callback delegate.
		/// </summary>
		static global::System.Delegate? cb_majorMinorString;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on MajorMinorString.
		/// </summary>
		static global::System.Delegate GetMajorMinorStringHandler ()
		{
			if (cb_majorMinorString == null)
				cb_majorMinorString = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_MajorMinorString);
			return cb_majorMinorString;
		}

		/// <summary>
		/// Callback that lets Java call an overridden MajorMinorString.
		/// </summary>
		static IntPtr n_MajorMinorString (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed result into a new Java string for the caller.
			return global::Android.Runtime.JNIEnv.NewString (__this.MajorMinorString ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='majorMinorString' and count(parameter)=0]"
		[global::Android.Runtime.Register ("majorMinorString", "()Ljava/lang/String;", "GetMajorMinorStringHandler")]
		public virtual unsafe string? MajorMinorString ()
		{
			// Key for Java majorMinorString, no arguments, string result. The text is produced on
			// the Java side; this wrapper only copies it.
			const string __id = "majorMinorString.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Copies the text and deletes the returned local reference.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cache for the setX callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setX_F;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on SetX.
		/// </summary>
		static global::System.Delegate GetSetX_FHandler ()
		{
			if (cb_setX_F == null)
				cb_setX_F = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetX_F);
			return cb_setX_F;
		}

		/// <summary>
		/// Java's float argument arrives as x.
		/// </summary>
		static void n_SetX_F (IntPtr jnienv, IntPtr native__this, float x)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual SetX so a subclass override receives the value.
			__this.SetX (x);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='setX' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("setX", "(F)V", "GetSetX_FHandler")]
		public virtual unsafe void SetX (float x)
		{
			// Key for Java setX, "(F)V": one float argument, no result.
			const string __id = "setX.(F)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// SetX(2.5f) stores the float 2.5 in slot 0 and Java setX receives 2.5.
			__args [0] = new global::Java.Interop.JniArgumentValue (x);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cache for the setY callback delegate.
		/// </summary>
		static global::System.Delegate? cb_setY_F;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on SetY.
		/// </summary>
		static global::System.Delegate GetSetY_FHandler ()
		{
			if (cb_setY_F == null)
				cb_setY_F = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetY_F);
			return cb_setY_F;
		}

		/// <summary>
		/// Java's float argument arrives as y.
		/// </summary>
		static void n_SetY_F (IntPtr jnienv, IntPtr native__this, float y)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Virtual call so overrides apply.
			__this.SetY (y);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='setY' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("setY", "(F)V", "GetSetY_FHandler")]
		public virtual unsafe void SetY (float y)
		{
			// Key for Java setY, "(F)V".
			const string __id = "setY.(F)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// Float argument placed in the single slot.
			__args [0] = new global::Java.Interop.JniArgumentValue (y);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cache for the toClientLocationDataJSONObject callback delegate.
		/// </summary>
		static global::System.Delegate? cb_toClientLocationDataJSONObject;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on ToClientLocationDataJSONObject.
		/// </summary>
		static global::System.Delegate GetToClientLocationDataJSONObjectHandler ()
		{
			if (cb_toClientLocationDataJSONObject == null)
				cb_toClientLocationDataJSONObject = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToClientLocationDataJSONObject);
			return cb_toClientLocationDataJSONObject;
		}

		/// <summary>
		/// Returns a JSONObject reference to Java.
		/// </summary>
		static IntPtr n_ToClientLocationDataJSONObject (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Editor.Placemark __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Creates a new local reference to the JSON object's Java instance for the caller.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ToClientLocationDataJSONObject ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.editor']/class[@name='Placemark']/method[@name='toClientLocationDataJSONObject' and count(parameter)=0]"
		[global::Android.Runtime.Register ("toClientLocationDataJSONObject", "()Lorg/json/JSONObject;", "GetToClientLocationDataJSONObjectHandler")]
		public virtual unsafe global::Org.Json.JSONObject? ToClientLocationDataJSONObject ()
		{
			// Key for Java toClientLocationDataJSONObject, which takes no arguments and returns an
			// org.json.JSONObject built on the Java side.
			const string __id = "toClientLocationDataJSONObject.()Lorg/json/JSONObject;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned JSONObject and adopts its local reference; a null result stays
			// null.
			return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The class and method lookup table shared by every member of this class. It is keyed by
		/// the JNI class name and typeof(Placemark), which must match the Register attribute on the
		/// class. Being a static readonly field, it is initialized before any member first reads
		/// it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/arubanetworks/meridian/editor/Placemark", typeof (Placemark));
	}
}
