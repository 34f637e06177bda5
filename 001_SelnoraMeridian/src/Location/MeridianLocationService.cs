/*
 * Exposes a Java location service class and its nested types to C# over JNI. Calls made from C# go
 * through a shared static member table, which finds the Java method by name and signature and
 * invokes it with arguments packed into stack-allocated arrays. Calls made from Java into
 * overridable methods arrive at static n_ methods. These map raw handles back to managed objects
 * and call the C# virtual member, so a subclass override receives them. LocationManagerBinder
 * wraps the service's binder, through which listeners are registered and the last location is
 * read. The listener interface has an invoker, which lets C# call Java objects, and an
 * implementor, which turns Java callbacks into C# event handlers.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Selnora.Meridian.Location
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']"
	[global::Android.Runtime.Register ("com/sysanex/meridian/location/MeridianLocationService", DoNotGenerateAcw=true)]
	public class MeridianLocationService : global::Android.App.Service, global::Selnora.Meridian.Location.LocationProvider.ILocationProviderListener
	{
		/// <summary>
		/// The five cb_ fields cache one delegate per Java callback. Each is filled the first time
		/// its Get...Handler method runs and is reused afterwards, so the static field keeps the
		/// delegate reachable while native code may call it.
		/// </summary>
		static Delegate cb_onBind_Landroid_content_Intent_;
		static Delegate cb_onLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_;
		static Delegate cb_onLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_;
		static Delegate cb_onNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_;
		static Delegate cb_onNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_;

		/// <summary>
		/// JNI class handle for the bound Java type, read from the shared member table. It is
		/// declared with new, so this type's value hides the one inherited from Service.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's static member table, so base-class JNI helpers resolve methods
		/// against this Java class rather than the base one.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding stands for. With them, InvokeVirtual* calls on a managed subclass instance call
		/// the Java method non-virtually, so a base call from an override runs the Java code
		/// instead of looping back through the n_ callback.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type compared with the object's runtime type when choosing virtual or
		/// non-virtual dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. The transfer value says whether
		/// this wrapper takes over the passed reference; with TransferLocalRef it keeps its own
		/// reference and releases the local one.
		/// </summary>
		protected MeridianLocationService (IntPtr javaReference, JniHandleOwnership transfer) : base (
			javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']/constructor[@name='MeridianLocationService' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MeridianLocationService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this instance, for example
			// when Java created it and the runtime is activating its managed peer. In that case no
			// second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than a fixed class lets a managed subclass create the
				// Java type registered for that subclass, so Java can reach its overrides.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is set before FinishCreateInstance runs the Java constructor, so a
				// callback made during construction can already find this managed object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']/method[@name='getIntent' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getIntent", "(Landroid/content/Context;)Landroid/content/Intent;", "")]
		public static unsafe global::Android.Content.Intent? GetIntent (global::Android.Content.Context? context)
		{
			// The id is the Java method name plus its JNI signature: one Context argument and an
			// Intent result. The member table resolves the method by this string.
			const string __id = "getIntent.(Landroid/content/Context;)Landroid/content/Intent;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null context is sent to Java as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef lets the wrapper take over the local reference returned by the
				// call, so it is not leaked. A zero handle comes back as null.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// KeepAlive holds context until the call has returned, so the collector cannot
				// finalize it and release its handle while Java is still using it.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Named in the Register attribute on OnBind. The runtime calls it by that name to get the
		/// delegate it registers as the native implementation of onBind.
		/// </summary>
		static Delegate GetOnBind_Landroid_content_Intent_Handler ()
		{
			if (cb_onBind_Landroid_content_Intent_ == null)
				cb_onBind_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnBind_Landroid_content_Intent_);
			return cb_onBind_Landroid_content_Intent_;
		}

		/// <summary>
		/// Entry point when Java calls onBind on this object. DoNotTransfer is used because the
		/// incoming references belong to the Java caller's frame and must not be released here.
		/// </summary>
		static IntPtr n_OnBind_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
		{
			global::Selnora.Meridian.Location.MeridianLocationService __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Intent? intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer)!;
			global::Android.OS.IBinder? __ret = __this.OnBind (intent);
			// Returns a new local reference, which Java receives as the method result. A null
			// binder becomes a zero handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__ret);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']/method[@name='onBind' and count(parameter)=1 and parameter[1][@type='android.content.Intent']]"
		[Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
		public override unsafe global::Android.OS.IBinder? OnBind (global::Android.Content.Intent? intent)
		{
			const string __id = "onBind.(Landroid/content/Intent;)Landroid/os/IBinder;";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (intent == null ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
				// Calls the Java onBind. A subclass that overrides OnBind reaches the Java
				// implementation through this line when it calls the base method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (intent);
			}
		}

		/// <summary>
		/// Uses the same lazy caching as the onBind handler, for the error callback with two object
		/// arguments and no result.
		/// </summary>
		static Delegate GetOnLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_Handler ()
		{
			if (cb_onLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_ == null)
				cb_onLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_);
			return cb_onLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Called from Java when the provider reports an error. It wraps provider and throwable
		/// without taking ownership and passes them to the virtual OnLocationError, so a subclass
		/// override sees every error Java reports.
		/// </summary>
		static void n_OnLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider, IntPtr native_tr)
		{
			global::Selnora.Meridian.Location.MeridianLocationService __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Selnora.Meridian.Location.LocationProvider? provider = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Throwable? tr = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_tr, JniHandleOwnership.DoNotTransfer)!;
			__this.OnLocationError (provider, tr);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']/method[@name='onLocationError' and count(parameter)=2 and parameter[1][@type='com.sysanex.meridian.location.LocationProvider'] and parameter[2][@type='java.lang.Throwable']]"
		[Register ("onLocationError", "(Lcom/sysanex/meridian/location/LocationProvider;Ljava/lang/Throwable;)V", "GetOnLocationError_Lcom_sysanex_meridian_location_LocationProvider_Ljava_lang_Throwable_Handler")]
		public virtual unsafe void OnLocationError (global::Selnora.Meridian.Location.LocationProvider? provider, global::Java.Lang.Throwable? tr)
		{
			// Forwards to the Java implementation of onLocationError. Either argument may be null
			// and then reaches Java as null.
			const string __id = "onLocationError.(Lcom/sysanex/meridian/location/LocationProvider;Ljava/lang/Throwable;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				__args [1] = new JniArgumentValue (tr == null ? IntPtr.Zero : ((global::Java.Lang.Object) tr).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Both arguments are kept alive until the Java call ends, not just the first.
				global::System.GC.KeepAlive (provider);
				global::System.GC.KeepAlive (tr);
			}
		}

		static Delegate GetOnLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_Handler ()
		{
			if (cb_onLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_ == null)
				cb_onLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_);
			return cb_onLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_;
		}

		/// <summary>
		/// Java's location-update callback enters here. The location is wrapped without ownership
		/// and handed to OnLocationUpdate together with the provider that sent it.
		/// </summary>
		static void n_OnLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider, IntPtr native_location)
		{
			global::Selnora.Meridian.Location.MeridianLocationService __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Selnora.Meridian.Location.LocationProvider? provider = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
			global::Selnora.Meridian.Location.MeridianLocation? location = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (native_location, JniHandleOwnership.DoNotTransfer)!;
			__this.OnLocationUpdate (provider, location);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']/method[@name='onLocationUpdate' and count(parameter)=2 and parameter[1][@type='com.sysanex.meridian.location.LocationProvider'] and parameter[2][@type='com.sysanex.meridian.location.MeridianLocation']]"
		[Register ("onLocationUpdate", "(Lcom/sysanex/meridian/location/LocationProvider;Lcom/sysanex/meridian/location/MeridianLocation;)V", "GetOnLocationUpdate_Lcom_sysanex_meridian_location_LocationProvider_Lcom_sysanex_meridian_location_MeridianLocation_Handler")]
		public virtual unsafe void OnLocationUpdate (global::Selnora.Meridian.Location.LocationProvider? provider, global::Selnora.Meridian.Location.MeridianLocation? location)
		{
			const string __id = "onLocationUpdate.(Lcom/sysanex/meridian/location/LocationProvider;Lcom/sysanex/meridian/location/MeridianLocation;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				// Provider and location handles go in this order to match the JNI signature.
				// Swapping them would pass the wrong object types to Java.
				__args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				__args [1] = new JniArgumentValue (location == null ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (provider);
				global::System.GC.KeepAlive (location);
			}
		}

		/// <summary>
		/// Cached the same way as the other handlers. The Bluetooth and Wi-Fi callbacks each take
		/// only the provider.
		/// </summary>
		static Delegate GetOnNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_Handler ()
		{
			if (cb_onNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_ == null)
				cb_onNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_);
			return cb_onNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_;
		}

		/// <summary>
		/// Entry point for Java's onNeedBluetoothEnabled call. It only wraps the provider and calls
		/// the virtual C# method, where an override can act.
		/// </summary>
		static void n_OnNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Selnora.Meridian.Location.MeridianLocationService __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Selnora.Meridian.Location.LocationProvider? provider = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
			__this.OnNeedBluetoothEnabled (provider);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']/method[@name='onNeedBluetoothEnabled' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.location.LocationProvider']]"
		[Register ("onNeedBluetoothEnabled", "(Lcom/sysanex/meridian/location/LocationProvider;)V", "GetOnNeedBluetoothEnabled_Lcom_sysanex_meridian_location_LocationProvider_Handler")]
		public virtual unsafe void OnNeedBluetoothEnabled (global::Selnora.Meridian.Location.LocationProvider? provider)
		{
			const string __id = "onNeedBluetoothEnabled.(Lcom/sysanex/meridian/location/LocationProvider;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				// Without an override, this runs the Java onNeedBluetoothEnabled method for the
				// given provider.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (provider);
			}
		}

		static Delegate GetOnNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_Handler ()
		{
			if (cb_onNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_ == null)
				cb_onNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_);
			return cb_onNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_;
		}

		/// <summary>
		/// Has the same shape as the Bluetooth entry point, for onNeedWifiEnabled.
		/// </summary>
		static void n_OnNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_ (IntPtr jnienv, IntPtr native__this, IntPtr native_provider)
		{
			global::Selnora.Meridian.Location.MeridianLocationService __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Selnora.Meridian.Location.LocationProvider? provider = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.LocationProvider> (native_provider, JniHandleOwnership.DoNotTransfer)!;
			__this.OnNeedWifiEnabled (provider);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']/method[@name='onNeedWifiEnabled' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.location.LocationProvider']]"
		[Register ("onNeedWifiEnabled", "(Lcom/sysanex/meridian/location/LocationProvider;)V", "GetOnNeedWifiEnabled_Lcom_sysanex_meridian_location_LocationProvider_Handler")]
		public virtual unsafe void OnNeedWifiEnabled (global::Selnora.Meridian.Location.LocationProvider? provider)
		{
			const string __id = "onNeedWifiEnabled.(Lcom/sysanex/meridian/location/LocationProvider;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (provider == null ? IntPtr.Zero : ((global::Java.Lang.Object) provider).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (provider);
			}
		}

		/// <summary>
		/// One table per bound Java class. It holds the JNI class reference and resolves methods
		/// from the id strings above, and every member of this class goes through it. As a static
		/// readonly field, it is built once, before the type is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/location/MeridianLocationService", typeof (MeridianLocationService));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']/class[@name='LocationManagerBinder']"
		[global::Android.Runtime.Register ("com/sysanex/meridian/location/MeridianLocationService$LocationManagerBinder", DoNotGenerateAcw=true)]
		public class LocationManagerBinder : global::Android.OS.Binder {
			/// <summary>
			/// Delegate caches for the four Java binder methods, each filled on first request by
			/// its Get...Handler method.
			/// </summary>
			static Delegate cb_getLastKnownLocation;
			static Delegate cb_registerListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_;
			static Delegate cb_setAppKey_Lcom_sysanex_meridian_editor_EditorKey_;
			static Delegate cb_unregisterListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_;

			/// <summary>
			/// Class handle of the nested Java binder class, kept separate from the outer service's
			/// class_ref.
			/// </summary>
			internal new static IntPtr class_ref {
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
			/// Wraps an existing Java binder object instead of creating a new one.
			/// </summary>
			protected LocationManagerBinder (IntPtr javaReference, JniHandleOwnership transfer) : base (
				javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']/class[@name='LocationManagerBinder']/constructor[@name='MeridianLocationService.LocationManagerBinder' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.location.MeridianLocationService']]"
			[Register (".ctor", "(Lcom/sysanex/meridian/location/MeridianLocationService;)V", "")]
			public unsafe LocationManagerBinder (global::Selnora.Meridian.Location.MeridianLocationService __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The Java constructor of this nested class takes the outer service, so the
				// signature is built from the declaring type's JNI name. With the outer class
				// registered as com/sysanex/meridian/location/MeridianLocationService, it reads
				// (Lcom/sysanex/meridian/location/MeridianLocationService;)V.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __args = stackalloc JniArgumentValue [1];
					// The service is passed as the only constructor argument. A null service
					// becomes Java null.
					__args [0] = new JniArgumentValue (__self == null ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					// Follows the same start, set-handle, finish order as the service constructor,
					// so callbacks during construction can already map to this object.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the service alive until the Java constructor has run.
					global::System.GC.KeepAlive (__self);
				}
			}

			static Delegate GetGetLastKnownLocationHandler ()
			{
				if (cb_getLastKnownLocation == null)
					cb_getLastKnownLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastKnownLocation);
				return cb_getLastKnownLocation;
			}

			/// <summary>
			/// Java calls getLastKnownLocation through here. The managed property value becomes a
			/// new local reference for the Java caller, and null becomes zero.
			/// </summary>
			static IntPtr n_GetLastKnownLocation (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Location.MeridianLocationService.LocationManagerBinder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService.LocationManagerBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LastKnownLocation);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']/class[@name='LocationManagerBinder']/method[@name='getLastKnownLocation' and count(parameter)=0]"
			public virtual unsafe global::Selnora.Meridian.Location.MeridianLocation? LastKnownLocation {
				// The Register attribute sits on the getter because the Java method is a getter. A
				// subclass overrides the property to answer Java's call.
				[Register ("getLastKnownLocation", "()Lcom/sysanex/meridian/location/MeridianLocation;", "GetGetLastKnownLocationHandler")]
				get {
					const string __id = "getLastKnownLocation.()Lcom/sysanex/meridian/location/MeridianLocation;";
					// No arguments are sent, so null is passed and nothing needs keeping alive.
					// The result takes ownership of the returned local reference and is null when
					// Java returns null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			static Delegate GetRegisterListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_Handler ()
			{
				if (cb_registerListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_ == null)
					cb_registerListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RegisterListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_);
				return cb_registerListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_;
			}

			/// <summary>
			/// Entry point for Java's registerListener. The handle is mapped to an
			/// ILocationServiceListener; a Java object without a managed peer is wrapped by the
			/// invoker type named on the interface.
			/// </summary>
			static void n_RegisterListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
			{
				global::Selnora.Meridian.Location.MeridianLocationService.LocationManagerBinder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService.LocationManagerBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener? listener = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
				__this.RegisterListener (listener);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']/class[@name='LocationManagerBinder']/method[@name='registerListener' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.location.MeridianLocationService.LocationServiceListener']]"
			[Register ("registerListener", "(Lcom/sysanex/meridian/location/MeridianLocationService$LocationServiceListener;)V", "GetRegisterListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_Handler")]
			public virtual unsafe void RegisterListener (global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener? listener)
			{
				const string __id = "registerListener.(Lcom/sysanex/meridian/location/MeridianLocationService$LocationServiceListener;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// The listener must derive from Java.Lang.Object, or this cast throws
					// InvalidCastException. A null listener is sent as Java null.
					__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
					// This side keeps no list of listeners; it only forwards the handle to the
					// Java method.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (listener);
				}
			}

			static Delegate GetSetAppKey_Lcom_sysanex_meridian_editor_EditorKey_Handler ()
			{
				if (cb_setAppKey_Lcom_sysanex_meridian_editor_EditorKey_ == null)
					cb_setAppKey_Lcom_sysanex_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetAppKey_Lcom_sysanex_meridian_editor_EditorKey_);
				return cb_setAppKey_Lcom_sysanex_meridian_editor_EditorKey_;
			}

			/// <summary>
			/// Java's setAppKey arrives here and reaches the virtual SetAppKey, with the key
			/// wrapped without ownership.
			/// </summary>
			static void n_SetAppKey_Lcom_sysanex_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appKey)
			{
				global::Selnora.Meridian.Location.MeridianLocationService.LocationManagerBinder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService.LocationManagerBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Selnora.Meridian.Editor.EditorKey? appKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_appKey, JniHandleOwnership.DoNotTransfer)!;
				__this.SetAppKey (appKey);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']/class[@name='LocationManagerBinder']/method[@name='setAppKey' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.editor.EditorKey']]"
			[Register ("setAppKey", "(Lcom/sysanex/meridian/editor/EditorKey;)V", "GetSetAppKey_Lcom_sysanex_meridian_editor_EditorKey_Handler")]
			public virtual unsafe void SetAppKey (global::Selnora.Meridian.Editor.EditorKey? appKey)
			{
				const string __id = "setAppKey.(Lcom/sysanex/meridian/editor/EditorKey;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// Only the key object's handle crosses to Java. A null key becomes Java null.
					__args [0] = new JniArgumentValue (appKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) appKey).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (appKey);
				}
			}

			static Delegate GetUnregisterListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_Handler ()
			{
				if (cb_unregisterListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_ == null)
					cb_unregisterListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UnregisterListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_);
				return cb_unregisterListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_;
			}

			/// <summary>
			/// Mirrors the register entry point, mapping the handle to a listener before calling
			/// the virtual method.
			/// </summary>
			static void n_UnregisterListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
			{
				global::Selnora.Meridian.Location.MeridianLocationService.LocationManagerBinder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService.LocationManagerBinder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener? listener = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener> (native_listener, JniHandleOwnership.DoNotTransfer)!;
				__this.UnregisterListener (listener);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']/class[@name='LocationManagerBinder']/method[@name='unregisterListener' and count(parameter)=1 and parameter[1][@type='com.sysanex.meridian.location.MeridianLocationService.LocationServiceListener']]"
			[Register ("unregisterListener", "(Lcom/sysanex/meridian/location/MeridianLocationService$LocationServiceListener;)V", "GetUnregisterListener_Lcom_sysanex_meridian_location_MeridianLocationService_LocationServiceListener_Handler")]
			public virtual unsafe void UnregisterListener (global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener? listener)
			{
				const string __id = "unregisterListener.(Lcom/sysanex/meridian/location/MeridianLocationService$LocationServiceListener;)V";
				try {
					var __args = stackalloc JniArgumentValue [1];
					// As in RegisterListener, a listener that does not derive from
					// Java.Lang.Object fails at this cast before any Java call.
					__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (listener);
				}
			}

			/// <summary>
			/// Member table for the nested binder class, separate from the service's table. The $
			/// in the name marks a Java inner class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/location/MeridianLocationService$LocationManagerBinder", typeof (MeridianLocationService.LocationManagerBinder));

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.sysanex.meridian.location']/class[@name='MeridianLocationService']/interface[@name='LocationServiceListener']"
		[Register ("com/sysanex/meridian/location/MeridianLocationService$LocationServiceListener", "", "Selnora.Meridian.Location.MeridianLocationService/ILocationServiceListenerInvoker")]
		public interface ILocationServiceListener : IJavaObject, IDisposable, IJavaPeerable {
			/// <summary>
			/// The third Register value names the handler method and the invoker type that hosts
			/// it. The runtime uses it to find the native callback when a C# class implements this
			/// interface.
			/// </summary>
			[Register ("onLocationError", "(Ljava/lang/Throwable;)V", "GetOnLocationError_Ljava_lang_Throwable_Handler:Selnora.Meridian.Location.MeridianLocationService/ILocationServiceListenerInvoker, Selnora.Meridian")]
			void OnLocationError (global::Java.Lang.Throwable p0);

			[Register ("onLocationUpdate", "(Lcom/sysanex/meridian/location/MeridianLocation;)V", "GetOnLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_Handler:Selnora.Meridian.Location.MeridianLocationService/ILocationServiceListenerInvoker, Selnora.Meridian")]
			void OnLocationUpdate (global::Selnora.Meridian.Location.MeridianLocation p0);

			/// <summary>
			/// The three request callbacks carry no data, so a listener learns only that the call
			/// happened.
			/// </summary>
			[Register ("onRequestBluetooth", "()V", "GetOnRequestBluetoothHandler:Selnora.Meridian.Location.MeridianLocationService/ILocationServiceListenerInvoker, Selnora.Meridian")]
			void OnRequestBluetooth ();

			[Register ("onRequestGPS", "()V", "GetOnRequestGPSHandler:Selnora.Meridian.Location.MeridianLocationService/ILocationServiceListenerInvoker, Selnora.Meridian")]
			void OnRequestGPS ();

			[Register ("onRequestWiFi", "()V", "GetOnRequestWiFiHandler:Selnora.Meridian.Location.MeridianLocationService/ILocationServiceListenerInvoker, Selnora.Meridian")]
			void OnRequestWiFi ();
		}

		/// <summary>
		/// Wraps a Java object that implements the listener interface so C# code can call its
		/// methods. Each call is dispatched through JNI on the object's own class.
		/// </summary>
		[global::Android.Runtime.Register ("com/sysanex/meridian/location/MeridianLocationService$LocationServiceListener", DoNotGenerateAcw=true)]
		internal class ILocationServiceListenerInvoker : global::Java.Lang.Object, global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener {
			/// <summary>
			/// Global reference to the wrapped object's runtime class. This instance owns it and
			/// releases it in Dispose, and the method IDs below are looked up on it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Class of the Java interface itself, used only by Validate to check a handle before
			/// it is wrapped.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Unlike the other bindings, the threshold class here is the wrapped object's concrete
			/// class rather than the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Maps a handle to the listener interface, reusing an existing managed peer or
			/// creating a wrapper.
			/// </summary>
			public static global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener> (handle, transfer)!;
			}

			/// <summary>
			/// Runs as the base constructor's argument, so a handle whose object does not implement
			/// the interface is rejected before any wrapper is built. The InvalidCastException
			/// names the object's actual class.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.sysanex.meridian.location.MeridianLocationService.LocationServiceListener"));
				return handle;
			}

			/// <summary>
			/// Releases the class global reference at most once: the field is zeroed after
			/// deletion, so a second Dispose skips it. base.Dispose then handles the object's own
			/// reference.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ILocationServiceListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current
				// native frame. A global copy is kept, and the local one is deleted right away.
				IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Native-callback handler for onLocationError, used when a managed class that
			/// implements the interface is called from Java.
			/// </summary>
			static Delegate cb_onLocationError_Ljava_lang_Throwable_;
			static Delegate GetOnLocationError_Ljava_lang_Throwable_Handler ()
			{
				if (cb_onLocationError_Ljava_lang_Throwable_ == null)
					cb_onLocationError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLocationError_Ljava_lang_Throwable_);
				return cb_onLocationError_Ljava_lang_Throwable_;
			}

			static void n_OnLocationError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Throwable? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.OnLocationError (p0);
			}

			/// <summary>
			/// Method ID cached per instance on first call and resolved against the wrapped
			/// object's class. Zero means it has not been looked up yet.
			/// </summary>
			IntPtr id_onLocationError_Ljava_lang_Throwable_;
			public unsafe void OnLocationError (global::Java.Lang.Throwable? p0)
			{
				if (id_onLocationError_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_onLocationError_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onLocationError", "(Ljava/lang/Throwable;)V");
				// The throwable is packed as the single JNI argument. CallVoidMethod then
				// dispatches on the wrapped object, so its Java implementation runs.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLocationError_Ljava_lang_Throwable_, __args);
			}

			static Delegate cb_onLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_;
			static Delegate GetOnLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_Handler ()
			{
				if (cb_onLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_ == null)
					cb_onLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_);
				return cb_onLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_;
			}

			static void n_OnLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Selnora.Meridian.Location.MeridianLocation? p0 = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.OnLocationUpdate (p0);
			}

			/// <summary>
			/// Uses the same per-instance lazy lookup as onLocationError, with the location as the
			/// argument.
			/// </summary>
			IntPtr id_onLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_;
			public unsafe void OnLocationUpdate (global::Selnora.Meridian.Location.MeridianLocation? p0)
			{
				if (id_onLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_ == IntPtr.Zero)
					id_onLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_ = JNIEnv.GetMethodID (class_ref, "onLocationUpdate", "(Lcom/sysanex/meridian/location/MeridianLocation;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onLocationUpdate_Lcom_sysanex_meridian_location_MeridianLocation_, __args);
			}

			static Delegate cb_onRequestBluetooth;
			static Delegate GetOnRequestBluetoothHandler ()
			{
				if (cb_onRequestBluetooth == null)
					cb_onRequestBluetooth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRequestBluetooth);
				return cb_onRequestBluetooth;
			}

			/// <summary>
			/// Java's onRequestBluetooth reaches a managed implementation through here, with no
			/// arguments to convert.
			/// </summary>
			static void n_OnRequestBluetooth (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnRequestBluetooth ();
			}

			IntPtr id_onRequestBluetooth;
			/// <summary>
			/// No argument array is needed. The cached ID is reused once it is non-zero.
			/// </summary>
			public void OnRequestBluetooth ()
			{
				if (id_onRequestBluetooth == IntPtr.Zero)
					id_onRequestBluetooth = JNIEnv.GetMethodID (class_ref, "onRequestBluetooth", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRequestBluetooth);
			}

			static Delegate cb_onRequestGPS;
			static Delegate GetOnRequestGPSHandler ()
			{
				if (cb_onRequestGPS == null)
					cb_onRequestGPS = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRequestGPS);
				return cb_onRequestGPS;
			}

			static void n_OnRequestGPS (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnRequestGPS ();
			}

			IntPtr id_onRequestGPS;
			/// <summary>
			/// Follows the same lookup-then-call steps for onRequestGPS.
			/// </summary>
			public void OnRequestGPS ()
			{
				if (id_onRequestGPS == IntPtr.Zero)
					id_onRequestGPS = JNIEnv.GetMethodID (class_ref, "onRequestGPS", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRequestGPS);
			}

			static Delegate cb_onRequestWiFi;
			static Delegate GetOnRequestWiFiHandler ()
			{
				if (cb_onRequestWiFi == null)
					cb_onRequestWiFi = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRequestWiFi);
				return cb_onRequestWiFi;
			}

			static void n_OnRequestWiFi (IntPtr jnienv, IntPtr native__this)
			{
				global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.OnRequestWiFi ();
			}

			IntPtr id_onRequestWiFi;
			/// <summary>
			/// Follows the same lookup-then-call steps for onRequestWiFi.
			/// </summary>
			public void OnRequestWiFi ()
			{
				if (id_onRequestWiFi == IntPtr.Zero)
					id_onRequestWiFi = JNIEnv.GetMethodID (class_ref, "onRequestWiFi", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRequestWiFi);
			}

			/// <summary>
			/// Member table under the interface's Java name, paired with the invoker type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/sysanex/meridian/location/MeridianLocationService$LocationServiceListener", typeof (MeridianLocationService.ILocationServiceListenerInvoker));
		}

		/// <summary>
		/// Carries the throwable from a listener error to C# event handlers. The value is fixed at
		/// construction.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "'EventArgs' suffix added by Xamarin.Android binding generator.")]
		public class LocationErrorEventArgs : global::System.EventArgs {
			public LocationErrorEventArgs (global::Java.Lang.Throwable p0)
			{
				this.p0 = p0;
			}

			global::Java.Lang.Throwable p0;
			public global::Java.Lang.Throwable P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Carries the location from a listener update to event handlers and is read-only after
		/// construction.
		/// </summary>
		public class LocationUpdateEventArgs : global::System.EventArgs {
			public LocationUpdateEventArgs (global::Selnora.Meridian.Location.MeridianLocation p0)
			{
				this.p0 = p0;
			}

			global::Selnora.Meridian.Location.MeridianLocation p0;
			public global::Selnora.Meridian.Location.MeridianLocation P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Java-side listener object that forwards each callback to an optional C# event handler.
		/// The sender is passed on unchanged as the event source.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/sysanex/meridian/location/MeridianLocationService_LocationServiceListenerImplementor")]
		internal sealed class ILocationServiceListenerImplementor : global::Java.Lang.Object, global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListener {
			object sender;

			public ILocationServiceListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/sysanex/meridian/location/MeridianLocationService_LocationServiceListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// The base constructor call only allocates the Java object. Its constructor runs
				// here, after the wrapper already holds the handle.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				// Stored once; every event this object raises uses it as the sender argument.
				this.sender = sender;
			}

#pragma warning disable 0169
			/// <summary>
			/// Returns true only when all five handler fields are null, meaning no event is
			/// subscribed. A null value argument throws NullReferenceException on the first field
			/// access.
			/// </summary>
			internal static bool __IsEmpty (global::Selnora.Meridian.Location.MeridianLocationService.ILocationServiceListenerImplementor value)
			{
				return value.OnLocationErrorHandler == null &&
					value.OnLocationUpdateHandler == null &&
					value.OnRequestBluetoothHandler == null &&
					value.OnRequestGPSHandler == null &&
					value.OnRequestWiFiHandler == null;
			}
#pragma warning restore 0169

			/// <summary>
			/// Each handler field starts null. While it is null, the matching callback from Java
			/// does nothing.
			/// </summary>
			public global::System.EventHandler<global::Selnora.Meridian.Location.MeridianLocationService.LocationErrorEventArgs>? OnLocationErrorHandler;
			public void OnLocationError (global::Java.Lang.Throwable p0)
			{
				// Copying the field to a local first means a handler removed on another thread
				// between the check and the call cannot cause a null invocation.
				global::System.EventHandler<global::Selnora.Meridian.Location.MeridianLocationService.LocationErrorEventArgs>? h = OnLocationErrorHandler;
				if (h != null)
					h (sender, new global::Selnora.Meridian.Location.MeridianLocationService.LocationErrorEventArgs (p0));
			}

			public global::System.EventHandler<global::Selnora.Meridian.Location.MeridianLocationService.LocationUpdateEventArgs>? OnLocationUpdateHandler;
			public void OnLocationUpdate (global::Selnora.Meridian.Location.MeridianLocation p0)
			{
				// Uses the same copy-then-check steps, wrapping the location in a new
				// LocationUpdateEventArgs for each call.
				global::System.EventHandler<global::Selnora.Meridian.Location.MeridianLocationService.LocationUpdateEventArgs>? h = OnLocationUpdateHandler;
				if (h != null)
					h (sender, new global::Selnora.Meridian.Location.MeridianLocationService.LocationUpdateEventArgs (p0));
			}

			public global::System.EventHandler? OnRequestBluetoothHandler;
			public void OnRequestBluetooth ()
			{
				// A new EventArgs is created on every call, because these callbacks carry no data.
				global::System.EventHandler? h = OnRequestBluetoothHandler;
				if (h != null)
					h (sender, new global::System.EventArgs ());
			}

			public global::System.EventHandler? OnRequestGPSHandler;
			public void OnRequestGPS ()
			{
				// Uses the same copy, check and invoke steps as OnRequestBluetooth.
				global::System.EventHandler? h = OnRequestGPSHandler;
				if (h != null)
					h (sender, new global::System.EventArgs ());
			}

			public global::System.EventHandler? OnRequestWiFiHandler;
			public void OnRequestWiFi ()
			{
				// Uses the same copy, check and invoke steps, for the Wi-Fi request.
				global::System.EventHandler? h = OnRequestWiFiHandler;
				if (h != null)
					h (sender, new global::System.EventArgs ());
			}
		}
	}
}
#pragma warning restore 1591
