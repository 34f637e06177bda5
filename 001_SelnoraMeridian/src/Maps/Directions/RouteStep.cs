/*
 * Lets managed code read a Java route step (its distances, heading, texts, map key, bounds,
 * segment count and path points) and get or set its updating distance. Each property getter calls
 * the matching Java getter through the shared _members table, then turns the returned local
 * reference into a managed string, array or wrapper object. The static n_ methods carry calls the
 * other way: when Java invokes a getter or setter that a managed subclass overrides, they find the
 * managed peer and run its property. Each Get...Handler builds that callback delegate on first
 * request and caches it in a static cb_ field. FromJSONObject asks Java to build a step from a
 * JSON object and a key.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Maps.Directions
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='RouteStep']"
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/maps/directions/RouteStep", DoNotGenerateAcw=true)]
	public partial class RouteStep : global::Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Handle of the bound Java class, read from the shared _members table; `new` hides the
		/// base class's class_ref so lookups through this type resolve against RouteStep.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands _members to the base class so its JNI calls find methods and fields on this Java
		/// class rather than on java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType let the base class tell an exact RouteStep from a
		/// managed subclass when it chooses how to dispatch a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the JNI
		/// reference or leaves ownership with the caller.
		/// </summary>
		protected RouteStep (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe RouteStep () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set before this body runs, for example when a subclass
			// constructor has created the Java object; creating a second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed so that a managed subclass gets its own Java class. SetHandle
			// with TransferLocalRef makes the wrapper own the new reference, and
			// FinishCreateInstance has to run after it, once the object is bound.
			var __cb = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__cb.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached callback delegate for Distance. It stays null until GetGetDistanceHandler first
		/// runs, which happens only when a managed subclass overrides the property.
		/// </summary>
		static Delegate? cb_getDistance;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Distance. The null check means the wrapper delegate
		/// is built once and then reused.
		/// </summary>
		static Delegate GetGetDistanceHandler ()
		{
			if (cb_getDistance == null)
				cb_getDistance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetDistance);
			return cb_getDistance;
		}

		/// <summary>
		/// Called from Java. It looks up the managed peer without taking over native__this, and
		/// reading Distance then runs any managed override.
		/// </summary>
		static float n_GetDistance (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.RouteStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			float __ret = __this.Distance;
			return __ret;
		}
#pragma warning restore 0169

		public virtual unsafe float Distance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='RouteStep']/method[@name='getDistance' and count(parameter)=0]"
			[Register ("getDistance", "()F", "GetGetDistanceHandler")]
			get {
				// The key joins the Java method name with its JNI signature (no arguments, float
				// result); _members uses it to find and cache the method ID.
				const string __id = "getDistance.()F";
				
				// A virtual Java call, so an overriding Java getDistance runs; the float comes
				// back with no conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getHeading;
#pragma warning disable 0169
		static Delegate GetGetHeadingHandler ()
		{
			if (cb_getHeading == null)
				cb_getHeading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetHeading);
			return cb_getHeading;
		}

		/// <summary>
		/// Same path as n_GetDistance, applied to Heading.
		/// </summary>
		static float n_GetHeading (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.RouteStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			float __ret = __this.Heading;
			return __ret;
		}
#pragma warning restore 0169

		public virtual unsafe float Heading {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='RouteStep']/method[@name='getHeading' and count(parameter)=0]"
			[Register ("getHeading", "()F", "GetGetHeadingHandler")]
			get {
				const string __id = "getHeading.()F";
				
				// "Single" is the float variant of the virtual-call helpers, matching the ()F
				// signature above.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getIcon;
#pragma warning disable 0169
		static Delegate GetGetIconHandler ()
		{
			if (cb_getIcon == null)
				cb_getIcon = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIcon);
			return cb_getIcon;
		}

		static IntPtr n_GetIcon (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.RouteStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __ret = __this.Icon;
			// The managed string goes back to Java as a new local Java string reference.
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		public virtual unsafe string Icon {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='RouteStep']/method[@name='getIcon' and count(parameter)=0]"
			[Register ("getIcon", "()Ljava/lang/String;", "GetGetIconHandler")]
			get {
				const string __id = "getIcon.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string and releases the local reference. The ! only
				// silences the nullable warning, so a null from Java still comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getInstructions;
#pragma warning disable 0169
		static Delegate GetGetInstructionsHandler ()
		{
			if (cb_getInstructions == null)
				cb_getInstructions = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInstructions);
			return cb_getInstructions;
		}

		static IntPtr n_GetInstructions (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.RouteStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __ret = __this.Instructions;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		public virtual unsafe string Instructions {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='RouteStep']/method[@name='getInstructions' and count(parameter)=0]"
			[Register ("getInstructions", "()Ljava/lang/String;", "GetGetInstructionsHandler")]
			get {
				const string __id = "getInstructions.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Same conversion as Icon: copy the text, then release the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getMapKey;
#pragma warning disable 0169
		static Delegate GetGetMapKeyHandler ()
		{
			if (cb_getMapKey == null)
				cb_getMapKey = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMapKey);
			return cb_getMapKey;
		}

		static IntPtr n_GetMapKey (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.RouteStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			Selnora.Meridian.Editor.EditorKey? __ret = __this.MapKey;
			// Wrapper objects go back to Java as a new local reference made by ToLocalJniHandle.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		public virtual unsafe global::Selnora.Meridian.Editor.EditorKey? MapKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='RouteStep']/method[@name='getMapKey' and count(parameter)=0]"
			[Register ("getMapKey", "()Lcom/arubanetworks/meridian/editor/EditorKey;", "GetGetMapKeyHandler")]
			get {
				const string __id = "getMapKey.()Lcom/arubanetworks/meridian/editor/EditorKey;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject finds or creates the managed EditorKey for the returned reference and
				// takes it over; unlike the string getters, this result is declared nullable.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Editor.EditorKey> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getNotice;
#pragma warning disable 0169
		static Delegate GetGetNoticeHandler ()
		{
			if (cb_getNotice == null)
				cb_getNotice = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNotice);
			return cb_getNotice;
		}

		static IntPtr n_GetNotice (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.RouteStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? __ret = __this.Notice;
			return JNIEnv.NewString (__ret);
		}
#pragma warning restore 0169

		public virtual unsafe string Notice {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='RouteStep']/method[@name='getNotice' and count(parameter)=0]"
			[Register ("getNotice", "()Ljava/lang/String;", "GetGetNoticeHandler")]
			get {
				const string __id = "getNotice.()Ljava/lang/String;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// A null Notice from Java reaches the caller as null despite the non-nullable
				// declared type.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getPathRect;
#pragma warning disable 0169
		static Delegate GetGetPathRectHandler ()
		{
			if (cb_getPathRect == null)
				cb_getPathRect = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPathRect);
			return cb_getPathRect;
		}

		static IntPtr n_GetPathRect (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.RouteStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.RectF? __ret = __this.PathRect;
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		public virtual unsafe global::Android.Graphics.RectF? PathRect {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='RouteStep']/method[@name='getPathRect' and count(parameter)=0]"
			[Register ("getPathRect", "()Landroid/graphics/RectF;", "GetGetPathRectHandler")]
			get {
				const string __id = "getPathRect.()Landroid/graphics/RectF;";
				
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The RectF comes back wrapped as a managed peer, so the caller sees the Java
				// object itself.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.RectF> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPathSegmentCount;
#pragma warning disable 0169
		static Delegate GetGetPathSegmentCountHandler ()
		{
			if (cb_getPathSegmentCount == null)
				cb_getPathSegmentCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPathSegmentCount);
			return cb_getPathSegmentCount;
		}

		static int n_GetPathSegmentCount (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.RouteStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.PathSegmentCount;
			return __ret;
		}
#pragma warning restore 0169

		public virtual unsafe int PathSegmentCount {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='RouteStep']/method[@name='getPathSegmentCount' and count(parameter)=0]"
			[Register ("getPathSegmentCount", "()I", "GetGetPathSegmentCountHandler")]
			get {
				const string __id = "getPathSegmentCount.()I";
				
				// Signature ()I: no arguments, int result, read with the Int32 call helper.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate? cb_getUpdatingDistance;
#pragma warning disable 0169
		static Delegate GetGetUpdatingDistanceHandler ()
		{
			if (cb_getUpdatingDistance == null)
				cb_getUpdatingDistance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetUpdatingDistance);
			return cb_getUpdatingDistance;
		}

		static float n_GetUpdatingDistance (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.RouteStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			float __ret = __this.UpdatingDistance;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback cache. This is the only setter handler in the class, because
		/// UpdatingDistance is the only property with a Java setter.
		/// </summary>
		static Delegate? cb_setUpdatingDistance_F;
#pragma warning disable 0169
		static Delegate GetSetUpdatingDistance_FHandler ()
		{
			if (cb_setUpdatingDistance_F == null)
				cb_setUpdatingDistance_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetUpdatingDistance_F);
			return cb_setUpdatingDistance_F;
		}

		/// <summary>
		/// Called from Java's setUpdatingDistance on a managed subclass; assigning the property
		/// runs the managed override of set.
		/// </summary>
		static void n_SetUpdatingDistance_F (IntPtr jnienv, IntPtr native__this, float distanceInMeters)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.RouteStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.UpdatingDistance = distanceInMeters;
		}
#pragma warning restore 0169

		public virtual unsafe float UpdatingDistance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='RouteStep']/method[@name='getUpdatingDistance' and count(parameter)=0]"
			[Register ("getUpdatingDistance", "()F", "GetGetUpdatingDistanceHandler")]
			get {
				const string __id = "getUpdatingDistance.()F";
				
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='RouteStep']/method[@name='setUpdatingDistance' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setUpdatingDistance", "(F)V", "GetSetUpdatingDistance_FHandler")]
			set {
				const string __id = "setUpdatingDistance.(F)V";
				// One stack-allocated argument slot holds the float. It lives only for this call,
				// so there is nothing to free afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Signature (F)V: one float in, nothing back.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='RouteStep']/method[@name='fromJSONObject' and count(parameter)=2 and parameter[1][@type='org.json.JSONObject'] and parameter[2][@type='com.arubanetworks.meridian.editor.EditorKey']]"
		[Register ("fromJSONObject", "(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/maps/directions/RouteStep;", "")]
		public static unsafe global::Selnora.Meridian.Maps.Directions.RouteStep FromJSONObject (global::Org.Json.JSONObject? json, global::Selnora.Meridian.Editor.EditorKey? appKey)
		{
			// Static Java method, so its Register attribute names no handler: a managed subclass
			// cannot override it.
			const string __id = "fromJSONObject.(Lorg/json/JSONObject;Lcom/arubanetworks/meridian/editor/EditorKey;)Lcom/arubanetworks/meridian/maps/directions/RouteStep;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null json or appKey goes to Java as a null reference rather than failing here.
				__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				__args [1] = new JniArgumentValue ((appKey == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appKey).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned step is wrapped as a managed RouteStep that takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.RouteStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps json and appKey reachable until the Java call returns, so a collection
				// cannot release the Java objects whose handles sit in the argument slots.
				global::System.GC.KeepAlive (json);
				global::System.GC.KeepAlive (appKey);
			}
		}

		static Delegate? cb_getPathPoints;
#pragma warning disable 0169
		static Delegate GetGetPathPointsHandler ()
		{
			if (cb_getPathPoints == null)
				cb_getPathPoints = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPathPoints);
			return cb_getPathPoints;
		}

		static IntPtr n_GetPathPoints (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Selnora.Meridian.Maps.Directions.RouteStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewArray copies the managed float[] into a new Java float[] for the Java caller.
			return JNIEnv.NewArray (__this.GetPathPoints ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.maps.directions']/class[@name='RouteStep']/method[@name='getPathPoints' and count(parameter)=0]"
		[Register ("getPathPoints", "()[F", "GetGetPathPointsHandler")]
		public virtual unsafe float[]? GetPathPoints ()
		{
			const string __id = "getPathPoints.()[F";
			
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray copies the Java float[] into a new managed array and frees the local
			// reference; typeof(float) is what makes the cast to float[] hold.
			return (float[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
		}

		/// <summary>
		/// One table per class holding the Java class reference and the cached method IDs, keyed by
		/// the __id strings above. Every call in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/maps/directions/RouteStep", typeof (RouteStep));
	}
}
