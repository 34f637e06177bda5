// Stand-in for android.app as the code calls it: one Application, activities started in-process with their lifecycle calls, services and notifications as plain peers.
using System;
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
		// False when another activity started this one; an activity started from elsewhere roots its own task.
		public bool IsTaskRoot { get; private set; } = true;

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }

		public virtual void Finish ()
		{
			IsFinishing = true;
			OnPause ();
			OnStop ();
			OnDestroy ();
			DeliverResult ();
		}

		// Creates the activity the intent names and runs it up to the resumed state, as the system would.
		internal static void Start (Context from, Intent intent, Activity resultTo = null, int requestCode = -1)
		{
			if (intent?.Component == null || !typeof (Activity).IsAssignableFrom (intent.Component))
				return;
			var activity = (Activity) System.Activator.CreateInstance (intent.Component);
			activity.Intent = intent;
			activity.IsTaskRoot = !(from is Activity);
			activity.ForResult (resultTo, requestCode);
			activity.OnCreate (null);
			activity.OnStart ();
			activity.OnPostCreate (null);
			activity.OnResume ();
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
