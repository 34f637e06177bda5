// Stand-in for more of android.app as the library calls it: services' start commands and foreground notification (refused as Android refuses it when the app's manifest lacks the service's type or its permissions), pending intents, notification channels and the job scheduler, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public enum StartCommandResult { NotSticky = 2, Sticky = 1, RedeliverIntent = 3 }

	[Flags]
	public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

	[Flags]
	public enum PendingIntentFlags { UpdateCurrent = 0x08000000, Immutable = 0x04000000, Mutable = 0x02000000 }

	public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }

	public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

	// What the manifest says of an activity; the app's own AndroidManifest.xml carries the same.
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Name { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public string RoundIcon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public bool ExcludeFromRecents { get; set; }
		public bool Exported { get; set; }
		public Android.Content.PM.LaunchMode LaunchMode { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public Android.Views.SoftInput WindowSoftInputMode { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public string Name { get; set; }
		public string Label { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public string Name { get; set; }
		public string Permission { get; set; }
		public string Label { get; set; }
		public string Icon { get; set; }
		public string RoundIcon { get; set; }
		public Android.Content.PM.ForegroundService ForegroundServiceType { get; set; }
	}

	public abstract partial class Service
	{
		public virtual StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

		public Notification ForegroundNotification { get; private set; }

		internal int ForegroundId { get; private set; }

		// As on Android, the foreground service's notification is posted under its id; it goes when the service stops.
		public void StartForeground (int id, Notification notification)
		{
			Android.Content.Res.AppResources.CheckForegroundService (this);
			ForegroundNotification = notification;
			ForegroundId = id;
			((NotificationManager) GetSystemService (NotificationService)).Notify (id, notification);
		}
	}

	// A pending intent keeps the intent and how to start it; Send starts it in-process.
	[Register ("android/app/PendingIntent", DoNotGenerateAcw = true)]
	public sealed class PendingIntent : Java.Lang.Object
	{
		readonly Context context;
		readonly bool isActivity;

		PendingIntent (Context context, Intent intent, bool isActivity) { this.context = context; Intent = intent; this.isActivity = isActivity; }

		public Intent Intent { get; }

		public static PendingIntent GetActivity (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (context, intent, true);
		public static PendingIntent GetService (Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent (context, intent, false);

		public void Send ()
		{
			if (isActivity)
				context.StartActivity (Intent);
			else
				context.StartService (Intent);
		}
	}

	[Register ("android/app/NotificationChannel", DoNotGenerateAcw = true)]
	public sealed class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel (string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; set; }
	}

	// Posted notifications are kept by id so a run can see what the user would see.
	[Register ("android/app/NotificationManager", DoNotGenerateAcw = true)]
	public sealed class NotificationManager : Java.Lang.Object
	{
		readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel> ();

		public Dictionary<int, Notification> Posted { get; } = new Dictionary<int, Notification> ();

		public NotificationChannel GetNotificationChannel (string channelId) { lock (channels) return channels.TryGetValue (channelId, out var c) ? c : null; }
		public void CreateNotificationChannel (NotificationChannel channel) { lock (channels) channels [channel.Id] = channel; }
		public void Notify (int id, Notification notification) { lock (Posted) Posted [id] = notification; }
		public void Cancel (int id) { lock (Posted) Posted.Remove (id); }
	}

	public partial class Notification
	{
		public string ChannelId { get; set; }
		public string Title { get; set; }
		public string Text { get; set; }
		public PendingIntent ContentIntent { get; set; }
		// Tapping the notification itself cancels it.
		public bool AutoCancel { get; set; }
	}
}

namespace Android.App.Job
{
	[Register ("android/app/job/JobParameters", DoNotGenerateAcw = true)]
	public sealed class JobParameters : Java.Lang.Object
	{
	}

	[Register ("android/app/job/JobService", DoNotGenerateAcw = true)]
	public abstract class JobService : Service
	{
		public override IBinder OnBind (Intent intent) => null;
		public abstract bool OnStartJob (JobParameters @params);
		public abstract bool OnStopJob (JobParameters @params);
	}

	[Register ("android/app/job/JobScheduler", DoNotGenerateAcw = true)]
	public class JobScheduler : Java.Lang.Object
	{
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
}

namespace Android.Views
{
	[Flags]
	public enum SoftInput { StateAlwaysHidden = 3, AdjustPan = 0x20 }
}

namespace Android.Content.Res
{
	internal static partial class AppResources
	{
		// As Android does for the app's target SDK: from 28 a foreground service needs FOREGROUND_SERVICE; from 34 its manifest entry
		// names its foregroundServiceType and the app holds each type's FOREGROUND_SERVICE_TYPE permission.
		public static void CheckForegroundService (Android.App.Service service)
		{
			var manifest = Load (service, "AndroidManifest.xml")?.Root;
			var target = (int?) manifest?.Element ("uses-sdk")?.Attribute (AndroidNs + "targetSdkVersion") ?? 0;
			var permissions = manifest?.Elements ("uses-permission").Select (p => (string) p.Attribute (AndroidNs + "name")).ToList ();
			if (target >= 28 && !permissions.Contains ("android.permission.FOREGROUND_SERVICE"))
				throw new Java.Lang.SecurityException ("Permission Denial: startForeground requires android.permission.FOREGROUND_SERVICE");
			if (target < 34)
				return;
			var entry = manifest.Element ("application")?.Elements ("service")
				.FirstOrDefault (e => string.Equals ((string) e.Attribute (AndroidNs + "name"), service.GetType ().FullName, StringComparison.OrdinalIgnoreCase));
			var types = (string) entry?.Attribute (AndroidNs + "foregroundServiceType")
				?? throw new Java.Lang.IllegalStateException ($"Starting FGS without a type: {service.GetType ().FullName}");
			foreach (var type in types.Split ('|'))
				if (!permissions.Contains ("android.permission.FOREGROUND_SERVICE_" + type.ToUpperInvariant ()))
					throw new Java.Lang.SecurityException ($"Starting FGS with type {type} requires android.permission.FOREGROUND_SERVICE_{type.ToUpperInvariant ()}");
		}
	}
}
