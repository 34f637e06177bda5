/*
 * Wraps a Java directions response. The static FromJSONObject sends a JSON object, an editor key
 * and origin and destination points to Java and wraps the response it gets back. Routes then reads
 * the route list from that response. Arguments cross as JNI handles, with null sent as a null
 * reference, and returned local references are taken over by their wrappers. The n_GetRoutes
 * callback lets Java read Routes from a managed subclass by turning the managed list back into a
 * local JNI handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps.Directions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsResponse']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/directions/DirectionsResponse", DoNotGenerateAcw=true)]
	public class DirectionsResponse : global::Java.Lang.Object {
		internal static IntPtr class_ref {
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
		/// The runtime uses this to wrap a response object that Java has already created. No public
		/// constructor is exposed, so callers obtain an instance through FromJSONObject.
		/// </summary>
		protected DirectionsResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Connector delegate for getRoutes. It is null until Java first asks for it and is then
		/// reused.
		/// </summary>
		static Delegate cb_getRoutes;
		#pragma warning disable 0169
		static Delegate GetGetRoutesHandler ()
		{
			if (cb_getRoutes == null)
				cb_getRoutes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRoutes);
			return cb_getRoutes;
		}

		/// <summary>
		/// Java enters here when it reads getRoutes from a managed peer. The native this handle
		/// stays owned by the JNI caller.
		/// </summary>
		static IntPtr n_GetRoutes (IntPtr jnienv, IntPtr native__this)
		{
			DirectionsResponse __this = global::Java.Lang.Object.GetObject<DirectionsResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual Routes property, so a subclass override supplies the list.
			// ToLocalJniHandle returns a local reference that Java takes over.
			return JavaList<global::Selnora.Meridian.Maps.Directions.Route>.ToLocalJniHandle (__this.Routes);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Single static table for this class, caching the Java class and the method ids used by
		/// both members below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/directions/DirectionsResponse", typeof (DirectionsResponse));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsResponse']/method[@name='fromJSONObject' and count(parameter)=4 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='com.arubanetworks.meridian.editor.EditorKey'] and parameter[3][@type='com.arubanetworks.meridian.maps.directions.DirectionsSource.MapPoint'] and parameter[4][@type='com.arubanetworks.meridian.maps.directions.DirectionsDestination.MapPoint']]"
		[Register ("fromJSONObject", "(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;Lcom/arubanetworks/meridian/maps/directions/DirectionsSource$MapPoint;Lcom/arubanetworks/meridian/maps/directions/DirectionsDestination$MapPoint;)Lcom/arubanetworks/meridian/maps/directions/DirectionsResponse;", "")]
		public static unsafe global::Selnora.Meridian.Maps.Directions.DirectionsResponse FromJSONObject (global::Org.Json.JSONObject json, global::Selnora.Meridian.Editor.EditorKey appKey, global::Selnora.Meridian.Maps.Directions.DirectionsSource.MapPoint originPoint, global::Selnora.Meridian.Maps.Directions.DirectionsDestination.MapPoint destinationPoint)
		{
			// The id spells out all four parameter types and the return type, so it must change if
			// the Java method's signature changes.
			const string __id = "fromJSONObject.(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;Lcom/arubanetworks/meridian/maps/directions/DirectionsSource$MapPoint;Lcom/arubanetworks/meridian/maps/directions/DirectionsDestination$MapPoint;)Lcom/arubanetworks/meridian/maps/directions/DirectionsResponse;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// Each of the four arguments is converted the same way: null becomes IntPtr.Zero,
			// otherwise the object's JNI handle is used.
			__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
			__args [1] = new JniArgumentValue ((appKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appKey).Handle);
			__args [2] = new JniArgumentValue ((originPoint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) originPoint).Handle);
			__args [3] = new JniArgumentValue ((destinationPoint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) destinationPoint).Handle);
			try {
				 var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Maps.Directions.DirectionsResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The finally block keeps all four arguments reachable until the static call has
				// finished, even if it throws.
				GC.KeepAlive (json);
				GC.KeepAlive (appKey);
				GC.KeepAlive (originPoint);
				GC.KeepAlive (destinationPoint);
			}
		}

		public virtual unsafe global::System.Collections.Generic.IList<global::Selnora.Meridian.Maps.Directions.Route> Routes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='DirectionsResponse']/method[@name='getRoutes' and count(parameter)=0]"
			[Register ("getRoutes", "()Ljava/util/List;", "GetGetRoutesHandler")]
			get {
				const string __id = "getRoutes.()Ljava/util/List;";
				try {
					// The Java List is wrapped as an IList of Route. TransferLocalRef gives the
					// wrapper ownership of the local reference Java returns.
					return global::Android.Runtime.JavaList<global::Selnora.Meridian.Maps.Directions.Route>.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
