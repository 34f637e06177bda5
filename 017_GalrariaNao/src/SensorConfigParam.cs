/*
 * Wraps a Java object that describes a sensor configuration and exposes three read-only values.
 * Each property getter calls the matching Java getter on the wrapped instance through the shared
 * _members descriptor. It identifies the getter by a key made of the Java method name and its JNI
 * signature. Nothing is cached on the managed side, so every read calls into Java. There is no
 * public constructor, so instances arrive already wrapped from Java.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Galraria.Nao
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='SensorConfigParam']"
	[global::Android.Runtime.Register ("com/galraria/naosdk/api/SensorConfigParam", DoNotGenerateAcw=true)]
	unsafe public sealed class SensorConfigParam : global::Java.Lang.Object {

		/// <summary>
		/// The Java class handle, resolved through _members; the new modifier hides the base class
		/// member.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			// Base-class JNI calls use this descriptor, so they resolve against this class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Both thresholds report this class's own Java class and managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only the runtime builds instances, wrapping a Java reference with the ownership that
		/// transfer gives.
		/// </summary>
		internal SensorConfigParam (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per type. The Java class name must match the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galraria/naosdk/api/SensorConfigParam", typeof (SensorConfigParam));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='SensorConfigParam']/method[@name='getDelayDown' and count(parameter)=0]"
		public int DelayDown {
			[Register ("getDelayDown", "()I", "")]
			get { return _members.InstanceMethods.InvokeAbstractInt32Method ("getDelayDown.()I", this, null); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='SensorConfigParam']/method[@name='getDelayUp' and count(parameter)=0]"
		public int DelayUp {
			// Same call pattern as DelayDown, for the getDelayUp method.
			[Register ("getDelayUp", "()I", "")]
			get { return _members.InstanceMethods.InvokeAbstractInt32Method ("getDelayUp.()I", this, null); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galraria.naosdk.api']/class[@name='SensorConfigParam']/method[@name='getId' and count(parameter)=0]"
		public long Id {
			// ()J marks a method returning a Java long, which is read here as a 64-bit integer.
			[Register ("getId", "()J", "")]
			get { return _members.InstanceMethods.InvokeAbstractInt64Method ("getId.()J", this, null); }
		}

	}
}
