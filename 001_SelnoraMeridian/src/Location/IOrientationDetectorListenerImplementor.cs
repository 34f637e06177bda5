/*
 * Holds one handler field per orientation callback; the owner assigns them after construction, and
 * a callback whose handler is unassigned does nothing.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Selnora.Meridian.Location {

	/// <summary>
	/// Java-callable listener behind the orientation events: each callback raises the matching
	/// managed handler with the object that created it as sender.
	/// </summary>
	[global::Android.Runtime.Register ("mono/com/sysanex/meridian/location/OrientationDetector_ListenerImplementor")]
	internal sealed partial class IOrientationDetectorListenerImplementor : global::Java.Lang.Object, IOrientationDetectorListener {

		object sender;

		/// <summary>
		/// Creates the Java-side object in two steps, first with its no-argument constructor and
		/// then finishing on the resulting handle, before keeping the sender for every handler.
		/// </summary>
		public IOrientationDetectorListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/sysanex/meridian/location/OrientationDetector_ListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

#pragma warning disable 0649
		public EventHandler OnOrientationRightHandler;
#pragma warning restore 0649

		public void OnOrientationRight ()
		{
			// Copied to a local before the null check, so a handler cleared in between is never
			// called as null.
			var __h = OnOrientationRightHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

#pragma warning disable 0649
		public EventHandler OnOrientationWrongHandler;
#pragma warning restore 0649

		public void OnOrientationWrong ()
		{
			var __h = OnOrientationWrongHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}
	}
}
