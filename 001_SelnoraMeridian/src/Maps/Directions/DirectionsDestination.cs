/*
 * Wraps the Java DirectionsDestination class, which implements java.io.Serializable, as the
 * managed base class that MapPoint, PlacemarkKey and PlacemarkType extend. Its static factories
 * marshal their arguments into JNI values, call a static Java method and wrap the object or list
 * it returns. SearchExclusions maps a Java list of EditorKey values onto an IList in both
 * directions, and its n_ callbacks carry Java calls to a managed override of that property. All
 * calls go through one static JniPeerMembers table, keyed by method name and JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps.Directions
{
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/directions/DirectionsDestination", DoNotGenerateAcw=true)]
	public partial class DirectionsDestination : global::Java.Lang.Object, global::Java.IO.ISerializable {

		/// <summary>
		/// Member table bound to the Java DirectionsDestination class; each nested subclass
		/// declares its own, so its lookups resolve against its own Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/directions/DirectionsDestination", typeof (DirectionsDestination));

		/// <summary>
		/// Handle of the Java class object for DirectionsDestination.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the runtime the Java class and managed type of
		/// this wrapper, for instances whose runtime type is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; nested classes chain to this when the runtime wraps one
		/// of them.
		/// </summary>
		protected DirectionsDestination (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java DirectionsDestination through its no-argument constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe DirectionsDestination () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero handle means Java already created the object, so no second one is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for the runtime type of this, then attaches the handle
				// before the constructor runs so callbacks from it find this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getSearchExclusions callback.
		/// </summary>
		static Delegate? cb_getSearchExclusions;
#pragma warning disable 0169
		static Delegate GetGetSearchExclusionsHandler ()
		{
			if (cb_getSearchExclusions is null)
				cb_getSearchExclusions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSearchExclusions);
			return cb_getSearchExclusions;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides the SearchExclusions getter.
		/// </summary>
		static IntPtr n_GetSearchExclusions (IntPtr jnienv, IntPtr native__this)
		{
			Selnora.Meridian.Maps.Directions.DirectionsDestination __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed list into a Java list local reference that the Java caller
			// takes over; null gives a zero handle.
			return global::Android.Runtime.JavaList<Selnora.Meridian.Editor.EditorKey>.ToLocalJniHandle (__this.SearchExclusions);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetSearchExclusions_Ljava_util_List_Handler ()
		{
			if (cb_setSearchExclusions_Ljava_util_List_ is null)
				cb_setSearchExclusions_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSearchExclusions_Ljava_util_List_);
			return cb_setSearchExclusions_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps the borrowed Java list as an IList of EditorKey without taking its reference, then
		/// assigns it through the overridable setter.
		/// </summary>
		static void n_SetSearchExclusions_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_searchExclusions)
		{
			Selnora.Meridian.Maps.Directions.DirectionsDestination __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<Selnora.Meridian.Editor.EditorKey>? value = global::Android.Runtime.JavaList<Selnora.Meridian.Editor.EditorKey>.FromJniHandle (native_searchExclusions, JniHandleOwnership.DoNotTransfer);
			__this.SearchExclusions = value!;
		}
#pragma warning restore 0169

		static Delegate? cb_setSearchExclusions_Ljava_util_List_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination']/method[@name='getSearchExclusions' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<Selnora.Meridian.Editor.EditorKey>? SearchExclusions {
			[Register ("getSearchExclusions", "()Ljava/util/List;", "GetGetSearchExclusionsHandler")]
			get {
				const string __id = "getSearchExclusions.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.List as an IList of EditorKey and takes over
					// the local reference; a null Java list gives null.
					return global::Android.Runtime.JavaList<Selnora.Meridian.Editor.EditorKey>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSearchExclusions", "(Ljava/util/List;)V", "GetSetSearchExclusions_Ljava_util_List_Handler")]
			set {
				const string __id = "setSearchExclusions.(Ljava/util/List;)V";
				// Builds the Java list handle before the try, so the finally block can free it
				// whether or not the call throws.
				var native_value = global::Android.Runtime.JavaList<Selnora.Meridian.Editor.EditorKey>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the list reference made above, then keeps value reachable until the
					// call is done.
					JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination']/method[@name='forMapPoint' and count(parameter)=2 and parameter[1][@type='com.arubanetworks.meridian.editor.EditorKey'] and parameter[2][@type='android.graphics.PointF']]"
		[global::Android.Runtime.Register ("forMapPoint", "(Lcom/arubanetworks/meridian/editor/EditorKey;Landroid/graphics/PointF;)Lcom/arubanetworks/meridian/maps/directions/DirectionsDestination;", "")]
		public static unsafe global::Selnora.Meridian.Maps.Directions.DirectionsDestination? ForMapPoint (global::Selnora.Meridian.Editor.EditorKey? mapKey, global::Android.Graphics.PointF? point)
		{
			// Calls the static Java forMapPoint. Either argument may be null and is then sent as a
			// zero handle. The result is wrapped by the class of the Java object, so it can be
			// tested against nested types such as MapPoint.
			const string __id = "forMapPoint.(Lcom/arubanetworks/meridian/editor/EditorKey;Landroid/graphics/PointF;)Lcom/arubanetworks/meridian/maps/directions/DirectionsDestination;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (mapKey is null ? IntPtr.Zero : ((global::Java.Lang.Object) mapKey).Handle);
				__args [1] = new JniArgumentValue (point is null ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
				// StaticMethods calls the method on the class itself, with no instance involved.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers stay reachable until the static call returns.
				global::System.GC.KeepAlive (mapKey);
				global::System.GC.KeepAlive (point);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination']/method[@name='forPlacemarkKey' and count(parameter)=1 and parameter[1][@type='com.arubanetworks.meridian.editor.EditorKey']]"
		[global::Android.Runtime.Register ("forPlacemarkKey", "(Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/maps/directions/DirectionsDestination;", "")]
		public static unsafe global::Selnora.Meridian.Maps.Directions.DirectionsDestination? ForPlacemarkKey (global::Selnora.Meridian.Editor.EditorKey? placemarkKey)
		{
			// Calls the static Java forPlacemarkKey with one EditorKey, or a zero handle when it
			// is null.
			const string __id = "forPlacemarkKey.(Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/maps/directions/DirectionsDestination;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (placemarkKey is null ? IntPtr.Zero : ((global::Java.Lang.Object) placemarkKey).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Takes over the returned local reference; a null Java result gives null.
				return global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps placemarkKey reachable until Java has returned.
				global::System.GC.KeepAlive (placemarkKey);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination']/method[@name='forPlacemarkKeys' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;com.arubanetworks.meridian.editor.EditorKey&gt;']]"
		[global::Android.Runtime.Register ("forPlacemarkKeys", "(Ljava/util/Collection;)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.Directions.DirectionsDestination> ForPlacemarkKeys (global::System.Collections.Generic.ICollection<global::Selnora.Meridian.Editor.EditorKey>? placemarkKeys)
		{
			// Builds one destination per key, calling the static Java forPlacemarkKeys.
			const string __id = "forPlacemarkKeys.(Ljava/util/Collection;)Ljava/util/List;";
			// Turns placemarkKeys into a Java collection local reference, owned here and freed in
			// finally.
			var native_placemarkKeys = global::Android.Runtime.JavaCollection<global::Selnora.Meridian.Editor.EditorKey>.ToLocalJniHandle (placemarkKeys);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_placemarkKeys);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned Java list as an IList of DirectionsDestination, taking over
				// the local reference.
				return global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.Directions.DirectionsDestination>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the collection reference even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_placemarkKeys);
				global::System.GC.KeepAlive (placemarkKeys);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsDestination']/method[@name='forPlacemarkType' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("forPlacemarkType", "(Ljava/lang/String;)Lcom/arubanetworks/meridian/maps/directions/DirectionsDestination;", "")]
		public static unsafe global::Selnora.Meridian.Maps.Directions.DirectionsDestination? ForPlacemarkType (string? placemarkType)
		{
			// Calls the static Java forPlacemarkType with a string.
			const string __id = "forPlacemarkType.(Ljava/lang/String;)Lcom/arubanetworks/meridian/maps/directions/DirectionsDestination;";
			// Creates a Java String local reference for the argument; it belongs to this method.
			var native_placemarkType = JNIEnv.NewString (placemarkType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_placemarkType);
				// Wraps the returned object and frees its local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.DirectionsDestination> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the String reference in finally, so it is freed on both success and
				// failure.
				JNIEnv.DeleteLocalRef (native_placemarkType);
			}
		}
	}
}
