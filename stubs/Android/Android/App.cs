// Stand-in for android.app as the code calls it: one Application, activities started in-process with their lifecycle calls and kept in order as Android's task keeps them (another app's screen over them sends them to the background), services and notifications as plain peers.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public class Application : ContextWrapper
	{
		public Application () { Context = this; }
		public Application (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { Context = this; }

		public static new Context Context { get; private set; }

		public virtual void OnCreate () { }
		public virtual void OnTerminate () { }
	}

	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public partial class Activity : ContextWrapper
	{
		public Activity () { }
		public Activity (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public Intent Intent { get; set; }
		public bool IsFinishing { get; private set; }
		// The first activity of the task is its root.
		public bool IsTaskRoot { get { lock (task) return task.Count > 0 && task [0] == this; } }

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }

		static readonly List<Activity> task = new List<Activity> ();
		static Activity otherAppResultTo;
		static int otherAppRequestCode = -1;

		// The started, not yet finished activities in the order they started, the front one last, as in Android's task.
		public static IReadOnlyList<Activity> StartedActivities { get { lock (task) return task.ToArray (); } }

		// The intent of another app's screen (settings, dialer, browser, mail) shown over this app's activities; null when the app is in front.
		public static Intent OtherAppIntent { get; private set; }

		bool creating, started, resumed;

		// As on Android, the activity leaves the screen first; the one under it comes back before this one stops and is destroyed.
		public virtual void Finish ()
		{
			if (IsFinishing)
				return;
			IsFinishing = true;
			lock (task)
				task.Remove (this);
			if (creating)
				return;
			Pause ();
			DeliverResult ();
			BringFrontUp ();
			Stop ();
			OnDestroy ();
		}

		// Back from the other app's screen: a result asked of it comes back (canceled, unless the other app gave one), and the front activity restarts and resumes.
		public static void ReturnFromOtherApp (Result resultCode = Result.Canceled, Intent data = null)
		{
			if (OtherAppIntent == null)
				return;
			OtherAppIntent = null;
			var caller = otherAppResultTo;
			otherAppResultTo = null;
			if (caller != null && otherAppRequestCode >= 0)
				caller.OnActivityResult (otherAppRequestCode, resultCode, data);
			BringFrontUp ();
		}

		// Creates the activity the intent names and runs it up to the resumed state over the one in front, as the system would; an intent with no activity of this app opens another app, which sends this app's front activity to the background.
		internal static void Start (Context from, Intent intent, Activity resultTo = null, int requestCode = -1)
		{
			if (intent != null && intent.Component == null && intent.Action != null) {
				var front = Front;
				OtherAppIntent = intent;
				otherAppResultTo = resultTo;
				otherAppRequestCode = requestCode;
				front?.Pause ();
				front?.Stop ();
				return;
			}
			if (intent?.Component == null || !typeof (Activity).IsAssignableFrom (intent.Component))
				return;
			// ClearTop: an activity of that class in the task is destroyed with every one above it (no other comes back meanwhile); a new one is started.
			if ((intent.Flags & ActivityFlags.ClearTop) != 0) {
				Activity [] cleared;
				lock (task) {
					var index = task.FindLastIndex (a => a.GetType () == intent.Component);
					cleared = index < 0 ? new Activity [0] : task.GetRange (index, task.Count - index).ToArray ();
					task.RemoveRange (index < 0 ? 0 : index, cleared.Length);
				}
				for (var i = cleared.Length - 1; i >= 0; i--) {
					cleared [i].IsFinishing = true;
					cleared [i].Pause ();
					cleared [i].Stop ();
					cleared [i].OnDestroy ();
				}
			}
			Front?.Pause ();
			OtherAppIntent = null;
			var activity = (Activity) System.Activator.CreateInstance (intent.Component);
			activity.Intent = intent;
			activity.ForResult (resultTo, requestCode);
			lock (task)
				task.Add (activity);
			activity.creating = true;
			try {
				activity.OnCreate (null);
			} catch {
				lock (task)
					task.Remove (activity);
				throw;
			} finally {
				activity.creating = false;
			}
			// An activity that finishes in OnCreate is destroyed at once: it never starts or resumes.
			if (activity.IsFinishing) {
				activity.OnDestroy ();
				activity.DeliverResult ();
			} else {
				activity.started = true;
				activity.OnStart ();
				activity.OnPostCreate (null);
				activity.resumed = true;
				activity.OnResume ();
			}
			BringFrontUp ();
		}

		internal static Activity Front { get { lock (task) return task.Count > 0 ? task [task.Count - 1] : null; } }

		// The front activity is started and resumed; every activity under it is paused and stopped.
		static void BringFrontUp ()
		{
			if (OtherAppIntent != null)
				return;
			var activities = StartedActivities;
			var front = activities.Count > 0 ? activities [activities.Count - 1] : null;
			if (front != null && !front.creating) {
				if (!front.started) {
					front.started = true;
					front.OnStart ();
				}
				if (!front.resumed) {
					front.resumed = true;
					front.OnResume ();
				}
			}
			foreach (var activity in activities) {
				if (activity != front) {
					activity.Pause ();
					activity.Stop ();
				}
			}
		}

		void Pause ()
		{
			if (!resumed)
				return;
			resumed = false;
			OnPause ();
		}

		void Stop ()
		{
			if (!started)
				return;
			started = false;
			OnStop ();
		}
	}

	[Register ("android/app/Service", DoNotGenerateAcw = true)]
	public abstract partial class Service : ContextWrapper
	{
		protected Service () { }
		protected Service (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public abstract IBinder OnBind (Intent intent);
		public virtual void OnCreate () { }
		public virtual void OnDestroy () { }
	}

	[Register ("android/app/Notification", DoNotGenerateAcw = true)]
	public partial class Notification : Java.Lang.Object
	{
		public Notification () { }
		public Notification (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
