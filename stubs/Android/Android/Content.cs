// Stand-in for android.content as the code calls it: Context is the base of every component, Intent names what to start and carries extras.
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract partial class Context : Java.Lang.Object
	{
		protected Context () { }
		protected Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public virtual Context ApplicationContext => Android.App.Application.Context ?? this;

		/// <summary>
		/// Taken from the namespace of the Application subclass rather than from the manifest as on
		/// Android, and null when no Application context is set.
		/// </summary>
		public virtual string PackageName => Android.App.Application.Context?.GetType ().Namespace;

		public virtual Android.Content.PM.ApplicationInfo ApplicationInfo => new Android.Content.PM.ApplicationInfo { PackageName = PackageName };

		// The activity runs on the main thread, whichever thread asked for it.
		// As on Android, the start is queued: it runs on the main looper after the current step.
		public virtual void StartActivity (Intent intent) => new Handler (Looper.MainLooper).Post (() => Android.App.Activity.Start (this, intent));
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public class ContextWrapper : Context
	{
		public ContextWrapper () { }
		public ContextWrapper (Context @base) { BaseContext = @base; }
		public ContextWrapper (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public Context BaseContext { get; }
	}

	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public partial class Intent : Java.Lang.Object
	{
		public Intent () { }
		public Intent (string action) { Action = action; }
		/// <summary>
		/// The context is ignored; only the component type is kept.
		/// </summary>
		public Intent (Context packageContext, Type type) { Component = type; }
		public Intent (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public string Action { get; set; }
		public Type Component { get; set; }
		public Bundle Extras { get; } = new Bundle ();

		public Intent PutExtra (string name, string value) { Extras.PutString (name, value); return this; }
		public Intent PutExtra (string name, int value) { Extras.PutInt (name, value); return this; }
		public Intent PutExtra (string name, bool value) { Extras.PutBoolean (name, value); return this; }
		public string GetStringExtra (string name) => Extras.GetString (name);
		public int GetIntExtra (string name, int defaultValue) => Extras.ContainsKey (name) ? Extras.GetInt (name) : defaultValue;
		public bool GetBooleanExtra (string name, bool defaultValue) => Extras.ContainsKey (name) ? Extras.GetBoolean (name) : defaultValue;
	}
}

namespace Android.Content
{
	[Register ("android/content/BroadcastReceiver", DoNotGenerateAcw = true)]
	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		protected BroadcastReceiver () { }
		protected BroadcastReceiver (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public abstract void OnReceive (Context context, Intent intent);
	}
}
