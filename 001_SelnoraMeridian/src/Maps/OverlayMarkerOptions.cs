/*
 * Wraps a Java options object for overlay markers so that managed code can build one, read and
 * change its fields, and let Java reach overrides in managed subclasses. Each public member sends
 * a JNI call through the shared static _members table. Each overridable Java method also has a
 * cached delegate and a static n_ callback. Java uses these to call back into the matching managed
 * virtual member on the managed peer. Float arrays cross the boundary as copies, and after each
 * call the contents are copied back so both sides see any edits. The nested enum wrapper does the
 * same for the two coordinate-type constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']"
	[global::Android.Runtime.Register ("com/sysanex/meridian/maps/OverlayMarkerOptions", DoNotGenerateAcw=true)]
	public class OverlayMarkerOptions : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Gives other binding code the JNI class handle for the Java class, read from _members, so
		/// it does not need a separate class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the binding runtime this type's member table, so the inherited Java.Lang.Object
		/// plumbing resolves methods against this Java class and not a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime compares this class handle with the runtime class of the Java object. That
		/// tells it whether the instance is exactly this type or a Java subclass, so it can choose
		/// between direct and virtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass. It is used for the same exact-type check on
		/// the managed side.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists, such as one returned
		/// from a Java method. The transfer flag says whether the wrapper takes over the given
		/// reference or leaves it to the caller.
		/// </summary>
		protected OverlayMarkerOptions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/constructor[@name='OverlayMarkerOptions' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.maps.OverlayMarkerOptions']]"
		[Register (".ctor", "(Lcom/sysanex/meridian/maps/OverlayMarkerOptions;)V", "")]
		public unsafe OverlayMarkerOptions (global::Selnora.Meridian.Maps.OverlayMarkerOptions? source) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already exists when the Java object was created first and this managed peer
			// is being attached to it. In that case no second Java object may be made, so
			// construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null source goes to Java as a null reference. Otherwise the JNI handle of the
			// wrapped source object is passed.
			__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
			// Starts the Java constructor that matches this signature. GetType() is passed so a
			// managed subclass gets its own Java class and not the base one.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/sysanex/meridian/maps/OverlayMarkerOptions;)V", GetType (), __args);
			// The new local reference must be attached to this wrapper before FinishCreateInstance
			// runs. TransferLocalRef lets the wrapper take it over, so it is not left to leak.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the constructor body on the object that now belongs to this wrapper. It uses
			// the same argument block that was set up before.
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/sysanex/meridian/maps/OverlayMarkerOptions;)V", this, __args);
			// Keeps the managed source wrapper reachable until the JNI call has returned. Without
			// this, the collector could finalize it while Java still uses its handle.
			GC.KeepAlive (source);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/constructor[@name='OverlayMarkerOptions' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='float'] and parameter[3][@type='float'] and parameter[4][@type='com.sysanex.meridian.maps.OverlayMarkerOptions.OverlayMarkerCoordinateType'] and parameter[5][@type='float[]']]"
		[Register (".ctor", "(IFFLcom/sysanex/meridian/maps/OverlayMarkerOptions$OverlayMarkerCoordinateType;[F)V", "")]
		public unsafe OverlayMarkerOptions (int overlayType, float x, float y, global::Selnora.Meridian.Maps.OverlayMarkerOptions.OverlayMarkerCoordinateType? coordinateType, float[]? points) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The same guard as in the copy constructor: if a Java-created object is already
			// attached, no second Java instance is built.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed floats into a new Java float[] local reference, which is the form
			// the JNI call needs.
			IntPtr native_points = global::Android.Runtime.JNIEnv.NewArray (points);
			try {

				// Five argument slots on the stack, in the order of the Java signature: int,
				// float, float, enum, float[].
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (overlayType);
				__args [1] = new JniArgumentValue (x);
				__args [2] = new JniArgumentValue (y);
				// A null coordinate type is sent as a Java null, and a non-null one as its JNI
				// handle.
				__args [3] = new JniArgumentValue ((coordinateType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) coordinateType).Handle);
				__args [4] = new JniArgumentValue (native_points);
				// The same start, attach, finish order as in the copy constructor, here with the
				// five-argument signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("(IFFLcom/sysanex/meridian/maps/OverlayMarkerOptions$OverlayMarkerCoordinateType;[F)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IFFLcom/sysanex/meridian/maps/OverlayMarkerOptions$OverlayMarkerCoordinateType;[F)V", this, __args);
			} finally {
				// The cleanup and copy-back only run when a managed array was supplied.
				if (points != null) {
					// Java may change the array during construction, so its contents are copied
					// back into the caller's array. For example, if Java sets element 0 of {1f,
					// 2f} to 5f, the managed array holds {5f, 2f} afterward.
					global::Android.Runtime.JNIEnv.CopyArray (native_points, points);
					// Frees the temporary Java array reference once the copy-back is done, so a
					// long run of calls does not use up JNI local references.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_points);
					GC.KeepAlive (coordinateType);
					GC.KeepAlive (points);
				}
			}
		}

		/// <summary>
		/// Holds the delegate for the Java-to-managed getMaxZoomLevel callback. It stays null until
		/// the runtime first asks for the handler.
		/// </summary>
		static Delegate? cb_getMaxZoomLevel;
#pragma warning disable 0169
		/// <summary>
		/// The third argument of the Register attribute on the getter names this method. The
		/// runtime calls it to get the native entry point for getMaxZoomLevel. The first call
		/// creates the delegate and later calls return the same cached instance.
		/// </summary>
		static Delegate GetGetMaxZoomLevelHandler ()
		{
			if (cb_getMaxZoomLevel == null)
				cb_getMaxZoomLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMaxZoomLevel);
			return cb_getMaxZoomLevel;
		}

		/// <summary>
		/// Java calls this when it runs getMaxZoomLevel on an object whose class is a managed
		/// subclass. It finds the managed peer without taking ownership of native__this, then reads
		/// the virtual property so any managed override is used.
		/// </summary>
		static IntPtr n_GetMaxZoomLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local reference to the result, which Java then owns. Returning the
			// wrapper's own handle would let its lifetime be tied to the managed peer.
			return JNIEnv.ToLocalJniHandle (__this.MaxZoomLevel);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='getMaxZoomLevel' and count(parameter)=0]"
		public virtual unsafe global::Selnora.Meridian.Maps.MapInfo.ZoomLevel? MaxZoomLevel {
			// The JNI name and signature, plus the handler factory that connects Java overrides
			// back to this getter.
			[Register ("getMaxZoomLevel", "()Lcom/sysanex/meridian/maps/MapInfo$ZoomLevel;", "GetGetMaxZoomLevelHandler")]
			get {
				// Calls the Java getter through virtual dispatch. The returned local reference is
				// handed over to the wrapper that GetObject returns, so nothing has to free it
				// later.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMaxZoomLevel.()Lcom/sysanex/meridian/maps/MapInfo$ZoomLevel;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getMinZoomLevel callback, built the first time it is needed.
		/// </summary>
		static Delegate? cb_getMinZoomLevel;
#pragma warning disable 0169
		/// <summary>
		/// Factory named in the MinZoomLevel Register attribute. It builds the delegate once and
		/// reuses it afterward.
		/// </summary>
		static Delegate GetGetMinZoomLevelHandler ()
		{
			if (cb_getMinZoomLevel == null)
				cb_getMinZoomLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMinZoomLevel);
			return cb_getMinZoomLevel;
		}

		/// <summary>
		/// Java entry point for getMinZoomLevel. It finds the peer and reads the managed virtual
		/// property, and the result goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetMinZoomLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MinZoomLevel);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='getMinZoomLevel' and count(parameter)=0]"
		public virtual unsafe global::Selnora.Meridian.Maps.MapInfo.ZoomLevel? MinZoomLevel {
			[Register ("getMinZoomLevel", "()Lcom/sysanex/meridian/maps/MapInfo$ZoomLevel;", "GetGetMinZoomLevelHandler")]
			get {
				// Virtual Java call. The result's local reference is taken over by the returned
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.MapInfo.ZoomLevel> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMinZoomLevel.()Lcom/sysanex/meridian/maps/MapInfo$ZoomLevel;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getOverlayColor callback.
		/// </summary>
		static Delegate? cb_getOverlayColor;
#pragma warning disable 0169
		/// <summary>
		/// Handler factory for the OverlayColor getter. It builds the delegate the first time and
		/// reuses it.
		/// </summary>
		static Delegate GetGetOverlayColorHandler ()
		{
			if (cb_getOverlayColor == null)
				cb_getOverlayColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOverlayColor);
			return cb_getOverlayColor;
		}

		/// <summary>
		/// Java-to-managed entry for getOverlayColor. An int needs no reference handling, so the
		/// property value is returned as it is.
		/// </summary>
		static int n_GetOverlayColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OverlayColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setOverlayColor callback. It is separate from the getter's
		/// delegate because the signature differs: it takes an int and returns void.
		/// </summary>
		static Delegate? cb_setOverlayColor_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler factory for the setter, named in the Register attribute on the set accessor.
		/// </summary>
		static Delegate GetSetOverlayColor_IHandler ()
		{
			if (cb_setOverlayColor_I == null)
				cb_setOverlayColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOverlayColor_I);
			return cb_setOverlayColor_I;
		}

		/// <summary>
		/// Java-to-managed entry for setOverlayColor. It writes through the virtual property setter
		/// so a managed override receives the value.
		/// </summary>
		static void n_SetOverlayColor_I (IntPtr jnienv, IntPtr native__this, int newOverlayColor)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OverlayColor = newOverlayColor;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='getOverlayColor' and count(parameter)=0]"
		public virtual unsafe int OverlayColor {
			[Register ("getOverlayColor", "()I", "GetGetOverlayColorHandler")]
			get {
				// Reads the value from the Java object through a virtual call. No value is kept on
				// the managed side.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getOverlayColor.()I", this, null);
			}
			[Register ("setOverlayColor", "(I)V", "GetSetOverlayColor_IHandler")]
			set {
				// One int argument slot for the setter. The value goes straight to Java, and the
				// getter only sees it again by calling Java.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOverlayColor.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getOverlayFillColor callback.
		/// </summary>
		static Delegate? cb_getOverlayFillColor;
#pragma warning disable 0169
		/// <summary>
		/// Builds the fill-color getter delegate once, then reuses it.
		/// </summary>
		static Delegate GetGetOverlayFillColorHandler ()
		{
			if (cb_getOverlayFillColor == null)
				cb_getOverlayFillColor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOverlayFillColor);
			return cb_getOverlayFillColor;
		}

		/// <summary>
		/// Java-to-managed entry for getOverlayFillColor. It returns the value of the virtual
		/// property.
		/// </summary>
		static int n_GetOverlayFillColor (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OverlayFillColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setOverlayFillColor callback.
		/// </summary>
		static Delegate? cb_setOverlayFillColor_I;
#pragma warning disable 0169
		static Delegate GetSetOverlayFillColor_IHandler ()
		{
			if (cb_setOverlayFillColor_I == null)
				cb_setOverlayFillColor_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOverlayFillColor_I);
			return cb_setOverlayFillColor_I;
		}

		/// <summary>
		/// Java-to-managed entry for setOverlayFillColor. It goes through the virtual setter.
		/// </summary>
		static void n_SetOverlayFillColor_I (IntPtr jnienv, IntPtr native__this, int newOverlayFillColor)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OverlayFillColor = newOverlayFillColor;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='getOverlayFillColor' and count(parameter)=0]"
		public virtual unsafe int OverlayFillColor {
			[Register ("getOverlayFillColor", "()I", "GetGetOverlayFillColorHandler")]
			get {
				// Virtual Java call. The fill color lives only on the Java object.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getOverlayFillColor.()I", this, null);
			}
			[Register ("setOverlayFillColor", "(I)V", "GetSetOverlayFillColor_IHandler")]
			set {
				// Passes the new value as a single int argument to setOverlayFillColor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOverlayFillColor.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getOverlayType callback.
		/// </summary>
		static Delegate? cb_getOverlayType;
#pragma warning disable 0169
		static Delegate GetGetOverlayTypeHandler ()
		{
			if (cb_getOverlayType == null)
				cb_getOverlayType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOverlayType);
			return cb_getOverlayType;
		}

		/// <summary>
		/// Java-to-managed entry for getOverlayType. It returns the virtual property.
		/// </summary>
		static int n_GetOverlayType (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OverlayType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setOverlayType callback.
		/// </summary>
		static Delegate? cb_setOverlayType_I;
#pragma warning disable 0169
		static Delegate GetSetOverlayType_IHandler ()
		{
			if (cb_setOverlayType_I == null)
				cb_setOverlayType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOverlayType_I);
			return cb_setOverlayType_I;
		}

		/// <summary>
		/// Java-to-managed entry for setOverlayType. The Java argument, named type, is written
		/// through the virtual setter.
		/// </summary>
		static void n_SetOverlayType_I (IntPtr jnienv, IntPtr native__this, int type)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OverlayType = type;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='getOverlayType' and count(parameter)=0]"
		public virtual unsafe int OverlayType {
			[Register ("getOverlayType", "()I", "GetGetOverlayTypeHandler")]
			get {
				// The overlay type is a plain Java int. It is read straight from the Java object.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getOverlayType.()I", this, null);
			}
			[Register ("setOverlayType", "(I)V", "GetSetOverlayType_IHandler")]
			set {
				// Sends the int to setOverlayType. The value is not checked on the managed side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOverlayType.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getOverlayWidth callback. Its shape returns a float.
		/// </summary>
		static Delegate? cb_getOverlayWidth;
#pragma warning disable 0169
		static Delegate GetGetOverlayWidthHandler ()
		{
			if (cb_getOverlayWidth == null)
				cb_getOverlayWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetOverlayWidth);
			return cb_getOverlayWidth;
		}

		/// <summary>
		/// Java-to-managed entry for getOverlayWidth. It returns the virtual property as a float.
		/// </summary>
		static float n_GetOverlayWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OverlayWidth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setOverlayWidth callback. Its shape takes a float.
		/// </summary>
		static Delegate? cb_setOverlayWidth_F;
#pragma warning disable 0169
		static Delegate GetSetOverlayWidth_FHandler ()
		{
			if (cb_setOverlayWidth_F == null)
				cb_setOverlayWidth_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetOverlayWidth_F);
			return cb_setOverlayWidth_F;
		}

		/// <summary>
		/// Java-to-managed entry for setOverlayWidth. It goes through the virtual setter.
		/// </summary>
		static void n_SetOverlayWidth_F (IntPtr jnienv, IntPtr native__this, float width)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OverlayWidth = width;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='getOverlayWidth' and count(parameter)=0]"
		public virtual unsafe float OverlayWidth {
			[Register ("getOverlayWidth", "()F", "GetGetOverlayWidthHandler")]
			get {
				// Uses the single-precision invoke because the Java return type is F.
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getOverlayWidth.()F", this, null);
			}
			[Register ("setOverlayWidth", "(F)V", "GetSetOverlayWidth_FHandler")]
			set {
				// Passes the width as one float argument.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOverlayWidth.(F)V", this, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getPlacemark callback.
		/// </summary>
		static Delegate? cb_getPlacemark;
#pragma warning disable 0169
		static Delegate GetGetPlacemarkHandler ()
		{
			if (cb_getPlacemark == null)
				cb_getPlacemark = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPlacemark);
			return cb_getPlacemark;
		}

		/// <summary>
		/// Java-to-managed entry for getPlacemark. The managed result goes back to Java as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetPlacemark (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Placemark);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='getPlacemark' and count(parameter)=0]"
		public virtual unsafe global::Selnora.Meridian.Editor.Placemark? Placemark {
			[Register ("getPlacemark", "()Lcom/sysanex/meridian/editor/Placemark;", "GetGetPlacemarkHandler")]
			get {
				// Virtual Java call. The returned reference is taken over by the Placemark
				// wrapper, or null comes back when Java returns null.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPlacemark.()Lcom/sysanex/meridian/editor/Placemark;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='fromCircle' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='float']]"
		[Register ("fromCircle", "(FFF)Lcom/sysanex/meridian/maps/OverlayMarkerOptions;", "")]
		public static unsafe global::Selnora.Meridian.Maps.OverlayMarkerOptions? FromCircle (float x, float y, float radius)
		{
			// Three float slots for x, y and radius, in signature order. This is a static call, so
			// there is no instance argument.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			__args [2] = new JniArgumentValue (radius);
			// Calls the static Java factory on this class.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("fromCircle.(FFF)Lcom/sysanex/meridian/maps/OverlayMarkerOptions;", __args);
			// Wraps the new Java object and takes over its local reference.
			return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='fromPlacemark' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.editor.Placemark']]"
		[Register ("fromPlacemark", "(Lcom/sysanex/meridian/editor/Placemark;)Lcom/sysanex/meridian/maps/OverlayMarkerOptions;", "")]
		public static unsafe global::Selnora.Meridian.Maps.OverlayMarkerOptions? FromPlacemark (global::Selnora.Meridian.Editor.Placemark? placemark)
		{
			// A null placemark goes to Java as a null reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((placemark == null) ? IntPtr.Zero : ((global::Java.Lang.Object) placemark).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod ("fromPlacemark.(Lcom/sysanex/meridian/editor/Placemark;)Lcom/sysanex/meridian/maps/OverlayMarkerOptions;", __args);
			// The try makes sure the placemark wrapper stays alive even if wrapping the result
			// throws.
			try {
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the placemark wrapper reachable until after the Java call has used its
				// handle.
				GC.KeepAlive (placemark);
			}
		}

		/// <summary>
		/// Cached delegate for the getPoints callback.
		/// </summary>
		static Delegate? cb_getPoints;
#pragma warning disable 0169
		static Delegate GetGetPointsHandler ()
		{
			if (cb_getPoints == null)
				cb_getPoints = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPoints);
			return cb_getPoints;
		}

		/// <summary>
		/// Java-to-managed entry for getPoints. The managed array that the virtual GetPoints
		/// returns is copied into a new Java float[] for the caller.
		/// </summary>
		static IntPtr n_GetPoints (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetPoints ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='getPoints' and count(parameter)=0]"
		[Register ("getPoints", "()[F", "GetGetPointsHandler")]
		public virtual unsafe float[] GetPoints ()
		{
			// Copies the returned Java float[] into a new managed array and releases the Java
			// reference. Changing the managed array does not change the Java object's points.
			return (float[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPoints.()[F", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
		}

		/// <summary>
		/// Cached delegate for the getX callback.
		/// </summary>
		static Delegate? cb_getX;
#pragma warning disable 0169
		static Delegate GetGetXHandler ()
		{
			if (cb_getX == null)
				cb_getX = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetX);
			return cb_getX;
		}

		/// <summary>
		/// Java-to-managed entry for getX. It calls the virtual GetX so an override is used.
		/// </summary>
		static float n_GetX (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetX ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='getX' and count(parameter)=0]"
		[Register ("getX", "()F", "GetGetXHandler")]
		public virtual unsafe float GetX ()
		{
			// Reads x from the Java object with a float-returning virtual call.
			return _members.InstanceMethods.InvokeVirtualSingleMethod ("getX.()F", this, null);
		}

		/// <summary>
		/// Cached delegate for the getY callback.
		/// </summary>
		static Delegate? cb_getY;
#pragma warning disable 0169
		static Delegate GetGetYHandler ()
		{
			if (cb_getY == null)
				cb_getY = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetY);
			return cb_getY;
		}

		/// <summary>
		/// Java-to-managed entry for getY. It calls the virtual GetY.
		/// </summary>
		static float n_GetY (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetY ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='getY' and count(parameter)=0]"
		[Register ("getY", "()F", "GetGetYHandler")]
		public virtual unsafe float GetY ()
		{
			// Reads y from the Java object with a float-returning virtual call.
			return _members.InstanceMethods.InvokeVirtualSingleMethod ("getY.()F", this, null);
		}

		/// <summary>
		/// Cached delegate for the setPoints callback. Its shape takes two references, the array
		/// and the enum, and returns void.
		/// </summary>
		static Delegate? cb_setPoints_arrayFLcom_sysanex_meridian_maps_OverlayMarkerOptions_OverlayMarkerCoordinateType_;
#pragma warning disable 0169
		/// <summary>
		/// Handler factory named in the SetPoints Register attribute. It creates the delegate once.
		/// </summary>
		static Delegate GetSetPoints_arrayFLcom_sysanex_meridian_maps_OverlayMarkerOptions_OverlayMarkerCoordinateType_Handler ()
		{
			if (cb_setPoints_arrayFLcom_sysanex_meridian_maps_OverlayMarkerOptions_OverlayMarkerCoordinateType_ == null)
				cb_setPoints_arrayFLcom_sysanex_meridian_maps_OverlayMarkerOptions_OverlayMarkerCoordinateType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetPoints_arrayFLcom_sysanex_meridian_maps_OverlayMarkerOptions_OverlayMarkerCoordinateType_);
			return cb_setPoints_arrayFLcom_sysanex_meridian_maps_OverlayMarkerOptions_OverlayMarkerCoordinateType_;
		}

		/// <summary>
		/// Java-to-managed entry for setPoints when a managed subclass overrides SetPoints.
		/// </summary>
		static void n_SetPoints_arrayFLcom_sysanex_meridian_maps_OverlayMarkerOptions_OverlayMarkerCoordinateType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_points, IntPtr native_type)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed array. DoNotTransfer leaves the caller's
			// reference alone.
			float[]? points = (float[]?) JNIEnv.GetArray (native_points, JniHandleOwnership.DoNotTransfer, typeof (float));
			// Wraps the enum argument without taking over its reference.
			global::Selnora.Meridian.Maps.OverlayMarkerOptions.OverlayMarkerCoordinateType type = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions.OverlayMarkerCoordinateType> (native_type, JniHandleOwnership.DoNotTransfer)!;
			// Runs the managed SetPoints, which may be an override.
			__this.SetPoints (points!, type);
			// Writes any changes the managed side made back into the caller's Java array. If there
			// was no array there is nothing to copy.
			if (points != null)
				JNIEnv.CopyArray (points, native_points);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='setPoints' and count(parameter)=2 and parameter[1][@type='float[]'] and parameter[2][@type='com.sysanex.meridian.maps.OverlayMarkerOptions.OverlayMarkerCoordinateType']]"
		[Register ("setPoints", "([FLcom/sysanex/meridian/maps/OverlayMarkerOptions$OverlayMarkerCoordinateType;)V", "GetSetPoints_arrayFLcom_sysanex_meridian_maps_OverlayMarkerOptions_OverlayMarkerCoordinateType_Handler")]
		public virtual unsafe void SetPoints (float[] points, global::Selnora.Meridian.Maps.OverlayMarkerOptions.OverlayMarkerCoordinateType? type)
		{
			// Makes a Java float[] copy of the managed points to pass as the first argument.
			IntPtr native_points = JNIEnv.NewArray (points);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_points);
				// A null coordinate type goes to Java as a null reference.
				__args [1] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				// Calls setPoints with virtual dispatch, so a Java or managed override runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPoints.([FLcom/sysanex/meridian/maps/OverlayMarkerOptions$OverlayMarkerCoordinateType;)V", this, __args);
			} finally {
				// Copy-back and cleanup only happen when an array was passed in.
				if (points != null) {
					// Copies the Java array back into the caller's array, so any change Java made
					// while the call ran shows up in managed code.
					JNIEnv.CopyArray (native_points, points);
					// Frees the temporary Java array reference.
					JNIEnv.DeleteLocalRef (native_points);
					GC.KeepAlive (points);
					GC.KeepAlive (type);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the setX callback.
		/// </summary>
		static Delegate? cb_setX_F;
#pragma warning disable 0169
		static Delegate GetSetX_FHandler ()
		{
			if (cb_setX_F == null)
				cb_setX_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetX_F);
			return cb_setX_F;
		}

		/// <summary>
		/// Java-to-managed entry for setX. It calls the virtual SetX.
		/// </summary>
		static void n_SetX_F (IntPtr jnienv, IntPtr native__this, float newX)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetX (newX);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='setX' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setX", "(F)V", "GetSetX_FHandler")]
		public virtual unsafe void SetX (float newX)
		{
			// One float slot holding the new x value.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (newX);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setX.(F)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the setY callback.
		/// </summary>
		static Delegate? cb_setY_F;
#pragma warning disable 0169
		static Delegate GetSetY_FHandler ()
		{
			if (cb_setY_F == null)
				cb_setY_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetY_F);
			return cb_setY_F;
		}

		/// <summary>
		/// Java-to-managed entry for setY. It calls the virtual SetY.
		/// </summary>
		static void n_SetY_F (IntPtr jnienv, IntPtr native__this, float newY)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetY (newY);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='setY' and count(parameter)=1 and parameter[1][@type='float']]"
		[Register ("setY", "(F)V", "GetSetY_FHandler")]
		public virtual unsafe void SetY (float newY)
		{
			// One float slot holding the new y value.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (newY);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setY.(F)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for the updateFromPlacemark callback.
		/// </summary>
		static Delegate? cb_updateFromPlacemark_Lcom_sysanex_meridian_editor_Placemark_;
#pragma warning disable 0169
		static Delegate GetUpdateFromPlacemark_Lcom_sysanex_meridian_editor_Placemark_Handler ()
		{
			if (cb_updateFromPlacemark_Lcom_sysanex_meridian_editor_Placemark_ == null)
				cb_updateFromPlacemark_Lcom_sysanex_meridian_editor_Placemark_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateFromPlacemark_Lcom_sysanex_meridian_editor_Placemark_);
			return cb_updateFromPlacemark_Lcom_sysanex_meridian_editor_Placemark_;
		}

		/// <summary>
		/// Java-to-managed entry for updateFromPlacemark. It wraps the placemark argument, which
		/// may be null, without taking its reference, and calls the virtual method.
		/// </summary>
		static void n_UpdateFromPlacemark_Lcom_sysanex_meridian_editor_Placemark_ (IntPtr jnienv, IntPtr native__this, IntPtr native_placemark)
		{
			global::Selnora.Meridian.Maps.OverlayMarkerOptions __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Selnora.Meridian.Editor.Placemark? placemark = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.Placemark> (native_placemark, JniHandleOwnership.DoNotTransfer);
			__this.UpdateFromPlacemark (placemark);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/method[@name='updateFromPlacemark' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.editor.Placemark']]"
		[Register ("updateFromPlacemark", "(Lcom/sysanex/meridian/editor/Placemark;)V", "GetUpdateFromPlacemark_Lcom_sysanex_meridian_editor_Placemark_Handler")]
		public virtual unsafe void UpdateFromPlacemark (global::Selnora.Meridian.Editor.Placemark? placemark)
		{
			// A null placemark goes to Java as a null reference. Otherwise its handle is passed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((placemark == null) ? IntPtr.Zero : ((global::Java.Lang.Object) placemark).Handle);
			// Virtual Java call. It returns nothing, so any result shows up only as changes to
			// this object's fields.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("updateFromPlacemark.(Lcom/sysanex/meridian/editor/Placemark;)V", this, __args);
			// Keeps the placemark wrapper alive until the Java call is done with its handle.
			GC.KeepAlive (placemark);
		}

		/// <summary>
		/// The member table that every outer-class JNI call uses. It ties the Java class name to
		/// this managed type and caches method and field IDs. Inside the nested enum class, a
		/// separate _members hides this one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/OverlayMarkerOptions", typeof (OverlayMarkerOptions));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/class[@name='OverlayMarkerCoordinateType']"
		[global::Android.Runtime.Register ("com/sysanex/meridian/maps/OverlayMarkerOptions$OverlayMarkerCoordinateType", DoNotGenerateAcw=true)]
		public sealed class OverlayMarkerCoordinateType : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/class[@name='OverlayMarkerCoordinateType']/field[@name='ABSOLUTE']"
			[Register ("ABSOLUTE")]
			public static global::Selnora.Meridian.Maps.OverlayMarkerOptions.OverlayMarkerCoordinateType? Absolute {
				// Each read fetches the static Java field again and wraps the reference it
				// returns, taking over its local reference.
				get {
					const string __id = "ABSOLUTE.Lcom/sysanex/meridian/maps/OverlayMarkerOptions$OverlayMarkerCoordinateType;";
			var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions.OverlayMarkerCoordinateType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/class[@name='OverlayMarkerCoordinateType']/field[@name='RELATIVE']"
			[Register ("RELATIVE")]
			public static global::Selnora.Meridian.Maps.OverlayMarkerOptions.OverlayMarkerCoordinateType? Relative {
				// Same as Absolute: it reads the RELATIVE constant from Java on each access.
				get {
					const string __id = "RELATIVE.Lcom/sysanex/meridian/maps/OverlayMarkerOptions$OverlayMarkerCoordinateType;";
			var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions.OverlayMarkerCoordinateType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Marked new because it hides a class_ref inherited from the base wrapper. It returns
			/// the enum's own class handle from the nested _members.
			/// </summary>
			internal new  static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the enum's member table, not the outer class's, so lookups resolve against
			/// the nested Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class handle used for the exact-type check, as in the outer class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only binding code can wrap existing Java enum objects. Managed code
			/// cannot build new constants.
			/// </summary>
			internal OverlayMarkerCoordinateType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/class[@name='OverlayMarkerCoordinateType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/sysanex/meridian/maps/OverlayMarkerOptions$OverlayMarkerCoordinateType;", "")]
			public static unsafe global::Selnora.Meridian.Maps.OverlayMarkerOptions.OverlayMarkerCoordinateType? ValueOf (string? name)
			{
				// Makes a Java string local reference from the managed name to pass to valueOf.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/sysanex/meridian/maps/OverlayMarkerOptions$OverlayMarkerCoordinateType;", __args);
					// Wraps the matching constant that Java returns, taking over its local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.OverlayMarkerOptions.OverlayMarkerCoordinateType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
						// Frees the temporary Java string whether valueOf returned normally or
						// threw.
						JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.maps']/class[@name='OverlayMarkerOptions']/class[@name='OverlayMarkerCoordinateType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/sysanex/meridian/maps/OverlayMarkerOptions$OverlayMarkerCoordinateType;", "")]
			public static unsafe global::Selnora.Meridian.Maps.OverlayMarkerOptions.OverlayMarkerCoordinateType?[]? Values ()
			{
				// Calls the static values() method of the Java enum, which takes no arguments.
				const string __id = "values.()[Lcom/sysanex/meridian/maps/OverlayMarkerOptions$OverlayMarkerCoordinateType;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Copies the returned Java array of constants into a managed array of wrappers and
				// releases the Java array reference.
				return (global::Selnora.Meridian.Maps.OverlayMarkerOptions.OverlayMarkerCoordinateType[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Selnora.Meridian.Maps.OverlayMarkerOptions.OverlayMarkerCoordinateType));
			}

			/// <summary>
			/// The nested class's own member table, bound to the enum's Java class name. It hides
			/// the outer _members inside this class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/maps/OverlayMarkerOptions$OverlayMarkerCoordinateType", typeof (OverlayMarkerCoordinateType));
		}
	}
}
