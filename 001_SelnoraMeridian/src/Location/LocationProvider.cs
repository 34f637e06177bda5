/*
 * Binds a Java location-provider class to C# over JNI so managed code can call it and managed
 * subclasses can override it. Calls from C# go through the static _members table, which resolves
 * field and method IDs from the "name.signature" __id strings. Calls from Java into overridable
 * members go the other way: a Get*Handler builds and caches a delegate to an n_* method, which
 * finds the managed peer for the JNI handle and calls the virtual member. The nested listener
 * interface has an invoker class for Java objects that implement it, and ProviderType wraps a Java
 * enum. The constructor must create the Java object, set the handle, then finish construction, in
 * that order.
 */
using System;
using Android.Runtime;
using Java.Interop;

// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='LocationProvider']"
namespace Selnora.Meridian.Location {
	/// <summary>
	/// DoNotGenerateAcw=true marks this as a binding for a Java class that already exists under the
	/// registered name, so no separate Java wrapper class is produced for this type itself.
	/// </summary>
	[Register ("com/sysanex/meridian/location/LocationProvider", DoNotGenerateAcw=true)]
	public abstract class LocationProvider : Java.Lang.Object {

		/// <summary>
		/// Reads and writes the Java instance field directly through JNI rather than through any
		/// Java getter or setter. A Java null in the field comes back as a C# null.
		/// </summary>
		[Register ("clientLocationData")]
		protected global::Selnora.Meridian.Location.ClientLocationData? ClientLocationData {
			get {
				const string __id = "clientLocationData.Lcom/sysanex/meridian/location/ClientLocationData;";
				// GetObjectValue returns a new local reference. Passing TransferLocalRef below
				// hands that reference to GetObject, which then owns and releases it, so nothing
				// leaks per read.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.ClientLocationData> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "clientLocationData.Lcom/sysanex/meridian/location/ClientLocationData;";
				// A null value gives IntPtr.Zero, which stores Java null in the field. The local
				// reference made here is only for the duration of the call; the Java field holds
				// its own reference after SetValue.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Runs even when SetValue throws, so the temporary local reference is always
					// released.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same field access pattern as ClientLocationData, but the field's type is the nested Java
		/// listener interface. When the Java object has no managed peer, the wrapper returned is
		/// built from the invoker class named on ILocationProviderListener.
		/// </summary>
		[Register ("listener")]
		protected LocationProvider.ILocationProviderListener? Listener {
			get {
				const string __id = "listener.Lcom/sysanex/meridian/location/LocationProvider$LocationProviderListener;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider.ILocationProviderListener> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "listener.Lcom/sysanex/meridian/location/LocationProvider$LocationProviderListener;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Abstract, so every managed subclass must supply it. The Register on the getter ties Java
		/// calls to getType to GetGetTypeHandler, which routes them to the override through
		/// n_GetType. There is no Java fallback here.
		/// </summary>
		public abstract LocationProvider.ProviderType Type {
			[Register ("getType", "()Lcom/sysanex/meridian/location/LocationProvider$ProviderType;", "GetGetTypeHandler")]
			get;
		}

		/// <summary>
		/// Handle of the Java class looked up by _members. It is used as ThresholdClass and is
		/// shared by all instances.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime the Java class and C# type this
		/// binding matches. That comparison is how InvokeVirtual* calls tell a plain binding
		/// instance from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LocationProvider); }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object. The transfer value tells the base
		/// class whether to take over the given reference or copy it.
		/// </summary>
		protected LocationProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the getLocation connector. It is created on the first handler
		/// request and reused after that.
		/// </summary>
		static Delegate? cb_getLocation;
#pragma warning disable 0169
		/// <summary>
		/// Found by name from the Register attribute on Location, not by direct calls, which is why
		/// the unused-member warning is suppressed around it.
		/// </summary>
		static Delegate GetGetLocationHandler ()
		{
			if (cb_getLocation == null)
				cb_getLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLocation);
			return cb_getLocation;
		}

		/// <summary>
		/// Java-to-managed entry. The handle belongs to the JNI caller, so DoNotTransfer leaves it
		/// alone. The managed Location result is turned into a fresh local handle that Java takes
		/// as the return value.
		/// </summary>
		static IntPtr n_GetLocation (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Location);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getLocation. For a managed subclass that overrides this getter and calls
		/// base, InvokeVirtual* calls the Java class's own implementation rather than going back
		/// into the override, which would loop forever.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Location.MeridianLocation Location
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='LocationProvider']/method[@name='getLocation' and count(parameter)=0]"
			[Register ("getLocation", "()Lcom/sysanex/meridian/location/MeridianLocation;", "GetGetLocationHandler")]
			get {
				const string __id = "getLocation.()Lcom/sysanex/meridian/location/MeridianLocation;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The ! only silences the nullability check. If Java returns null, GetObject
				// yields null despite the non-nullable return type.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Cached delegate for the getPriority connector, built on first request by
		/// GetGetPriorityHandler.
		/// </summary>
		static Delegate? cb_getPriority;
#pragma warning disable 0169
		static Delegate GetGetPriorityHandler ()
		{
			if (cb_getPriority == null)
				cb_getPriority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetPriority);
			return cb_getPriority;
		}

		/// <summary>
		/// Returns the managed Priority value directly, since a Java float maps to a C# float with
		/// no handle conversion.
		/// </summary>
		static float n_GetPriority (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Priority;
		}
#pragma warning restore 0169

		/// <summary>
		/// The "()F" signature means no arguments and a Java float result, so
		/// InvokeVirtualSingleMethod is the matching call.
		/// </summary>
		protected virtual unsafe float Priority
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='LocationProvider']/method[@name='getPriority' and count(parameter)=0]"
			[Register ("getPriority", "()F", "GetGetPriorityHandler")]
			get {
				const string __id = "getPriority.()F";
				return _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the getType connector. It connects Java getType calls to the
		/// abstract Type property.
		/// </summary>
		static Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Converts the ProviderType peer returned by the override into a local handle for Java. A
		/// null result becomes IntPtr.Zero.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Type);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for bluetoothStateChanged. Its _JniMarshal_PPI_V shape means JNIEnv,
		/// this, one int, and a void return.
		/// </summary>
		static Delegate? cb_bluetoothStateChanged_I;
#pragma warning disable 0169
		static Delegate GetBluetoothStateChanged_IHandler ()
		{
			if (cb_bluetoothStateChanged_I == null)
				cb_bluetoothStateChanged_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_BluetoothStateChanged_I);
			return cb_bluetoothStateChanged_I;
		}

		/// <summary>
		/// Passes the int state from Java through unchanged to the virtual BluetoothStateChanged.
		/// </summary>
		static void n_BluetoothStateChanged_I (IntPtr jnienv, IntPtr native__this, int state)
		{
			Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.BluetoothStateChanged (state);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='LocationProvider']/method[@name='bluetoothStateChanged' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("bluetoothStateChanged", "(I)V", "GetBluetoothStateChanged_IHandler")]
		protected virtual unsafe void BluetoothStateChanged (int state)
		{
			const string __id = "bluetoothStateChanged.(I)V";
			// A stack buffer with one slot per Java parameter, so the call makes no heap
			// allocation. Its size must match the "(I)V" signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (state);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the shutdown connector.
		/// </summary>
		static Delegate? cb_shutdown;
#pragma warning disable 0169
		static Delegate GetShutdownHandler ()
		{
			if (cb_shutdown == null)
				cb_shutdown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Shutdown);
			return cb_shutdown;
		}

		/// <summary>
		/// Forwards a Java shutdown call to the virtual Shutdown on the managed peer.
		/// </summary>
		static void n_Shutdown (IntPtr jnienv, IntPtr native__this)
		{
			Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Shutdown ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='LocationProvider']/method[@name='shutdown' and count(parameter)=0]"
		[Register ("shutdown", "()V", "GetShutdownHandler")]
		protected virtual unsafe void Shutdown ()
		{
			// "()V" means no arguments and a void result, so null is passed in place of an
			// argument buffer.
			const string __id = "shutdown.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for updateWithLocation. Its _JniMarshal_PPL_V shape means JNIEnv, this,
		/// one object reference, and a void return.
		/// </summary>
		static Delegate? cb_updateWithLocation_Lcom_sysanex_meridian_location_MeridianLocation_;
#pragma warning disable 0169
		static Delegate GetUpdateWithLocation_Lcom_sysanex_meridian_location_MeridianLocation_Handler ()
		{
			if (cb_updateWithLocation_Lcom_sysanex_meridian_location_MeridianLocation_ == null)
				cb_updateWithLocation_Lcom_sysanex_meridian_location_MeridianLocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateWithLocation_Lcom_sysanex_meridian_location_MeridianLocation_);
			return cb_updateWithLocation_Lcom_sysanex_meridian_location_MeridianLocation_;
		}

		/// <summary>
		/// Both handles are borrowed from the JNI caller, hence DoNotTransfer. A null location from
		/// Java reaches UpdateWithLocation as null even with the ! assertion.
		/// </summary>
		static void n_UpdateWithLocation_Lcom_sysanex_meridian_location_MeridianLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var location = global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.MeridianLocation> (native_location, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdateWithLocation (location);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='LocationProvider']/method[@name='updateWithLocation' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.location.MeridianLocation']]"
		[Register ("updateWithLocation", "(Lcom/sysanex/meridian/location/MeridianLocation;)V", "GetUpdateWithLocation_Lcom_sysanex_meridian_location_MeridianLocation_Handler")]
		protected virtual unsafe void UpdateWithLocation (global::Selnora.Meridian.Location.MeridianLocation? location)
		{
			const string __id = "updateWithLocation.(Lcom/sysanex/meridian/location/MeridianLocation;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null location is sent as IntPtr.Zero, which Java sees as null. Otherwise the
				// wrapper's existing handle is passed without making a new reference.
				__args [0] = new JniArgumentValue ((location == null) ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the JNI call has returned. Otherwise
				// its finalizer could release the Java reference while the raw handle is still in
				// use.
				GC.KeepAlive (location);
			}
		}

		/// <summary>
		/// Cached delegate for wifiStateChanged. It has the same int-argument shape as the
		/// Bluetooth connector.
		/// </summary>
		static Delegate? cb_wifiStateChanged_I;
#pragma warning disable 0169
		static Delegate GetWifiStateChanged_IHandler ()
		{
			if (cb_wifiStateChanged_I == null)
				cb_wifiStateChanged_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_WifiStateChanged_I);
			return cb_wifiStateChanged_I;
		}

		/// <summary>
		/// Passes the int state from Java through unchanged to the virtual WifiStateChanged.
		/// </summary>
		static void n_WifiStateChanged_I (IntPtr jnienv, IntPtr native__this, int state)
		{
			Java.Lang.Object.GetObject<Selnora.Meridian.Location.LocationProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.WifiStateChanged (state);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='LocationProvider']/method[@name='wifiStateChanged' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("wifiStateChanged", "(I)V", "GetWifiStateChanged_IHandler")]
		protected virtual unsafe void WifiStateChanged (int state)
		{
			const string __id = "wifiStateChanged.(I)V";
			// One argument slot, matching the "(I)V" signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (state);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
		
		/// <summary>
		/// Per-class cache of the Java class lookup and of field and method IDs keyed by the __id
		/// strings. It is static, so all instances share one lookup. The class name must match the
		/// Java class exactly, or the first lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/location/LocationProvider", typeof (LocationProvider));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Wraps a Java object that implements the listener interface but has no managed peer. Each
		/// interface method is called on that Java object through raw JNI calls, using method IDs
		/// resolved against the object's own class.
		/// </summary>
		[global::Android.Runtime.Register ("com/sysanex/meridian/location/LocationProvider$LocationProviderListener", DoNotGenerateAcw=true)]
		internal class ILocationProviderListenerInvoker : global::Java.Lang.Object, global::Selnora.Meridian.Location.LocationProvider.ILocationProviderListener {

			/// <summary>
			/// Handle of the Java interface type itself. It is used only by Validate to check that
			/// a handle implements the interface.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the instance field class_ref, which hides the outer
			/// LocationProvider.class_ref inside this nested class. The value is therefore the
			/// wrapped object's concrete Java class, not the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the concrete Java class of the wrapped object. It is set in the
			/// constructor, released in Dispose, and is IntPtr.Zero after disposal.
			/// </summary>
			IntPtr class_ref;

			public static global::Selnora.Meridian.Location.LocationProvider.ILocationProviderListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider.ILocationProviderListener> (handle, transfer);
			}

			/// <summary>
			/// Runs in the base constructor call, before the handle is stored. A Java object that
			/// does not implement the interface fails here with an InvalidCastException naming its
			/// real class, instead of failing later on a method call.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.sysanex.meridian.location.LocationProvider.LocationProviderListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The check and the reset below mean a second Dispose does not delete the global
				// reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ILocationProviderListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass gives a local reference that is only valid in the current JNI
				// frame. It is promoted to a global reference so the method-ID lookups in later
				// calls can use it, then the local reference is dropped.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Cached delegate for onLocationError. The static connectors in the invoker serve
			/// managed classes that implement the interface and are called from Java.
			/// </summary>
			static Delegate? cb_onLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_;
#pragma warning disable 0169
			static Delegate GetOnLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_Handler ()
			{
				if (cb_onLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_ == null)
					cb_onLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_);
				return cb_onLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_;
			}

			/// <summary>
			/// Resolves the receiver as the interface, not as the invoker, so any managed
			/// implementer gets the call. The provider and throwable handles are borrowed from
			/// Java, hence DoNotTransfer.
			/// </summary>
			static void n_OnLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider, IntPtr native_t)
			{
				global::Selnora.Meridian.Location.LocationProvider.ILocationProviderListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider.ILocationProviderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Selnora.Meridian.Location.LocationProvider provider = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Throwable t = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_t, JniHandleOwnership.DoNotTransfer)!;
				__this.OnLocationError (provider, t);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cached per invoker instance on the first call. It belongs to that
			/// instance's concrete class_ref, so it is not shared between wrappers of different
			/// classes.
			/// </summary>
			IntPtr id_onLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_;
			public unsafe void OnLocationError (global::Selnora.Meridian.Location.LocationProvider? provider, global::Java.Lang.Throwable? t)
			{
				if (id_onLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_onLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onLocationError", "(Lcom/sysanex/meridian/location/LocationProvider;Ljava/lang/Throwable;)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (provider);
				__args [1] = new JValue (t);
				// A virtual JNI call on the wrapped Java object, with the provider and throwable
				// passed as its two reference arguments.
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_, __args);
			}

			/// <summary>
			/// Cached delegate for onLocationUpdate, with the same two-reference shape as
			/// onLocationError.
			/// </summary>
			static Delegate? cb_onLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_;
#pragma warning disable 0169
			static Delegate GetOnLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_Handler ()
			{
				if (cb_onLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_ == null)
					cb_onLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_);
				return cb_onLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_;
			}

			/// <summary>
			/// Borrows the provider and location handles from Java and passes their managed peers
			/// to the implementer's OnLocationUpdate.
			/// </summary>
			static void n_OnLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider, IntPtr native_location)
			{
				global::Selnora.Meridian.Location.LocationProvider.ILocationProviderListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider.ILocationProviderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Selnora.Meridian.Location.LocationProvider provider = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
				global::Selnora.Meridian.Location.MeridianLocation location = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (native_location, JniHandleOwnership.DoNotTransfer)!;
				__this.OnLocationUpdate (provider, location);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for onLocationUpdate. It is looked up lazily, like the
			/// onLocationError ID.
			/// </summary>
			IntPtr id_onLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_;
			public unsafe void OnLocationUpdate (global::Selnora.Meridian.Location.LocationProvider? provider, global::Selnora.Meridian.Location.MeridianLocation? location)
			{
				if (id_onLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_ == IntPtr.Zero)
					id_onLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_ = JNIEnv.GetMethodID (class_ref, "onLocationUpdate", "(Lcom/sysanex/meridian/location/LocationProvider;Lcom/sysanex/meridian/location/MeridianLocation;)V");
				// Two slots in the same order as the Java signature: the provider first, then the
				// location.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (provider);
				__args [1] = new JValue (location);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_, __args);
			}

			/// <summary>
			/// Cached delegate for onNeedBluetoothEnabled, which takes only the provider.
			/// </summary>
			static Delegate? cb_onNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_;
#pragma warning disable 0169
			static Delegate GetOnNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_Handler ()
			{
				if (cb_onNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_ == null)
					cb_onNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_);
				return cb_onNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_;
			}

			/// <summary>
			/// Borrows the provider handle and forwards it to the managed implementer.
			/// </summary>
			static void n_OnNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
			{
				global::Selnora.Meridian.Location.LocationProvider.ILocationProviderListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider.ILocationProviderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Selnora.Meridian.Location.LocationProvider provider = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
				__this.OnNeedBluetoothEnabled (provider);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for onNeedBluetoothEnabled, set on the first call.
			/// </summary>
			IntPtr id_onNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_;
			public unsafe void OnNeedBluetoothEnabled (global::Selnora.Meridian.Location.LocationProvider? provider)
			{
				if (id_onNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_ == IntPtr.Zero)
					id_onNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_ = JNIEnv.GetMethodID (class_ref, "onNeedBluetoothEnabled", "(Lcom/sysanex/meridian/location/LocationProvider;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (provider);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_, __args);
			}

			/// <summary>
			/// Cached delegate for onNeedWifiEnabled, which takes only the provider.
			/// </summary>
			static Delegate? cb_onNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_;
#pragma warning disable 0169
			static Delegate GetOnNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_Handler ()
			{
				if (cb_onNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_ == null)
					cb_onNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_);
				return cb_onNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_;
			}

			/// <summary>
			/// Borrows the provider handle and forwards it to the managed implementer.
			/// </summary>
			static void n_OnNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
			{
				global::Selnora.Meridian.Location.LocationProvider.ILocationProviderListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider.ILocationProviderListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Selnora.Meridian.Location.LocationProvider provider = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
				__this.OnNeedWifiEnabled (provider);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached method ID for onNeedWifiEnabled, set on the first call.
			/// </summary>
			IntPtr id_onNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_;
			public unsafe void OnNeedWifiEnabled (global::Selnora.Meridian.Location.LocationProvider? provider)
			{
				if (id_onNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_ == IntPtr.Zero)
					id_onNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_ = JNIEnv.GetMethodID (class_ref, "onNeedWifiEnabled", "(Lcom/sysanex/meridian/location/LocationProvider;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (provider);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_, __args);
			}

			/// <summary>
			/// Registered under the Java interface name and the invoker type. ThresholdType
			/// therefore reports ILocationProviderListenerInvoker through ManagedPeerType.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/location/LocationProvider$LocationProviderListener", typeof (ILocationProviderListenerInvoker));
		}

		/// <summary>
		/// Wraps a Java enum. Its constants are not copied into C#; each constant property reads
		/// the matching static Java field through JNI whenever it is accessed.
		/// </summary>
		[global::Android.Runtime.Register ("com/sysanex/meridian/location/LocationProvider$ProviderType", DoNotGenerateAcw=true)]
		public sealed class ProviderType : global::Java.Lang.Enum {

			// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='LocationProvider.ProviderType']/field[@name='BEACON_PROVIDER']"
			[Register ("BEACON_PROVIDER")]
			public static global::Selnora.Meridian.Location.LocationProvider.ProviderType? BeaconProvider {
				get {
					const string __id = "BEACON_PROVIDER.Lcom/sysanex/meridian/location/LocationProvider$ProviderType;";
					// Static field read with no instance. TransferLocalRef hands the returned
					// local reference to GetObject.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider.ProviderType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='LocationProvider.ProviderType']/field[@name='SIMULATED_PROVIDER']"
			[Register ("SIMULATED_PROVIDER")]
			public static global::Selnora.Meridian.Location.LocationProvider.ProviderType? SimulatedProvider {
				get {
					const string __id = "SIMULATED_PROVIDER.Lcom/sysanex/meridian/location/LocationProvider$ProviderType;";
					// Same static field read as BeaconProvider, for the SIMULATED_PROVIDER field.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider.ProviderType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='LocationProvider.ProviderType']/field[@name='SYSTEM_PROVIDER']"
			[Register ("SYSTEM_PROVIDER")]
			public static global::Selnora.Meridian.Location.LocationProvider.ProviderType? SystemProvider {
				get {
					const string __id = "SYSTEM_PROVIDER.Lcom/sysanex/meridian/location/LocationProvider$ProviderType;";
					// Same static field read as BeaconProvider, for the SYSTEM_PROVIDER field.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider.ProviderType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Internal, so outside code gets values only from the static properties, ValueOf or
			/// Values. The runtime uses it to wrap enum handles.
			/// </summary>
			internal ProviderType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ProviderType); }
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='LocationProvider.ProviderType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lcom/sysanex/meridian/location/LocationProvider$ProviderType;", "")]
			public static unsafe global::Selnora.Meridian.Location.LocationProvider.ProviderType ValueOf (string? value)
			{
				const string __id = "valueOf.(Ljava/lang/String;)Lcom/sysanex/meridian/location/LocationProvider$ProviderType;";
				// Makes a local Java string for the name. A null name is passed to Java as null.
				// An unknown or null name makes Java's enum valueOf throw, and that exception
				// reaches the caller.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider.ProviderType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Frees the temporary string reference whether or not valueOf threw.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='LocationProvider.ProviderType']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lcom/sysanex/meridian/location/LocationProvider$ProviderType;", "")]
			public static unsafe global::Selnora.Meridian.Location.LocationProvider.ProviderType[]? Values ()
			{
				const string __id = "values.()[Lcom/sysanex/meridian/location/LocationProvider$ProviderType;";
				// Calls Java's static values with no arguments, which returns a new Java array of
				// the enum's constants.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray builds a managed ProviderType array from the Java array and, through
				// TransferLocalRef, releases the local reference to the array.
				return (global::Selnora.Meridian.Location.LocationProvider.ProviderType[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Selnora.Meridian.Location.LocationProvider.ProviderType));
			}

			/// <summary>
			/// Registered under the nested enum's Java name, which uses $ for the nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/location/LocationProvider$ProviderType", typeof (ProviderType));
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='LocationProvider']/constructor[@name='LocationProvider' and count(parameter)=2 and parameter[1][@type='com.sysanex.meridian.location.ClientLocationData'] and parameter[2][@type='com.sysanex.meridian.location.LocationProvider.LocationProviderListener']]"
		[Register (".ctor", "(Lcom/sysanex/meridian/location/ClientLocationData;Lcom/sysanex/meridian/location/LocationProvider$LocationProviderListener;)V", "")]
		public unsafe LocationProvider (global::Selnora.Meridian.Location.ClientLocationData? clientLocationData, global::Selnora.Meridian.Location.LocationProvider.ILocationProviderListener? listener) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the handle is already set, the Java object exists, for example when Java created
			// it first and the managed peer is being attached. Returning here avoids creating a
			// second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null arguments are sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((clientLocationData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clientLocationData).Handle);
				__args [1] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				// GetType() is passed so that a managed subclass gets an instance of its own Java
				// counterpart instead of this abstract class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/sysanex/meridian/location/ClientLocationData;Lcom/sysanex/meridian/location/LocationProvider$LocationProviderListener;)V", GetType (), __args);
				// The handle is set before FinishCreateInstance, so the peer is already mapped if
				// the Java constructor calls back into overridden members such as getType.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/sysanex/meridian/location/ClientLocationData;Lcom/sysanex/meridian/location/LocationProvider$LocationProviderListener;)V", this, __args);
			} finally {
				// Keeps both argument wrappers alive until the Java constructor has used their raw
				// handles.
				GC.KeepAlive (clientLocationData);
				GC.KeepAlive (listener);
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.location']/interface[@name='LocationProvider.LocationProviderListener']"
		[Register ("com/sysanex/meridian/location/LocationProvider$LocationProviderListener", "", "Selnora.Meridian.Location.LocationProvider/ILocationProviderListenerInvoker")]
		public partial interface ILocationProviderListener : IJavaObject, IJavaPeerable {

			[Register ("onLocationError", "(Lcom/sysanex/meridian/location/LocationProvider;Ljava/lang/Throwable;)V", "GetOnLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_Handler:Selnora.Meridian.Location.LocationProvider/ILocationProviderListenerInvoker, Selnora.Meridian")]
			void OnLocationError (global::Selnora.Meridian.Location.LocationProvider? p0, global::Java.Lang.Throwable? p1);

			[Register ("onLocationUpdate", "(Lcom/sysanex/meridian/location/LocationProvider;Lcom/sysanex/meridian/location/MeridianLocation;)V", "GetOnLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_Handler:Selnora.Meridian.Location.LocationProvider/ILocationProviderListenerInvoker, Selnora.Meridian")]
			void OnLocationUpdate (global::Selnora.Meridian.Location.LocationProvider? p0, global::Selnora.Meridian.Location.MeridianLocation? p1);

			[Register ("onNeedBluetoothEnabled", "(Lcom/sysanex/meridian/location/LocationProvider;)V", "GetOnNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_Handler:Selnora.Meridian.Location.LocationProvider/ILocationProviderListenerInvoker, Selnora.Meridian")]
			void OnNeedBluetoothEnabled (global::Selnora.Meridian.Location.LocationProvider? p0);

			[Register ("onNeedWifiEnabled", "(Lcom/sysanex/meridian/location/LocationProvider;)V", "GetOnNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_Handler:Selnora.Meridian.Location.LocationProvider/ILocationProviderListenerInvoker, Selnora.Meridian")]
			void OnNeedWifiEnabled (global::Selnora.Meridian.Location.LocationProvider? p0);
		}
	}
}
