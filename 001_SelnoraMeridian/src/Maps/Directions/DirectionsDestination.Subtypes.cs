/*
 * Exposes five Java nested classes of DirectionsDestination to C# as managed wrapper classes.
 * MapPoint, PlacemarkKey and PlacemarkType extend DirectionsDestination, and FriendPoint and
 * TagPoint extend MapPoint. Each class keeps its own static JniPeerMembers table, and every
 * property and method uses it to look up a Java method by name and JNI signature and call it on
 * the wrapped Java object. Calls also run the other way: the static n_ callbacks, built lazily by
 * the Get...Handler methods named in each Register attribute, carry Java calls to a managed
 * subclass's override. Object arguments go out as raw handles kept reachable until the call
 * returns, and returned local references are taken over and wrapped.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps.Directions
{
	public partial class DirectionsDestination {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.FriendPoint']"
		[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/directions/DirectionsDestination$FriendPoint", DoNotGenerateAcw=true)]
		public class FriendPoint : global::Selnora.Meridian.Maps.Directions.DirectionsDestination.MapPoint {

			/// <summary>
			/// FriendPoint inherits MapKey and PointF from MapPoint. This table is bound to the
			/// $FriendPoint Java class, so the lookups made below resolve against FriendPoint
			/// rather than against its parent.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/directions/DirectionsDestination$FriendPoint", typeof (FriendPoint));

			/// <summary>
			/// Handle of the Java class object for FriendPoint; the new modifier hides
			/// MapPoint.class_ref, which would otherwise return the parent's class.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Returns this class's own table, so instance calls made for a FriendPoint use the
			/// FriendPoint Java class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
			/// corresponds to; the binding runtime reads them when handling instances whose runtime
			/// type is a managed subclass.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used by the runtime to wrap a Java FriendPoint that already exists; transfer says
			/// whether this wrapper takes over javaReference or only borrows it.
			/// </summary>
			protected FriendPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates a new Java FriendPoint through its no-argument constructor and binds it to
			/// this wrapper.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe FriendPoint () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// The base call leaves the handle at zero, so a nonzero Handle means a Java object
				// is already attached, as when Java itself created the instance, and a second one
				// must not be made.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// Allocates the Java object for the runtime type of this, so a managed
					// subclass gets its own Java class instead of plain FriendPoint; the Java
					// constructor has not run yet.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					// Attaches the handle before the Java constructor runs and takes over the
					// local reference, so calls the constructor makes back into managed code find
					// this wrapper.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Runs the ()V constructor on the object allocated above; the order start,
					// SetHandle, finish has to be kept.
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Delegate for the Java-to-managed updateInitialLocation callback; stays null until
			/// the handler below is first asked for it.
			/// </summary>
			static Delegate? cb_updateInitialLocation;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute on UpdateInitialLocation; the runtime asks for it
			/// when a managed subclass overrides that method. The delegate is built on the first
			/// call and the cached one is returned afterwards.
			/// </summary>
			static Delegate GetUpdateInitialLocationHandler ()
			{
				if (cb_updateInitialLocation is null)
					cb_updateInitialLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UpdateInitialLocation);
				return cb_updateInitialLocation;
			}

			/// <summary>
			/// Entry point for Java calls to updateInitialLocation on an object with a managed
			/// override; native__this is borrowed from the caller, hence DoNotTransfer.
			/// </summary>
			static void n_UpdateInitialLocation (IntPtr jnienv, IntPtr native__this)
			{
				Selnora.Meridian.Maps.Directions.DirectionsDestination.FriendPoint __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination.FriendPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Dispatches virtually, so the subclass override runs.
				__this.UpdateInitialLocation ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.FriendPoint']/method[@name='updateInitialLocation' and count(parameter)=0]"
			[Register ("updateInitialLocation", "()V", "GetUpdateInitialLocationHandler")]
			public virtual unsafe void UpdateInitialLocation ()
			{
				// The key is the Java method name plus its JNI signature; ()V means no arguments
				// and a void return.
				const string __id = "updateInitialLocation.()V";
				try {
					// Calls the Java updateInitialLocation on this object; a Java exception thrown
					// there surfaces as a managed exception.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.MapPoint']"
		[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/directions/DirectionsDestination$MapPoint", DoNotGenerateAcw=true)]
		public class MapPoint : global::Selnora.Meridian.Maps.Directions.DirectionsDestination {

			/// <summary>
			/// MapPoint wraps the $MapPoint Java class and adds two read-write properties, MapKey
			/// and PointF, each mapped onto a Java getter and setter pair.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/directions/DirectionsDestination$MapPoint", typeof (MapPoint));

			/// <summary>
			/// new hides DirectionsDestination.class_ref, so MapPoint.class_ref yields the
			/// $MapPoint class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// Wraps an existing Java MapPoint, for instance when a Java method returns one to
			/// managed code.
			/// </summary>
			protected MapPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public unsafe MapPoint () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// Skips allocation when a Java object is already attached.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// Uses the runtime type of this, so FriendPoint, TagPoint or a managed
					// subclass do not end up as plain MapPoint objects on the Java side.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the getMapKey callback, created on first request.
			/// </summary>
			static Delegate? cb_getMapKey;
#pragma warning disable 0169
			static Delegate GetGetMapKeyHandler ()
			{
				if (cb_getMapKey is null)
					cb_getMapKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMapKey);
				return cb_getMapKey;
			}

			/// <summary>
			/// Java calls this when a managed subclass overrides the MapKey getter; the value goes
			/// back as a new local reference, or a zero handle for null, which the Java caller then
			/// owns.
			/// </summary>
			static IntPtr n_GetMapKey (IntPtr jnienv, IntPtr native__this)
			{
				Selnora.Meridian.Maps.Directions.DirectionsDestination.MapPoint __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination.MapPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.MapKey);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Handler for setMapKey, named in the Register attribute on the MapKey setter; its
			/// cache field is declared below these methods.
			/// </summary>
			static Delegate GetSetMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_Handler ()
			{
				if (cb_setMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_ is null)
					cb_setMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_);
				return cb_setMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_;
			}

			/// <summary>
			/// Wraps the incoming EditorKey without taking ownership of native_mapKey, which
			/// belongs to the Java caller, then assigns it through the overridable managed setter.
			/// </summary>
			static void n_SetMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mapKey)
			{
				Selnora.Meridian.Maps.Directions.DirectionsDestination.MapPoint __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination.MapPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				Selnora.Meridian.Editor.EditorKey? value = global::Java.Lang.Object.GetObject<Selnora.Meridian.Editor.EditorKey> (native_mapKey, JniHandleOwnership.DoNotTransfer)!;
				__this.MapKey = value;
			}
#pragma warning restore 0169

			static Delegate? cb_setMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.MapPoint']/method[@name='getMapKey' and count(parameter)=0]"
			public virtual unsafe global::Selnora.Meridian.Editor.EditorKey? MapKey {
				// The getter and setter each carry their own Register attribute because Java sees
				// them as two methods, getMapKey and setMapKey.
				[Register ("getMapKey", "()Lcom/arubanetworks/meridian/editor/EditorKey;", "GetGetMapKeyHandler")]
				get {
					const string __id = "getMapKey.()Lcom/arubanetworks/meridian/editor/EditorKey;";
					try {
						// Java returns a local reference; TransferLocalRef hands it to the wrapper
						// so the local reference is freed, and a null result gives null.
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<Selnora.Meridian.Editor.EditorKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				[Register ("setMapKey", "(Lcom/arubanetworks/meridian/editor/EditorKey;)V", "GetSetMapKey_Lcom_arubanetworks_meridian_editor_EditorKey_Handler")]
				set {
					const string __id = "setMapKey.(Lcom/arubanetworks/meridian/editor/EditorKey;)V";
					try {
						// A single argument slot on the stack, so the call allocates nothing on
						// the heap.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null value is sent as a zero handle, which Java receives as null.
						__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Keeps the managed EditorKey reachable until the Java call returns, so
						// its handle cannot be released while Java is still using it.
						global::System.GC.KeepAlive (value);
					}
				}
			}

			/// <summary>
			/// Cached delegate for the getPointF callback; same lazy pattern as getMapKey.
			/// </summary>
			static Delegate? cb_getPointF;
#pragma warning disable 0169
			static Delegate GetGetPointFHandler ()
			{
				if (cb_getPointF is null)
					cb_getPointF = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPointF);
				return cb_getPointF;
			}

			/// <summary>
			/// Returns the override's PointF to Java as a new local reference, or a zero handle for
			/// null.
			/// </summary>
			static IntPtr n_GetPointF (IntPtr jnienv, IntPtr native__this)
			{
				Selnora.Meridian.Maps.Directions.DirectionsDestination.MapPoint __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination.MapPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.PointF);
			}
#pragma warning restore 0169

#pragma warning disable 0169
			/// <summary>
			/// Handler for setPointF, named in the Register attribute on the PointF setter.
			/// </summary>
			static Delegate GetSetPointF_Landroid_graphics_PointF_Handler ()
			{
				if (cb_setPointF_Landroid_graphics_PointF_ is null)
					cb_setPointF_Landroid_graphics_PointF_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPointF_Landroid_graphics_PointF_);
				return cb_setPointF_Landroid_graphics_PointF_;
			}

			/// <summary>
			/// Borrows native_pointF without taking ownership and assigns it through the managed
			/// setter, so an override sees the value.
			/// </summary>
			static void n_SetPointF_Landroid_graphics_PointF_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pointF)
			{
				Selnora.Meridian.Maps.Directions.DirectionsDestination.MapPoint __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination.MapPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.PointF? value = global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (native_pointF, JniHandleOwnership.DoNotTransfer)!;
				__this.PointF = value;
			}
#pragma warning restore 0169

			static Delegate? cb_setPointF_Landroid_graphics_PointF_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.MapPoint']/method[@name='getPointF' and count(parameter)=0]"
			public virtual unsafe global::Android.Graphics.PointF? PointF {
				[Register ("getPointF", "()Landroid/graphics/PointF;", "GetGetPointFHandler")]
				get {
					const string __id = "getPointF.()Landroid/graphics/PointF;";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						// Wraps the Java PointF as Android.Graphics.PointF and frees the returned
						// local reference; null maps to null.
						return global::Java.Lang.Object.GetObject<global::Android.Graphics.PointF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				[Register ("setPointF", "(Landroid/graphics/PointF;)V", "GetSetPointF_Landroid_graphics_PointF_Handler")]
				set {
					const string __id = "setPointF.(Landroid/graphics/PointF;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Passes the existing handle of value, or zero for null.
						__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
						// Holds value alive across the call for the same reason as in MapKey.
						global::System.GC.KeepAlive (value);
					}
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.PlacemarkKey']"
		[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/directions/DirectionsDestination$PlacemarkKey", DoNotGenerateAcw=true)]
		public class PlacemarkKey : global::Selnora.Meridian.Maps.Directions.DirectionsDestination {

			/// <summary>
			/// PlacemarkKey wraps the $PlacemarkKey Java class; unlike MapPoint, it exposes its
			/// EditorKey through explicit GetPlacemarkKey and SetPlacemarkKey methods rather than a
			/// property.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/directions/DirectionsDestination$PlacemarkKey", typeof (PlacemarkKey));

			/// <summary>
			/// Hides the parent class_ref with the handle of the $PlacemarkKey class.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// Wraps an existing Java PlacemarkKey object.
			/// </summary>
			protected PlacemarkKey (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public unsafe PlacemarkKey () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// A nonzero handle means a Java object already exists for this instance.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// The Java class is chosen from the runtime type of this, so a managed
					// subclass keeps its own Java class.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the getPlacemarkKey callback.
			/// </summary>
			static Delegate? cb_getPlacemarkKey;
#pragma warning disable 0169
			static Delegate GetGetPlacemarkKeyHandler ()
			{
				if (cb_getPlacemarkKey is null)
					cb_getPlacemarkKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPlacemarkKey);
				return cb_getPlacemarkKey;
			}

			/// <summary>
			/// Runs the managed GetPlacemarkKey, possibly an override, and returns the key to Java
			/// as a new local reference.
			/// </summary>
			static IntPtr n_GetPlacemarkKey (IntPtr jnienv, IntPtr native__this)
			{
				Selnora.Meridian.Maps.Directions.DirectionsDestination.PlacemarkKey __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination.PlacemarkKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.GetPlacemarkKey ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.PlacemarkKey']/method[@name='getPlacemarkKey' and count(parameter)=0]"
			[Register ("getPlacemarkKey", "()Lcom/arubanetworks/meridian/editor/EditorKey;", "GetGetPlacemarkKeyHandler")]
			public virtual unsafe global::Selnora.Meridian.Editor.EditorKey? GetPlacemarkKey ()
			{
				const string __id = "getPlacemarkKey.()Lcom/arubanetworks/meridian/editor/EditorKey;";
				try {
					// The returned local reference is taken over by the wrapper; a null Java
					// result yields null.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<Selnora.Meridian.Editor.EditorKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the setPlacemarkKey callback.
			/// </summary>
			static Delegate? cb_setPlacemarkKey_Lcom_arubanetworks_meridian_editor_EditorKey_;
#pragma warning disable 0169
			static Delegate GetSetPlacemarkKey_Lcom_arubanetworks_meridian_editor_EditorKey_Handler ()
			{
				if (cb_setPlacemarkKey_Lcom_arubanetworks_meridian_editor_EditorKey_ is null)
					cb_setPlacemarkKey_Lcom_arubanetworks_meridian_editor_EditorKey_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPlacemarkKey_Lcom_arubanetworks_meridian_editor_EditorKey_);
				return cb_setPlacemarkKey_Lcom_arubanetworks_meridian_editor_EditorKey_;
			}

			/// <summary>
			/// Borrows native_placemarkKey without taking ownership, then passes the wrapped key to
			/// the virtual SetPlacemarkKey.
			/// </summary>
			static void n_SetPlacemarkKey_Lcom_arubanetworks_meridian_editor_EditorKey_ (IntPtr jnienv, IntPtr native__this, IntPtr native_placemarkKey)
			{
				Selnora.Meridian.Maps.Directions.DirectionsDestination.PlacemarkKey __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination.PlacemarkKey> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Selnora.Meridian.Editor.EditorKey? placemarkKey = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (native_placemarkKey, JniHandleOwnership.DoNotTransfer)!;
				__this.SetPlacemarkKey (placemarkKey);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.PlacemarkKey']/method[@name='setPlacemarkKey' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.editor.EditorKey']]"
			[Register ("setPlacemarkKey", "(Lcom/arubanetworks/meridian/editor/EditorKey;)V", "GetSetPlacemarkKey_Lcom_arubanetworks_meridian_editor_EditorKey_Handler")]
			public virtual unsafe void SetPlacemarkKey (global::Selnora.Meridian.Editor.EditorKey? placemarkKey)
			{
				const string __id = "setPlacemarkKey.(Lcom/arubanetworks/meridian/editor/EditorKey;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null key is sent to Java as a zero handle.
					__args [0] = new JniArgumentValue (placemarkKey == null ? IntPtr.Zero : ((global::Java.Lang.Object) placemarkKey).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps placemarkKey reachable until Java has returned.
					global::System.GC.KeepAlive (placemarkKey);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.PlacemarkType']"
		[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/directions/DirectionsDestination$PlacemarkType", DoNotGenerateAcw=true)]
		public class PlacemarkType : global::Selnora.Meridian.Maps.Directions.DirectionsDestination {

			/// <summary>
			/// PlacemarkType wraps the $PlacemarkType Java class and carries a single value that
			/// crosses the boundary as a Java String.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/directions/DirectionsDestination$PlacemarkType", typeof (PlacemarkType));

			/// <summary>
			/// Hides the parent class_ref with the handle of the $PlacemarkType class.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// Wraps an existing Java PlacemarkType object.
			/// </summary>
			protected PlacemarkType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public unsafe PlacemarkType () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// Returns early when a Java object is already attached.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the getPlacemarkType callback.
			/// </summary>
			static Delegate? cb_getPlacemarkType;
#pragma warning disable 0169
			static Delegate GetGetPlacemarkTypeHandler ()
			{
				if (cb_getPlacemarkType is null)
					cb_getPlacemarkType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPlacemarkType);
				return cb_getPlacemarkType;
			}

			/// <summary>
			/// Java calls this when a managed subclass overrides GetPlacemarkType.
			/// </summary>
			static IntPtr n_GetPlacemarkType (IntPtr jnienv, IntPtr native__this)
			{
				Selnora.Meridian.Maps.Directions.DirectionsDestination.PlacemarkType __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination.PlacemarkType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Turns the managed string into a new Java String local reference that the Java
				// caller owns.
				return JNIEnv.NewString (__this.GetPlacemarkType ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.PlacemarkType']/method[@name='getPlacemarkType' and count(parameter)=0]"
			[Register ("getPlacemarkType", "()Ljava/lang/String;", "GetGetPlacemarkTypeHandler")]
			public virtual unsafe string? GetPlacemarkType ()
			{
				const string __id = "getPlacemarkType.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Copies the Java String into a managed string and frees the local reference;
					// a null Java result gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the setPlacemarkType callback.
			/// </summary>
			static Delegate? cb_setPlacemarkType_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetPlacemarkType_Ljava_lang_String_Handler ()
			{
				if (cb_setPlacemarkType_Ljava_lang_String_ is null)
					cb_setPlacemarkType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPlacemarkType_Ljava_lang_String_);
				return cb_setPlacemarkType_Ljava_lang_String_;
			}

			static void n_SetPlacemarkType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_placemarkType)
			{
				Selnora.Meridian.Maps.Directions.DirectionsDestination.PlacemarkType __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination.PlacemarkType> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the borrowed Java String into a managed string; DoNotTransfer leaves the
				// caller's reference alone.
				string? placemarkType = JNIEnv.GetString (native_placemarkType, JniHandleOwnership.DoNotTransfer)!;
				__this.SetPlacemarkType (placemarkType);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.PlacemarkType']/method[@name='setPlacemarkType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPlacemarkType", "(Ljava/lang/String;)V", "GetSetPlacemarkType_Ljava_lang_String_Handler")]
			public virtual unsafe void SetPlacemarkType (string? placemarkType)
			{
				const string __id = "setPlacemarkType.(Ljava/lang/String;)V";
				// Creates a Java String local reference before the call; unlike the object
				// setters, which pass a handle that already exists, this reference is owned here
				// and must be freed.
				var native_placemarkType = JNIEnv.NewString (placemarkType);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_placemarkType);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the String reference even if the Java call throws; no KeepAlive is
					// needed because the managed string is not a wrapper.
					JNIEnv.DeleteLocalRef (native_placemarkType);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.TagPoint']"
		[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/directions/DirectionsDestination$TagPoint", DoNotGenerateAcw=true)]
		public class TagPoint : global::Selnora.Meridian.Maps.Directions.DirectionsDestination.MapPoint {

			/// <summary>
			/// TagPoint wraps the $TagPoint Java class and derives from MapPoint. It adds two
			/// read-only location properties, plus UpdateInitialLocation and UpdateLocation, which
			/// call straight through to Java.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/directions/DirectionsDestination$TagPoint", typeof (TagPoint));

			/// <summary>
			/// Hides MapPoint.class_ref with the handle of the $TagPoint class.
			/// </summary>
			internal static new IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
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
			/// Wraps an existing Java TagPoint object.
			/// </summary>
			protected TagPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public unsafe TagPoint () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "()V";

				// Skips creation when Java already supplied the object.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, null);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the getCurrentLocation callback; the property has no setter, so
			/// no set handler exists.
			/// </summary>
			static Delegate? cb_getCurrentLocation;
#pragma warning disable 0169
			static Delegate GetGetCurrentLocationHandler ()
			{
				if (cb_getCurrentLocation is null)
					cb_getCurrentLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCurrentLocation);
				return cb_getCurrentLocation;
			}

			/// <summary>
			/// Returns the override's CurrentLocation to Java as a new local reference.
			/// </summary>
			static IntPtr n_GetCurrentLocation (IntPtr jnienv, IntPtr native__this)
			{
				Selnora.Meridian.Maps.Directions.DirectionsDestination.TagPoint __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination.TagPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.CurrentLocation);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the getInitialLocation callback.
			/// </summary>
			static Delegate? cb_getInitialLocation;
#pragma warning disable 0169
			static Delegate GetGetInitialLocationHandler ()
			{
				if (cb_getInitialLocation is null)
					cb_getInitialLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInitialLocation);
				return cb_getInitialLocation;
			}

			/// <summary>
			/// Returns the override's InitialLocation to Java as a new local reference, or a zero
			/// handle for null.
			/// </summary>
			static IntPtr n_GetInitialLocation (IntPtr jnienv, IntPtr native__this)
			{
				Selnora.Meridian.Maps.Directions.DirectionsDestination.TagPoint __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination.TagPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.InitialLocation);
			}
#pragma warning restore 0169

			/// <summary>
			/// TagPoint declares its own copy of this cache and handler, separate from
			/// FriendPoint's, because each class registers its own updateInitialLocation.
			/// </summary>
			static Delegate? cb_updateInitialLocation;
#pragma warning disable 0169
			static Delegate GetUpdateInitialLocationHandler ()
			{
				if (cb_updateInitialLocation is null)
					cb_updateInitialLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_UpdateInitialLocation);
				return cb_updateInitialLocation;
			}

			/// <summary>
			/// Routes a Java updateInitialLocation call to the managed override, borrowing
			/// native__this.
			/// </summary>
			static void n_UpdateInitialLocation (IntPtr jnienv, IntPtr native__this)
			{
				Selnora.Meridian.Maps.Directions.DirectionsDestination.TagPoint __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination.TagPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.UpdateInitialLocation ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the updateLocation callback.
			/// </summary>
			static Delegate? cb_updateLocation_Lcom_arubanetworks_meridian_location_MeridianLocation_;
#pragma warning disable 0169
			static Delegate GetUpdateLocation_Lcom_arubanetworks_meridian_location_MeridianLocation_Handler ()
			{
				if (cb_updateLocation_Lcom_arubanetworks_meridian_location_MeridianLocation_ is null)
					cb_updateLocation_Lcom_arubanetworks_meridian_location_MeridianLocation_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_UpdateLocation_Lcom_arubanetworks_meridian_location_MeridianLocation_);
				return cb_updateLocation_Lcom_arubanetworks_meridian_location_MeridianLocation_;
			}

			/// <summary>
			/// Borrows both the target and the MeridianLocation argument from the Java caller
			/// without taking ownership.
			/// </summary>
			static void n_UpdateLocation_Lcom_arubanetworks_meridian_location_MeridianLocation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_location)
			{
				Selnora.Meridian.Maps.Directions.DirectionsDestination.TagPoint __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination.TagPoint> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Selnora.Meridian.Location.MeridianLocation? location = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianLocation> (native_location, JniHandleOwnership.DoNotTransfer)!;
				// Virtual call, so a managed override of UpdateLocation receives the location.
				__this.UpdateLocation (location);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.TagPoint']/method[@name='getCurrentLocation' and count(parameter)=0]"
			public virtual unsafe global::Selnora.Meridian.Location.MeridianLocation? CurrentLocation {
				[Register ("getCurrentLocation", "()Lcom/arubanetworks/meridian/location/MeridianLocation;", "GetGetCurrentLocationHandler")]
				get {
					const string __id = "getCurrentLocation.()Lcom/arubanetworks/meridian/location/MeridianLocation;";
					try {
						// The getter takes over the returned local reference and yields null when
						// Java returns null.
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.MeridianLocation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.TagPoint']/method[@name='getInitialLocation' and count(parameter)=0]"
			public virtual unsafe global::Selnora.Meridian.Location.MeridianLocation? InitialLocation {
				[Register ("getInitialLocation", "()Lcom/arubanetworks/meridian/location/MeridianLocation;", "GetGetInitialLocationHandler")]
				get {
					const string __id = "getInitialLocation.()Lcom/arubanetworks/meridian/location/MeridianLocation;";
					try {
						// Same pattern as CurrentLocation but bound to getInitialLocation.
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
						return global::Java.Lang.Object.GetObject<Selnora.Meridian.Location.MeridianLocation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.TagPoint']/method[@name='updateInitialLocation' and count(parameter)=0]"
			[Register ("updateInitialLocation", "()V", "GetUpdateInitialLocationHandler")]
			public virtual unsafe void UpdateInitialLocation ()
			{
				const string __id = "updateInitialLocation.()V";
				try {
					// Calls the Java updateInitialLocation with no arguments; this overload is
					// bound to the TagPoint Java class.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination.TagPoint']/method[@name='updateLocation' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.location.MeridianLocation']]"
			[Register ("updateLocation", "(Lcom/arubanetworks/meridian/location/MeridianLocation;)V", "GetUpdateLocation_Lcom_arubanetworks_meridian_location_MeridianLocation_Handler")]
			public virtual unsafe void UpdateLocation (global::Selnora.Meridian.Location.MeridianLocation? location)
			{
				const string __id = "updateLocation.(Lcom/arubanetworks/meridian/location/MeridianLocation;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null location is sent as a zero handle.
					__args [0] = new JniArgumentValue (location == null ? IntPtr.Zero : ((global::Java.Lang.Object) location).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps location reachable until the Java call returns.
					global::System.GC.KeepAlive (location);
				}
			}
		}
	}
}
