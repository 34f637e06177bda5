/*
 * Wraps a serializable Java proximity object that holds a distance and returns a trigger state,
 * exposing it to managed code through JNI. A caller creates one with the public constructor,
 * passes readings to UpdateDistance, reads Distance, asks Trigger for a TriggerState, and can call
 * Clear. Every call goes through the shared _members table, keyed by "name.signature" strings. The
 * integer constants give proximity bands as fixed codes, while the nested TriggerState wraps a
 * Java enum whose values are read from Java static fields on each access. Java-callable methods
 * also get static n_ callbacks so Java calls on a managed subclass reach C# overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Location {
	[Android.Runtime.RegisterAttribute ("com/arubanetworks/meridian/location/Proximity", DoNotGenerateAcw=true)]
	public class Proximity : global::Java.Lang.Object, global::Java.IO.ISerializable {

		/// <summary>
		/// The codes run immediate 1, near 2, far 3, unknown 4, so unknown is not zero and a test
		/// such as code &lt;= ProximityFar covers only the three known bands. Being const, these
		/// values are built into every assembly that uses them.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("PROXIMITY_FAR")]
		public const int ProximityFar = (int) 3;

		[global::Android.Runtime.RegisterAttribute ("PROXIMITY_IMMEDIATE")]
		public const int ProximityImmediate = (int) 1;

		[global::Android.Runtime.RegisterAttribute ("PROXIMITY_NEAR")]
		public const int ProximityNear = (int) 2;

		[global::Android.Runtime.RegisterAttribute ("PROXIMITY_UNKNOWN")]
		public const int ProximityUnknown = (int) 4;

		internal static new IntPtr class_ref {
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
		/// The runtime uses this constructor to wrap a Java object that already exists; transfer
		/// decides who owns the passed JNI reference.
		/// </summary>
		protected Proximity (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='Proximity']/constructor[@name='Proximity' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Proximity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, for example when Java
			// created the object and the runtime is building its managed wrapper. Returning here
			// avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than typeof(Proximity) lets a managed subclass create
				// its matching Java class. The three steps must run in this order, because
				// FinishCreateInstance needs the handle that SetHandle sets.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction with the Java no-argument ()V constructor on the object
				// just created.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getDistance callback, created on the first request and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_getDistance;
#pragma warning disable 0169
		static Delegate GetGetDistanceHandler ()
		{
			if (cb_getDistance == null)
				cb_getDistance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetDistance);
			return cb_getDistance;
		}

		/// <summary>
		/// Called when Java invokes getDistance; the peer lookup leaves the JNI reference with the
		/// Java caller.
		/// </summary>
		static float n_GetDistance (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.Proximity __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.Proximity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Distance;
		}
#pragma warning restore 0169

		/// <summary>
		/// Only a getter is bound; the value is the float returned by Java getDistance.
		/// </summary>
		public virtual unsafe float Distance {
			[global::Android.Runtime.Register ("getDistance", "()F", "GetGetDistanceHandler")]
			get {
				const string __id = "getDistance.()F";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the clear callback, following the same lazy pattern as the other
		/// handlers.
		/// </summary>
		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_clear;
		}

		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.Proximity __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.Proximity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Clear ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='Proximity']/method[@name='clear' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clear", "()V", "GetClearHandler")]
		public virtual unsafe void Clear ()
		{
			// Clear takes no arguments and returns nothing; whatever it resets lives in the Java
			// object.
			const string __id = "clear.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_trigger;
#pragma warning disable 0169
		static Delegate GetTriggerHandler ()
		{
			if (cb_trigger == null)
				cb_trigger = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Trigger);
			return cb_trigger;
		}

		/// <summary>
		/// Java expects a JNI reference back, so the managed TriggerState is turned into a new
		/// local handle that the Java caller owns.
		/// </summary>
		static IntPtr n_Trigger (IntPtr jnienv, IntPtr native__this)
		{
			global::Selnora.Meridian.Location.Proximity __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.Proximity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Trigger ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='Proximity']/method[@name='trigger' and count(parameter)=0]"
		[global::Android.Runtime.Register ("trigger", "()Lcom/arubanetworks/meridian/location/Proximity$TriggerState;", "GetTriggerHandler")]
		public virtual unsafe global::Selnora.Meridian.Location.Proximity.TriggerState Trigger ()
		{
			const string __id = "trigger.()Lcom/arubanetworks/meridian/location/Proximity$TriggerState;";
			try {
				// The call returns a local reference; GetObject with TransferLocalRef wraps it as
				// a TriggerState and releases that local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.Proximity.TriggerState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_updateDistance_F;
#pragma warning disable 0169
		static Delegate GetUpdateDistance_FHandler ()
		{
			if (cb_updateDistance_F == null)
				cb_updateDistance_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_UpdateDistance_F);
			return cb_updateDistance_F;
		}

		/// <summary>
		/// Entry point for Java calling updateDistance; the float argument is passed unchanged to
		/// the managed method.
		/// </summary>
		static void n_UpdateDistance_F (IntPtr jnienv, IntPtr native__this, float distance)
		{
			global::Selnora.Meridian.Location.Proximity __this = global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.Proximity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateDistance (distance);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='Proximity']/method[@name='updateDistance' and count(parameter)=1 and parameter[1][@type='float']]"
		[global::Android.Runtime.Register ("updateDistance", "(F)V", "GetUpdateDistance_FHandler")]
		public virtual unsafe void UpdateDistance (float distance)
		{
			// The single float goes into one stackalloc'd JNI argument slot to match the (F)V
			// signature.
			const string __id = "updateDistance.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (distance);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// JNI member table for Proximity, which class_ref, the threshold properties, the
		/// constructor and every method call above use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/location/Proximity", typeof (Proximity));

		/// <summary>
		/// Mirrors the Java enum Proximity.TriggerState. The class is sealed and its constructor
		/// internal, so managed code gets values only from Java, through the three properties,
		/// ValueOf or Values.
		/// </summary>
		[global::Android.Runtime.Register ("com/arubanetworks/meridian/location/Proximity$TriggerState", DoNotGenerateAcw=true)]
		public sealed class TriggerState : global::Java.Lang.Enum {

			/// <summary>
			/// Each access reads the Java static field again through GetObjectValue and wraps the
			/// local reference it returns.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("ENTER_TRIGGERED")]
			public static TriggerState EnterTriggered {
				get {
					const string __id = "ENTER_TRIGGERED.Lcom/arubanetworks/meridian/location/Proximity$TriggerState;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.Proximity.TriggerState> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("EXIT_TRIGGERED")]
			public static TriggerState ExitTriggered {
				get {
					const string __id = "EXIT_TRIGGERED.Lcom/arubanetworks/meridian/location/Proximity$TriggerState;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.Proximity.TriggerState> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.RegisterAttribute ("NO_CHANGE")]
			public static TriggerState NoChange {
				get {
					const string __id = "NO_CHANGE.Lcom/arubanetworks/meridian/location/Proximity$TriggerState;";
					var __ret = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.Proximity.TriggerState> (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			internal static new IntPtr class_ref {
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
			/// Used by the runtime to wrap an existing Java enum constant; it is internal so
			/// outside code cannot create new values.
			/// </summary>
			internal TriggerState (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='Proximity.TriggerState']/method[@name='getTriggerState' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getTriggerState", "()Ljava/lang/String;", "")]
			public unsafe string GetTriggerState ()
			{
				// GetString converts the returned java.lang.String into a managed string and
				// releases the local reference.
				const string __id = "getTriggerState.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='Proximity.TriggerState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/arubanetworks/meridian/location/Proximity$TriggerState;", "")]
			public static unsafe global::Selnora.Meridian.Location.Proximity.TriggerState ValueOf (string name)
			{
				// NewString creates a Java string local reference for the name, and the finally
				// block deletes it whether valueOf returns or throws, so repeated calls don't pile
				// up local references.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					// The Java enum valueOf matches the exact Java constant name, for example
					// "NO_CHANGE" and not the C# property name NoChange; a name that matches no
					// constant makes the Java side throw.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/arubanetworks/meridian/location/Proximity$TriggerState;", __args);
					return global::Java.Lang.Object.GetObject<global::Selnora.Meridian.Location.Proximity.TriggerState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.arubanetworks.meridian.location']/class[@name='Proximity.TriggerState']/method[@name='values' and count(parameter)=0]"
			[global::Android.Runtime.Register ("values", "()[Lcom/arubanetworks/meridian/location/Proximity$TriggerState;", "")]
			public static unsafe global::Selnora.Meridian.Location.Proximity.TriggerState[] Values ()
			{
				// The Java enum values() returns every constant in declaration order;
				// JNIEnv.GetArray copies that Java array into a managed TriggerState[] and
				// releases the local reference.
				const string __id = "values.()[Lcom/arubanetworks/meridian/location/Proximity$TriggerState;";
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					return (global::Selnora.Meridian.Location.Proximity.TriggerState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Selnora.Meridian.Location.Proximity.TriggerState));
				} finally {
				}
			}

			/// <summary>
			/// A separate member table for the nested enum, keyed by its $-qualified Java name.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/arubanetworks/meridian/location/Proximity$TriggerState", typeof (TriggerState));
		}
	}
}
