/*
 * Wraps a Java orientation object that holds an azimuth and an accuracy, so managed code can read,
 * set and build one through JNI. Every property and the static Build call go through the shared
 * _members table, which looks up Java methods by a "name.signature" string and invokes them on the
 * Java peer. Each accessor that Java can call also has a static n_ callback and a cached delegate,
 * so Java calls on a managed subclass reach the C# override. Instances come from Build or from the
 * protected constructor, which wraps a Java object that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Location {
	/// <summary>
	///   <para>Class for holding the user's orientation at a given location.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/arubanetworks/meridian/location/MeridianOrientation", DoNotGenerateAcw=true)]
	public class MeridianOrientation : global::Java.Lang.Object {

		/// <summary>
		/// JNI handle of this Java class, read from _members; new hides the base class's own
		/// class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This property and ThresholdType both read _members, so the class handle and managed type
		/// reported to the base class match the table used for every call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object; transfer says whether
		/// the wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected MeridianOrientation (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the getAccuracy callback. The handler below builds it on the first
		/// request and returns the same instance afterwards, and the static field keeps it alive
		/// while native code holds it.
		/// </summary>
		static Delegate cb_getAccuracy;
#pragma warning disable 0169
		static Delegate GetGetAccuracyHandler ()
		{
			if (cb_getAccuracy == null)
				cb_getAccuracy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetAccuracy);
			return cb_getAccuracy;
		}

		/// <summary>
		/// Entry point for Java calling getAccuracy. It finds the managed peer for native__this
		/// without taking ownership of that reference, which stays with the Java caller, and then
		/// returns the property value.
		/// </summary>
		static float n_GetAccuracy (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.MeridianOrientation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianOrientation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Accuracy;
		}
#pragma warning restore 0169

		static Delegate cb_setAccuracy_F;
#pragma warning disable 0169
		static Delegate GetSetAccuracy_FHandler ()
		{
			if (cb_setAccuracy_F == null)
				cb_setAccuracy_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetAccuracy_F);
			return cb_setAccuracy_F;
		}

		static void n_SetAccuracy_F (IntPtr jnienv, IntPtr native__this, float accuracy)
		{
			global::Selnora.Meridian.Location.MeridianOrientation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianOrientation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Accuracy = accuracy;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter calls Java getAccuracy as a virtual call that returns a float ("Single"). The
		/// setter packs value into one stackalloc'd JNI argument slot and calls setAccuracy, so no
		/// heap allocation happens per call.
		/// </summary>
		public virtual unsafe float Accuracy {
			[global::Android.Runtime.Register ("getAccuracy", "()F", "GetGetAccuracyHandler")]
			get {
				const string __id = "getAccuracy.()F";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setAccuracy", "(F)V", "GetSetAccuracy_FHandler")]
			set {
				const string __id = "setAccuracy.(F)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getAzimuth;
#pragma warning disable 0169
		static Delegate GetGetAzimuthHandler ()
		{
			if (cb_getAzimuth == null)
				cb_getAzimuth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetAzimuth);
			return cb_getAzimuth;
		}

		static float n_GetAzimuth (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.MeridianOrientation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianOrientation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Azimuth;
		}
#pragma warning restore 0169

		static Delegate cb_setAzimuth_F;
#pragma warning disable 0169
		static Delegate GetSetAzimuth_FHandler ()
		{
			if (cb_setAzimuth_F == null)
				cb_setAzimuth_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetAzimuth_F);
			return cb_setAzimuth_F;
		}

		static void n_SetAzimuth_F (IntPtr jnienv, IntPtr native__this, float azimuth)
		{
			global::Selnora.Meridian.Location.MeridianOrientation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianOrientation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Azimuth = azimuth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Follows the same get and set path as Accuracy, using getAzimuth and setAzimuth; the
		/// float passes through unchanged in both directions.
		/// </summary>
		public virtual unsafe float Azimuth {
			[global::Android.Runtime.Register ("getAzimuth", "()F", "GetGetAzimuthHandler")]
			get {
				const string __id = "getAzimuth.()F";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setAzimuth", "(F)V", "GetSetAzimuth_FHandler")]
			set {
				const string __id = "setAzimuth.(F)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getAzimuthInDegrees;
#pragma warning disable 0169
		static Delegate GetGetAzimuthInDegreesHandler ()
		{
			if (cb_getAzimuthInDegrees == null)
				cb_getAzimuthInDegrees = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetAzimuthInDegrees);
			return cb_getAzimuthInDegrees;
		}

		static float n_GetAzimuthInDegrees (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.MeridianOrientation __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianOrientation> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AzimuthInDegrees;
		}
#pragma warning restore 0169

		/// <summary>
		/// Only getAzimuthInDegrees is bound, so there is no setter or setter callback, and the
		/// float comes straight from Java with no conversion on the managed side.
		/// </summary>
		public virtual unsafe float AzimuthInDegrees {
			[global::Android.Runtime.Register ("getAzimuthInDegrees", "()F", "GetGetAzimuthInDegreesHandler")]
			get {
				const string __id = "getAzimuthInDegrees.()F";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='MeridianOrientation']/method[@name='build' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
		[global::Android.Runtime.Register ("build", "(FF)Lcom/arubanetworks/meridian/location/MeridianOrientation;", "")]
		public static unsafe global::Selnora.Meridian.Location.MeridianOrientation Build (float azimuth, float accuracy)
		{
			// The JNI signature (FF) fixes the argument order as azimuth, then accuracy. For
			// example, Build(90f, 5f) puts 90 in slot 0 and 5 in slot 1; swapping the slots would
			// pass the accuracy as the azimuth.
			const string __id = "build.(FF)Lcom/arubanetworks/meridian/location/MeridianOrientation;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (azimuth);
				__args [1] = new JniArgumentValue (accuracy);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the local reference returned by Java to the wrapper,
				// which releases it, so the caller must not delete it.
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.MeridianOrientation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Shared JNI member table for this Java class. class_ref, the threshold properties and
		/// every call above read it, and because it is a static readonly initializer it is set
		/// before any of them run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/location/MeridianOrientation", typeof (MeridianOrientation));
	}
}
