// Stand-in for members the library adds on: activities' permission results, more bundle values (parcelables too, carried as objects), intents' parcelable extras, location details and dialog interfaces.
using System;
using System.Collections.Generic;
using Android.Content.PM;
using Android.Runtime;

namespace Android.App
{
	public partial class Activity
	{
		public virtual void OnRequestPermissionsResult (int requestCode, string [] permissions, [GeneratedEnum] Permission [] grantResults) { }
	}
}

namespace Android.OS
{
	public sealed partial class Bundle
	{
		public void Remove (string key) => values.Remove (key);
		public void PutLong (string key, long value) => values [key] = value;
		public long GetLong (string key) => values.TryGetValue (key, out var value) && value is long l ? l : 0;
		public void PutByteArray (string key, byte [] value) => values [key] = value;
		public byte [] GetByteArray (string key) => values.TryGetValue (key, out var value) ? value as byte [] : null;
		public void PutParcelable (string key, Java.Lang.Object value) => values [key] = value;
		public Java.Lang.Object GetParcelable (string key) => values.TryGetValue (key, out var value) ? value as Java.Lang.Object : null;
	}
}

namespace Android.Content
{
	public interface IDialogInterface : IJavaObject
	{
	}

	public interface IDialogInterfaceOnCancelListener : IJavaObject
	{
		void OnCancel (IDialogInterface dialog);
	}

	public interface IDialogInterfaceOnShowListener : IJavaObject
	{
		void OnShow (IDialogInterface dialog);
	}

	public interface IDialogInterfaceOnDismissListener : IJavaObject
	{
		void OnDismiss (IDialogInterface dialog);
	}

	public partial class Intent
	{
		public Intent PutExtra (string name, Java.Lang.Object value) { Extras.PutParcelable (name, value); return this; }
		public Java.Lang.Object GetParcelableExtra (string name) => Extras.GetParcelable (name);
	}
}

namespace Android.Locations
{
	using Android.OS;

	public partial class Location
	{
		public bool HasAltitude { get; set; }
		public double Altitude { get; set; }
		public bool HasBearing { get; set; }
		public float Bearing { get; set; }
		public bool HasAccuracy { get; set; }
		public bool HasSpeed { get; set; }
		public float Speed { get; set; }
		public long ElapsedRealtimeNanos { get; set; }
		public Bundle Extras { get; set; } = new Bundle ();
	}
}

namespace Android.App
{
	public partial class Activity
	{
		public virtual bool OnOptionsItemSelected (Android.Views.IMenuItem item) => false;

		// Back leaves the activity, as on a device with nothing else to go back to.
		public virtual void OnBackPressed () => Finish ();

		// Starts it as StartActivity does; when it finishes, its result comes back to OnActivityResult with the request code.
		public virtual void StartActivityForResult (Android.Content.Intent intent, int requestCode) => new Android.OS.Handler (Android.OS.Looper.MainLooper).Post (() => Start (this, intent, this, requestCode));
	}
}

namespace Android.Text.Style
{
	// Only named by a using line; nothing is called.
	public class StyleSpan : Java.Lang.Object
	{
	}
}
