/*
 * Wraps a Java directions class, its nested Builder and its request-listener interface so that
 * .NET code on Android can create, configure, start and cancel a directions request and receive
 * its callbacks. Managed calls go one way: each wrapper method looks up the Java method by a
 * "name.signature" id in a static JniPeerMembers table shared by all instances of its type, then
 * invokes it through JNI. Java calls into managed code go the other way: they arrive at static n_
 * methods, whose delegates are created lazily by the Get…Handler methods named in each Register
 * attribute. Builder setters each return the Builder that Java hands back, so calls can be chained
 * before Build. Listener callbacks reach managed code through either an invoker wrapping a
 * Java-side listener or an implementor that forwards each callback to a C# event handler.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps.Directions
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='Directions']"
	[global::Android.Runtime.Register("com/arubanetworks/meridian/maps/directions/Directions", DoNotGenerateAcw = true)]
	public class Directions : global::Java.Lang.Object
	{
		/// <summary>
		/// Member table for the Java Directions class, shared by every instance; every Java call
		/// below resolves its method id against it, and it also supplies the class handle and the
		/// managed peer type reported by the overrides that follow.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/directions/Directions", typeof (global::Selnora.Meridian.Maps.Directions.Directions));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the shared member table; `new` hides the
		/// base member of the same name so this type reports its own class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning the static table makes the base Java.Lang.Object machinery resolve members
		/// against this class rather than java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this wrapper was bound for; the base class uses it together with
		/// ThresholdType when deciding how to dispatch calls on this instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, which is this exact type even when the instance
		/// is a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; no Java object is
		/// created, and transfer tells the base class whether it takes over the passed reference or
		/// only borrows it.
		/// </summary>
		protected Directions (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached callback delegate for getDestination; null until the runtime first asks for the
		/// handler, then reused on every later request.
		/// </summary>
		static Delegate cb_getDestination;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of the Register attribute on Destination; the runtime calls
		/// it when it registers native methods for a Java class backed by a managed subclass, and
		/// only the first call creates the delegate.
		/// </summary>
		static Delegate GetGetDestinationHandler ()
		{
			if (cb_getDestination == null)
				cb_getDestination = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDestination);
			return cb_getDestination;
		}

		/// <summary>
		/// Entry point when Java calls getDestination on an object whose managed peer may override
		/// Destination. The caller's reference is only borrowed (DoNotTransfer), so the peer lookup
		/// must not release it; the managed result is then turned into a fresh local reference that
		/// Java owns on return.
		/// </summary>
		static IntPtr n_GetDestination (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Destination);
		}
#pragma warning restore 0169

		static Delegate cb_isCalculating;
#pragma warning disable 0169
		static Delegate GetIsCalculatingHandler ()
		{
			if (cb_isCalculating == null)
				cb_isCalculating = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsCalculating);
			return cb_isCalculating;
		}

		/// <summary>
		/// A JNI boolean maps straight onto a C# bool, so no handle conversion is needed in either
		/// direction here.
		/// </summary>
		static bool n_IsCalculating (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsCalculating;
		}
#pragma warning restore 0169

		static Delegate cb_calculate;
#pragma warning disable 0169
		static Delegate GetCalculateHandler ()
		{
			if (cb_calculate == null)
				cb_calculate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Calculate);
			return cb_calculate;
		}

		/// <summary>
		/// Forwards a Java call to calculate into the managed peer's Calculate, which lets a
		/// managed subclass override the Java behaviour.
		/// </summary>
		static void n_Calculate (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Calculate ();
		}
#pragma warning restore 0169

		static Delegate cb_cancel;
#pragma warning disable 0169
		static Delegate GetCancelHandler ()
		{
			if (cb_cancel == null)
				cb_cancel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Cancel);
			return cb_cancel;
		}

		/// <summary>
		/// Same pattern as n_Calculate, for cancel.
		/// </summary>
		static void n_Cancel (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Cancel ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java getDestination through the virtual-dispatch path; the returned local
		/// reference is handed to GetObject with TransferLocalRef, so the wrapper takes it over,
		/// and an existing managed peer for the same Java object is returned instead of a new one
		/// when one exists.
		/// </summary>
		public virtual unsafe global::Selnora.Meridian.Maps.Directions.DirectionsDestination Destination {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='Directions']/method[@name='getDestination' and count(parameter)=0]"
			[Register ("getDestination", "()Lcom/arubanetworks/meridian/maps/directions/DirectionsDestination;", "GetGetDestinationHandler")]
			get {
				// The id is the Java method name, a dot, then its JNI signature; "()L…;" means no
				// arguments and an object result, and it must match the Java method exactly or the
				// lookup fails.
				const string __id = "getDestination.()Lcom/arubanetworks/meridian/maps/directions/DirectionsDestination;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsDestination> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// "()Z" is a no-argument method returning a Java boolean; the value comes back directly
		/// with no reference to release.
		/// </summary>
		public virtual unsafe bool IsCalculating {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='Directions']/method[@name='isCalculating' and count(parameter)=0]"
			[Register ("isCalculating", "()Z", "GetIsCalculatingHandler")]
			get {
				// Id for the boolean getter; the Z at the end of the signature is the JNI code for
				// boolean.
				const string __id = "isCalculating.()Z";
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='Directions']/method[@name='calculate' and count(parameter)=0]"
		[Register ("calculate", "()V", "GetCalculateHandler")]
		public virtual unsafe void Calculate ()
		{
			// No arguments are passed, matching "()V"; nothing is returned, so Destination and
			// IsCalculating are the only read-backs this wrapper exposes on the Java object.
			const string __id = "calculate.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='Directions']/method[@name='cancel' and count(parameter)=0]"
		[Register ("cancel", "()V", "GetCancelHandler")]
		public virtual unsafe void Cancel ()
		{
			// Same no-argument, no-result call shape as Calculate, resolved against the same
			// shared member table.
			const string __id = "cancel.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
		
		// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='Directions.Builder']"
		[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/directions/Directions$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object
		{
			/// <summary>
			/// Builder keeps its own member table keyed by the nested Java class name, where $
			/// separates the outer and inner class as JNI requires; calls on Builder never go
			/// through the outer Directions table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/directions/Directions$Builder", typeof (global::Selnora.Meridian.Maps.Directions.Directions.Builder));

			/// <summary>
			/// JNI handle of the nested Java Builder class, hiding the base member just as
			/// Directions.class_ref does.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Lets the base class resolve Builder calls against the nested class table.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Bound Java class for dispatch decisions, paired with ThresholdType below.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type matching ThresholdClass; a managed subclass of Builder differs from it.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java builder without creating one; used by the runtime, for
			/// example when a setter's result is turned into a managed object.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached delegate for build, created on first request by GetBuildHandler.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Handler factory named in Build's Register attribute; creates the delegate once and
			/// returns the cached one afterwards.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Java-to-managed path for build: finds the managed Builder peer without taking over
			/// the borrowed reference, calls its Build and returns the resulting Directions as a
			/// new local reference for Java.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Build ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for setAppKey; the suffixed name encodes the Java parameter type so
			/// overloads would not collide.
			/// </summary>
			static Delegate cb_setAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_;
#pragma warning disable 0169
			/// <summary>
			/// Handler factory named in SetAppKey's Register attribute.
			/// </summary>
			static Delegate GetSetAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_Handler ()
			{
				if (cb_setAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_ == null)
					cb_setAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_);
				return cb_setAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_;
			}

			/// <summary>
			/// Both incoming references belong to the Java caller, so each is wrapped with
			/// DoNotTransfer; the returned Builder goes back as a new local reference.
			/// </summary>
			static IntPtr n_SetAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_appKey)
			{
				global::Selnora.Meridian.Maps.Directions.Directions.Builder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Selnora.Meridian.Editor.EditorKey appKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_appKey, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetAppKey (appKey));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for setDestination.
			/// </summary>
			static Delegate cb_setDestination_Lcom_arubanetworks_meridian_maps_directions_DirectionsDestination_;
#pragma warning disable 0169
			/// <summary>
			/// Handler factory named in SetDestination's Register attribute.
			/// </summary>
			static Delegate GetSetDestination_Lcom_arubanetworks_meridian_maps_directions_DirectionsDestination_Handler ()
			{
				if (cb_setDestination_Lcom_arubanetworks_meridian_maps_directions_DirectionsDestination_ == null)
					cb_setDestination_Lcom_arubanetworks_meridian_maps_directions_DirectionsDestination_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetDestination_Lcom_arubanetworks_meridian_maps_directions_DirectionsDestination_);
				return cb_setDestination_Lcom_arubanetworks_meridian_maps_directions_DirectionsDestination_;
			}

			/// <summary>
			/// Converts the borrowed builder and destination references to managed peers, calls the
			/// managed SetDestination and returns its Builder to Java as a new local reference.
			/// </summary>
			static IntPtr n_SetDestination_Lcom_arubanetworks_meridian_maps_directions_DirectionsDestination_ (IntPtr jnienv, IntPtr native__this, IntPtr native_destination)
			{
				global::Selnora.Meridian.Maps.Directions.Directions.Builder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Selnora.Meridian.Maps.Directions.DirectionsDestination destination = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsDestination> (native_destination, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetDestination (destination));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for setListener.
			/// </summary>
			static Delegate cb_setListener_Lcom_arubanetworks_meridian_maps_directions_Directions_DirectionsRequestListener_;
#pragma warning disable 0169
			/// <summary>
			/// Handler factory named in SetListener's Register attribute.
			/// </summary>
			static Delegate GetSetListener_Lcom_arubanetworks_meridian_maps_directions_Directions_DirectionsRequestListener_Handler ()
			{
				if (cb_setListener_Lcom_arubanetworks_meridian_maps_directions_Directions_DirectionsRequestListener_ == null)
					cb_setListener_Lcom_arubanetworks_meridian_maps_directions_Directions_DirectionsRequestListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetListener_Lcom_arubanetworks_meridian_maps_directions_Directions_DirectionsRequestListener_);
				return cb_setListener_Lcom_arubanetworks_meridian_maps_directions_Directions_DirectionsRequestListener_;
			}

			/// <summary>
			/// The listener reference is resolved through the interface type, so a Java-implemented
			/// listener comes back wrapped by IDirectionsRequestListenerInvoker and a managed one
			/// comes back as itself.
			/// </summary>
			static IntPtr n_SetListener_Lcom_arubanetworks_meridian_maps_directions_Directions_DirectionsRequestListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
			{
				global::Selnora.Meridian.Maps.Directions.Directions.Builder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Selnora.Meridian.Maps.Directions.Directions.IDirectionsRequestListener listener = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.IDirectionsRequestListener> (native_listener, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetListener (listener));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for setReroute; Z in the name is the JNI code for its boolean
			/// parameter.
			/// </summary>
			static Delegate cb_setReroute_Z;
#pragma warning disable 0169
			/// <summary>
			/// Handler factory named in SetReroute's Register attribute.
			/// </summary>
			static Delegate GetSetReroute_ZHandler ()
			{
				if (cb_setReroute_Z == null)
					cb_setReroute_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_SetReroute_Z);
				return cb_setReroute_Z;
			}

			/// <summary>
			/// The boolean argument arrives by value, so only the builder reference needs
			/// converting before the call.
			/// </summary>
			static IntPtr n_SetReroute_Z (IntPtr jnienv, IntPtr native__this, bool isReroute)
			{
				return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetReroute (isReroute));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for setSource.
			/// </summary>
			static Delegate cb_setSource_Lcom_arubanetworks_meridian_maps_directions_DirectionsSource_;
#pragma warning disable 0169
			/// <summary>
			/// Handler factory named in SetSource's Register attribute.
			/// </summary>
			static Delegate GetSetSource_Lcom_arubanetworks_meridian_maps_directions_DirectionsSource_Handler ()
			{
				if (cb_setSource_Lcom_arubanetworks_meridian_maps_directions_DirectionsSource_ == null)
					cb_setSource_Lcom_arubanetworks_meridian_maps_directions_DirectionsSource_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetSource_Lcom_arubanetworks_meridian_maps_directions_DirectionsSource_);
				return cb_setSource_Lcom_arubanetworks_meridian_maps_directions_DirectionsSource_;
			}

			/// <summary>
			/// Same shape as the destination handler, converting the borrowed source reference
			/// before calling the managed SetSource.
			/// </summary>
			static IntPtr n_SetSource_Lcom_arubanetworks_meridian_maps_directions_DirectionsSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_source)
			{
				global::Selnora.Meridian.Maps.Directions.Directions.Builder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Selnora.Meridian.Maps.Directions.DirectionsSource source = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsSource> (native_source, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSource (source));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for setTransportType.
			/// </summary>
			static Delegate cb_setTransportType_Lcom_arubanetworks_meridian_maps_directions_TransportType_;
#pragma warning disable 0169
			/// <summary>
			/// Handler factory named in SetTransportType's Register attribute.
			/// </summary>
			static Delegate GetSetTransportType_Lcom_arubanetworks_meridian_maps_directions_TransportType_Handler ()
			{
				if (cb_setTransportType_Lcom_arubanetworks_meridian_maps_directions_TransportType_ == null)
					cb_setTransportType_Lcom_arubanetworks_meridian_maps_directions_TransportType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetTransportType_Lcom_arubanetworks_meridian_maps_directions_TransportType_);
				return cb_setTransportType_Lcom_arubanetworks_meridian_maps_directions_TransportType_;
			}

			/// <summary>
			/// TransportType is passed as an object reference, so it is wrapped like the other
			/// reference arguments rather than marshalled as a number.
			/// </summary>
			static IntPtr n_SetTransportType_Lcom_arubanetworks_meridian_maps_directions_TransportType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_transportType)
			{
				global::Selnora.Meridian.Maps.Directions.Directions.Builder __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Selnora.Meridian.Maps.Directions.TransportType transportType = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.TransportType> (native_transportType, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetTransportType (transportType));
			}
#pragma warning restore 0169

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='Directions.Builder']/constructor[@name='Directions.Builder' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Handle is already non-zero when Java created this object and the runtime is now
				// building its managed peer; returning here keeps a second Java builder from being
				// created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniObjectReference o;
					// Creation is split in two: StartCreateInstance uses the runtime type of this,
					// so a managed subclass gets its own Java class, then the handle is set before
					// FinishCreateInstance runs the Java constructor, so calls made back into
					// managed code during construction can already find this peer.
					o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='Directions.Builder']/constructor[@name='Directions.Builder' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.maps.directions.Directions']]"
			[Register (".ctor", "(Lcom/arubanetworks/meridian/maps/directions/Directions;)V", "")]
			public unsafe Builder (global::Selnora.Meridian.Maps.Directions.Directions directions) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					// One argument slot on the stack; a null directions is sent as a null Java
					// reference rather than throwing.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((directions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) directions).Handle);
					JniObjectReference o;
					// Same two-step creation as the no-argument constructor, now passing the
					// Directions argument to the Java (LDirections;)V constructor.
					o = _members.InstanceMethods.StartCreateInstance ("(Lcom/arubanetworks/meridian/maps/directions/Directions;)V", ((object) this).GetType (), __args);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lcom/arubanetworks/meridian/maps/directions/Directions;)V", this, __args);
					// Only the raw handle went into the argument array, so this keeps the managed
					// wrapper, and with it the Java reference, alive until the Java constructor
					// has returned.
					GC.KeepAlive (directions);
				} finally {
				}
			}

			/// <summary>
			/// Build calls the Java build method and wraps its result as a Directions, taking over
			/// the returned local reference.
			/// </summary>
			[Register ("build", "()Lcom/arubanetworks/meridian/maps/directions/Directions;", "GetBuildHandler")]
			public virtual unsafe global::Selnora.Meridian.Maps.Directions.Directions Build ()
			{
				const string __id = "build.()Lcom/arubanetworks/meridian/maps/directions/Directions;";
				// Virtual-dispatch call with no arguments; the Java object result comes back as a
				// local reference owned by this method until GetObject takes it over.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Each setter sends one argument to Java and wraps the Builder that Java returns; when
			/// Java returns the same builder object, GetObject hands back the existing managed
			/// wrapper, so chained calls keep working on one Builder.
			/// </summary>
			[Register ("setAppKey", "(Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/maps/directions/Directions$Builder;", "GetSetAppKey_Lcom_arubanetworks_meridian_editor_EditorKey_Handler")]
			public virtual unsafe global::Selnora.Meridian.Maps.Directions.Directions.Builder SetAppKey (global::Selnora.Meridian.Editor.EditorKey appKey)
			{
				const string __id = "setAppKey.(Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/maps/directions/Directions$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null key is passed as a null Java reference; what the Java method does with it
				// is decided on the Java side.
				__args [0] = new JniArgumentValue ((appKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appKey).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Keeps appKey alive until the Java call has finished, since Java only received
				// its raw handle.
				GC.KeepAlive (appKey);
				return __r;
			}

			[Register ("setDestination", "(Lcom/arubanetworks/meridian/maps/directions/DirectionsDestination;)Lcom/arubanetworks/meridian/maps/directions/Directions$Builder;", "GetSetDestination_Lcom_arubanetworks_meridian_maps_directions_DirectionsDestination_Handler")]
			public virtual unsafe global::Selnora.Meridian.Maps.Directions.Directions.Builder SetDestination (global::Selnora.Meridian.Maps.Directions.DirectionsDestination destination)
			{
				// Signature: takes a DirectionsDestination and returns the nested Builder class,
				// written with $ as JNI requires.
				const string __id = "setDestination.(Lcom/arubanetworks/meridian/maps/directions/DirectionsDestination;)Lcom/arubanetworks/meridian/maps/directions/Directions$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((destination == null) ? IntPtr.Zero : ((global::Java.Lang.Object) destination).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Keeps destination reachable until the Java call has returned.
				GC.KeepAlive (destination);
				return __r;
			}

			[Register ("setListener", "(Lcom/arubanetworks/meridian/maps/directions/Directions$DirectionsRequestListener;)Lcom/arubanetworks/meridian/maps/directions/Directions$Builder;", "GetSetListener_Lcom_arubanetworks_meridian_maps_directions_Directions_DirectionsRequestListener_Handler")]
			public virtual unsafe global::Selnora.Meridian.Maps.Directions.Directions.Builder SetListener (global::Selnora.Meridian.Maps.Directions.Directions.IDirectionsRequestListener listener)
			{
				const string __id = "setListener.(Lcom/arubanetworks/meridian/maps/directions/Directions$DirectionsRequestListener;)Lcom/arubanetworks/meridian/maps/directions/Directions$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The listener may be a managed implementor or a wrapped Java object; in both
				// cases only its JNI handle crosses to Java.
				__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Keeps the listener wrapper alive through the call so its handle stays valid.
				GC.KeepAlive (listener);
				return __r;
			}

			[Register ("setReroute", "(Z)Lcom/arubanetworks/meridian/maps/directions/Directions$Builder;", "GetSetReroute_ZHandler")]
			public virtual unsafe global::Selnora.Meridian.Maps.Directions.Directions.Builder SetReroute (bool isReroute)
			{
				const string __id = "setReroute.(Z)Lcom/arubanetworks/meridian/maps/directions/Directions$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The boolean is stored by value in the argument slot, which is why this setter,
				// unlike the others, has no GC.KeepAlive.
				__args [0] = new JniArgumentValue (isReroute);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			[Register ("setSource", "(Lcom/arubanetworks/meridian/maps/directions/DirectionsSource;)Lcom/arubanetworks/meridian/maps/directions/Directions$Builder;", "GetSetSource_Lcom_arubanetworks_meridian_maps_directions_DirectionsSource_Handler")]
			public virtual unsafe global::Selnora.Meridian.Maps.Directions.Directions.Builder SetSource (global::Selnora.Meridian.Maps.Directions.DirectionsSource source)
			{
				const string __id = "setSource.(Lcom/arubanetworks/meridian/maps/directions/DirectionsSource;)Lcom/arubanetworks/meridian/maps/directions/Directions$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null source is passed as a null Java reference, like the other reference
				// setters.
				__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Keeps source reachable until Java has used its handle.
				GC.KeepAlive (source);
				return __r;
			}

			[Register ("setTransportType", "(Lcom/arubanetworks/meridian/maps/directions/TransportType;)Lcom/arubanetworks/meridian/maps/directions/Directions$Builder;", "GetSetTransportType_Lcom_arubanetworks_meridian_maps_directions_TransportType_Handler")]
			public virtual unsafe global::Selnora.Meridian.Maps.Directions.Directions.Builder SetTransportType (global::Selnora.Meridian.Maps.Directions.TransportType transportType)
			{
				const string __id = "setTransportType.(Lcom/arubanetworks/meridian/maps/directions/TransportType;)Lcom/arubanetworks/meridian/maps/directions/Directions$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Transport type is sent as a Java object reference, not as an integer code.
				__args [0] = new JniArgumentValue ((transportType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transportType).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				var __r = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Keeps transportType alive for the duration of the Java call.
				GC.KeepAlive (transportType);
				return __r;
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/interface[@name='Directions.DirectionsRequestListener']"
		[Register ("com/arubanetworks/meridian/maps/directions/Directions$DirectionsRequestListener", "", "Selnora.Meridian.Maps.Directions.Directions/IDirectionsRequestListenerInvoker")]
		public interface IDirectionsRequestListener : IJavaObject, IJavaPeerable
		{

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/interface[@name='Directions.DirectionsRequestListener']/method[@name='onDirectionsRequestCanceled' and count(parameter)=0]"
			[Register ("onDirectionsRequestCanceled", "()V", "GetOnDirectionsRequestCanceledHandler:Selnora.Meridian.Maps.Directions.Directions/IDirectionsRequestListenerInvoker, Selnora.Meridian")]
			void OnDirectionsRequestCanceled ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/interface[@name='Directions.DirectionsRequestListener']/method[@name='onDirectionsRequestComplete' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.maps.directions.DirectionsResponse']]"
			[Register ("onDirectionsRequestComplete", "(Lcom/arubanetworks/meridian/maps/directions/DirectionsResponse;)V", "GetOnDirectionsRequestComplete_Lcom_arubanetworks_meridian_maps_directions_DirectionsResponse_Handler:Selnora.Meridian.Maps.Directions.Directions/IDirectionsRequestListenerInvoker, Selnora.Meridian")]
			void OnDirectionsRequestComplete (global::Selnora.Meridian.Maps.Directions.DirectionsResponse p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/interface[@name='Directions.DirectionsRequestListener']/method[@name='onDirectionsRequestError' and count(parameter)=1 and parameter[1][@type='java.lang.Throwable']]"
			[Register ("onDirectionsRequestError", "(Ljava/lang/Throwable;)V", "GetOnDirectionsRequestError_Ljava_lang_Throwable_Handler:Selnora.Meridian.Maps.Directions.Directions/IDirectionsRequestListenerInvoker, Selnora.Meridian")]
			void OnDirectionsRequestError (global::Java.Lang.Throwable p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/interface[@name='Directions.DirectionsRequestListener']/method[@name='onDirectionsRequestStart' and count(parameter)=0]"
			[Register ("onDirectionsRequestStart", "()V", "GetOnDirectionsRequestStartHandler:Selnora.Meridian.Maps.Directions.Directions/IDirectionsRequestListenerInvoker, Selnora.Meridian")]
			void OnDirectionsRequestStart ();
		}
		
		/// <summary>
		/// Wraps a Java object that implements the listener interface so managed code can call it
		/// through IDirectionsRequestListener; the interface's Register attribute names this type
		/// as its invoker.
		/// </summary>
		[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/directions/Directions$DirectionsRequestListener", DoNotGenerateAcw=true)]
		internal class IDirectionsRequestListenerInvoker : global::Java.Lang.Object, IDirectionsRequestListener {

			/// <summary>
			/// Class handle of the Java interface itself, used only by Validate for the instance-of
			/// check.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Global reference to the wrapped object's concrete Java class; method ids are looked
			/// up on it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;
				
			/// <summary>
			/// Wraps a handle as the interface, reusing an existing managed peer when one exists.
			/// </summary>
			public static IDirectionsRequestListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IDirectionsRequestListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor, so a handle whose object does not implement the
			/// Java interface is rejected with an InvalidCastException naming its actual class
			/// before any wrapper state is set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.arubanetworks.meridian.maps.directions.Directions.DirectionsRequestListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference, then zeroes it so a second Dispose does not
			/// delete it again, before the base class releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass yields a local reference valid only in the current JNI frame; it is
			/// promoted to a global reference so it outlives the frame, and the local one is
			/// deleted at once.
			/// </summary>
			public IDirectionsRequestListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Member table keyed by the interface name; in this invoker it supplies java_class_ref
			/// and the managed peer type.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/directions/Directions$DirectionsRequestListener", typeof (IDirectionsRequestListenerInvoker));

			/// <summary>
			/// Exposes the interface table to the base class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the invoker type as the bound managed type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Returns the concrete class of the wrapped object rather than the interface, matching
			/// where method ids are looked up.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Cached delegate for onDirectionsRequestCanceled; the interface's Register attribute
			/// points its handler lookup at this invoker type.
			/// </summary>
			static Delegate cb_onDirectionsRequestCanceled;
#pragma warning disable 0169
			/// <summary>
			/// Creates the callback delegate once, then reuses it for every later registration.
			/// </summary>
			static Delegate GetOnDirectionsRequestCanceledHandler ()
			{
				if (cb_onDirectionsRequestCanceled == null)
					cb_onDirectionsRequestCanceled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDirectionsRequestCanceled);
				return cb_onDirectionsRequestCanceled;
			}

			/// <summary>
			/// Java-to-managed path used when a managed listener is called from Java; the peer is
			/// found without taking over the caller's reference.
			/// </summary>
			static void n_OnDirectionsRequestCanceled (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.IDirectionsRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnDirectionsRequestCanceled ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method id for the wrapped object's onDirectionsRequestCanceled; zero until the first
			/// call, then reused, and valid only for class_ref.
			/// </summary>
			IntPtr id_onDirectionsRequestCanceled;
			public unsafe void OnDirectionsRequestCanceled ()
			{
				// Looks the id up on the first call only, against the object's concrete class.
				if (id_onDirectionsRequestCanceled == IntPtr.Zero)
					id_onDirectionsRequestCanceled = JNIEnv.GetMethodID (class_ref, "onDirectionsRequestCanceled", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onDirectionsRequestCanceled);
			}

			/// <summary>
			/// Cached delegate for onDirectionsRequestComplete.
			/// </summary>
			static Delegate cb_onDirectionsRequestComplete_Lcom_arubanetworks_meridian_maps_directions_DirectionsResponse_;
#pragma warning disable 0169
			/// <summary>
			/// Handler factory named in the interface's Register attribute for
			/// onDirectionsRequestComplete.
			/// </summary>
			static Delegate GetOnDirectionsRequestComplete_Lcom_arubanetworks_meridian_maps_directions_DirectionsResponse_Handler ()
			{
				if (cb_onDirectionsRequestComplete_Lcom_arubanetworks_meridian_maps_directions_DirectionsResponse_ == null)
					cb_onDirectionsRequestComplete_Lcom_arubanetworks_meridian_maps_directions_DirectionsResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDirectionsRequestComplete_Lcom_arubanetworks_meridian_maps_directions_DirectionsResponse_);
				return cb_onDirectionsRequestComplete_Lcom_arubanetworks_meridian_maps_directions_DirectionsResponse_;
			}

			/// <summary>
			/// Converts both borrowed references, the listener and the response, to managed peers
			/// before calling the managed implementation.
			/// </summary>
			static void n_OnDirectionsRequestComplete_Lcom_arubanetworks_meridian_maps_directions_DirectionsResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Selnora.Meridian.Maps.Directions.Directions.IDirectionsRequestListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.IDirectionsRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Selnora.Meridian.Maps.Directions.DirectionsResponse p0 = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnDirectionsRequestComplete (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method id for onDirectionsRequestComplete, looked up lazily on the first call.
			/// </summary>
			IntPtr id_onDirectionsRequestComplete_Lcom_arubanetworks_meridian_maps_directions_DirectionsResponse_;
			public unsafe void OnDirectionsRequestComplete (global::Selnora.Meridian.Maps.Directions.DirectionsResponse p0)
			{
				if (id_onDirectionsRequestComplete_Lcom_arubanetworks_meridian_maps_directions_DirectionsResponse_ == IntPtr.Zero)
					id_onDirectionsRequestComplete_Lcom_arubanetworks_meridian_maps_directions_DirectionsResponse_ = JNIEnv.GetMethodID (class_ref, "onDirectionsRequestComplete", "(Lcom/arubanetworks/meridian/maps/directions/DirectionsResponse;)V");
				// One stack slot holding the response as a JNI value for the call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onDirectionsRequestComplete_Lcom_arubanetworks_meridian_maps_directions_DirectionsResponse_, __args);
			}

			/// <summary>
			/// Cached delegate for onDirectionsRequestError.
			/// </summary>
			static Delegate cb_onDirectionsRequestError_Ljava_lang_Throwable_;
#pragma warning disable 0169
			/// <summary>
			/// Handler factory named in the interface's Register attribute for
			/// onDirectionsRequestError.
			/// </summary>
			static Delegate GetOnDirectionsRequestError_Ljava_lang_Throwable_Handler ()
			{
				if (cb_onDirectionsRequestError_Ljava_lang_Throwable_ == null)
					cb_onDirectionsRequestError_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDirectionsRequestError_Ljava_lang_Throwable_);
				return cb_onDirectionsRequestError_Ljava_lang_Throwable_;
			}

			/// <summary>
			/// The Java Throwable is wrapped as Java.Lang.Throwable and handed to the managed
			/// listener as an argument, not thrown.
			/// </summary>
			static void n_OnDirectionsRequestError_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Selnora.Meridian.Maps.Directions.Directions.IDirectionsRequestListener __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.IDirectionsRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Throwable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnDirectionsRequestError (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Lazily filled method id for onDirectionsRequestError.
			/// </summary>
			IntPtr id_onDirectionsRequestError_Ljava_lang_Throwable_;
			public unsafe void OnDirectionsRequestError (global::Java.Lang.Throwable p0)
			{
				if (id_onDirectionsRequestError_Ljava_lang_Throwable_ == IntPtr.Zero)
					id_onDirectionsRequestError_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "onDirectionsRequestError", "(Ljava/lang/Throwable;)V");
				// Passes the Throwable as the single JNI argument.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onDirectionsRequestError_Ljava_lang_Throwable_, __args);
			}

			/// <summary>
			/// Cached delegate for onDirectionsRequestStart.
			/// </summary>
			static Delegate cb_onDirectionsRequestStart;
#pragma warning disable 0169
			/// <summary>
			/// Handler factory named in the interface's Register attribute for
			/// onDirectionsRequestStart.
			/// </summary>
			static Delegate GetOnDirectionsRequestStartHandler ()
			{
				if (cb_onDirectionsRequestStart == null)
					cb_onDirectionsRequestStart = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnDirectionsRequestStart);
				return cb_onDirectionsRequestStart;
			}

			/// <summary>
			/// Forwards a Java onDirectionsRequestStart call to the managed listener peer.
			/// </summary>
			static void n_OnDirectionsRequestStart (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.Directions.IDirectionsRequestListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnDirectionsRequestStart ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Lazily filled method id for onDirectionsRequestStart.
			/// </summary>
			IntPtr id_onDirectionsRequestStart;
			public unsafe void OnDirectionsRequestStart ()
			{
				// Same one-time id lookup as the other callbacks.
				if (id_onDirectionsRequestStart == IntPtr.Zero)
					id_onDirectionsRequestStart = JNIEnv.GetMethodID (class_ref, "onDirectionsRequestStart", "()V");
				JNIEnv.CallVoidMethod (Handle, id_onDirectionsRequestStart);
			}
		}

		/// <summary>
		/// Event data for a completed request; carries the DirectionsResponse passed to
		/// onDirectionsRequestComplete unchanged.
		/// </summary>
		public class DirectionsRequestCompleteEventArgs : global::System.EventArgs {
			public DirectionsRequestCompleteEventArgs (global::Selnora.Meridian.Maps.Directions.DirectionsResponse p0)
			{
				this.p0 = p0;
			}

			/// <summary>
			/// Set once in the constructor and exposed read-only through P0.
			/// </summary>
			global::Selnora.Meridian.Maps.Directions.DirectionsResponse p0;
			public global::Selnora.Meridian.Maps.Directions.DirectionsResponse P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Event data for a failed request; carries the Java Throwable passed to
		/// onDirectionsRequestError.
		/// </summary>
		public class DirectionsRequestErrorEventArgs : global::System.EventArgs {
			public DirectionsRequestErrorEventArgs (global::Java.Lang.Throwable p0)
			{
				this.p0 = p0;
			}

			/// <summary>
			/// Set once in the constructor and exposed read-only through P0.
			/// </summary>
			global::Java.Lang.Throwable p0;
			public global::Java.Lang.Throwable P0 {
				get { return p0; }
			}
		}
		
		/// <summary>
		/// A Java object of a separate Java class that implements the listener interface; each
		/// callback from Java runs the matching C# method below, which raises the corresponding
		/// event handler with the stored sender.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/arubanetworks/meridian/maps/directions/Directions_DirectionsRequestListenerImplementor")]
		internal sealed class IDirectionsRequestListenerImplementor : global::Java.Lang.Object, IDirectionsRequestListener {
			/// <summary>
			/// Passed as the sender argument to every handler, so subscribers see the object given
			/// at construction rather than this implementor.
			/// </summary>
			object sender;

			/// <summary>
			/// Public delegate fields, one per callback; null means no subscriber, and the callback
			/// is then silently ignored.
			/// </summary>
			public EventHandler OnDirectionsRequestCanceledHandler;
			public EventHandler<global::Selnora.Meridian.Maps.Directions.Directions.DirectionsRequestCompleteEventArgs> OnDirectionsRequestCompleteHandler;
			public EventHandler<global::Selnora.Meridian.Maps.Directions.Directions.DirectionsRequestErrorEventArgs> OnDirectionsRequestErrorHandler;
			public EventHandler OnDirectionsRequestStartHandler;

			/// <summary>
			/// Creates the Java implementor object with its no-argument constructor in two steps;
			/// the base constructor takes over the local reference returned by StartCreateInstance.
			/// </summary>
			public IDirectionsRequestListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/arubanetworks/meridian/maps/directions/Directions_DirectionsRequestListenerImplementor", "()V", Array.Empty<JValue> ()),
				JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java constructor after the base has stored the handle, then records the
				// sender.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", Array.Empty<JValue> ());
				this.sender = sender;
			}

			public void OnDirectionsRequestCanceled ()
			{
				// Copies the field to a local first, so a handler removed on another thread
				// between the null test and the call cannot leave a null delegate to invoke.
				var __h = OnDirectionsRequestCanceledHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			public void OnDirectionsRequestComplete (global::Selnora.Meridian.Maps.Directions.DirectionsResponse p0)
			{
				// Same copy-then-test pattern, wrapping the response in
				// DirectionsRequestCompleteEventArgs.
				var __h = OnDirectionsRequestCompleteHandler;
				if (__h != null)
					__h (sender, new global::Selnora.Meridian.Maps.Directions.Directions.DirectionsRequestCompleteEventArgs (p0));
			}

			public void OnDirectionsRequestError (global::Java.Lang.Throwable p0)
			{
				// Same copy-then-test pattern, wrapping the Throwable in
				// DirectionsRequestErrorEventArgs.
				var __h = OnDirectionsRequestErrorHandler;
				if (__h != null)
					__h (sender, new global::Selnora.Meridian.Maps.Directions.Directions.DirectionsRequestErrorEventArgs (p0));
			}

			public void OnDirectionsRequestStart ()
			{
				// Start carries no data, so an empty EventArgs is sent, as for cancellation.
				var __h = OnDirectionsRequestStartHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// True only when all four handler fields are null; for example, after the last
			/// remaining subscriber to any callback is removed, this returns true and lets callers
			/// tell the implementor is no longer in use.
			/// </summary>
			internal static bool __IsEmpty (IDirectionsRequestListenerImplementor value)
			{
				return
					value.OnDirectionsRequestCanceledHandler == null &&
					value.OnDirectionsRequestCompleteHandler == null &&
					value.OnDirectionsRequestErrorHandler == null &&
					value.OnDirectionsRequestStartHandler == null;
			}
		}
	}
}
