using System;
using Android.App;
using Android.Content;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// What the app's notifications share: the manager with the channel made sure of, and the
	/// intent that opens the app when a notification is tapped.
	/// </summary>
	public static class AndroidNotifications
	{
		/// <summary>
		/// Creates the channel when missing (API 26 and above). The flag is true when nothing can be
		/// posted: no manager, or the user has blocked the channel.
		/// </summary>
		public static (NotificationManager NotificationManager, bool IsBlocked) GetNotificationManager(
			[NotNull] Context context,
			[NotNull] string channelId,
			[NotNull] string channelName,
			NotificationImportance importance)
		{
			var notificationManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
			if (notificationManager == null)
			{
				return (null, true);
			}

			if (AndroidVersion.ApiLevel < 26)
			{
				return (notificationManager, false);
			}

			var channel = notificationManager.GetNotificationChannel(channelId);
			if (channel == null)
			{
				channel = new NotificationChannel(channelId, channelName, importance);
				notificationManager.CreateNotificationChannel(channel);
			}

			return (notificationManager, channel.Importance == NotificationImportance.None);
		}

		/// <summary>
		/// Opens the given activity in a new task, or brings its existing instance to the front.
		/// </summary>
		public static PendingIntent CreateOpenApplicationIntent([NotNull] Type activityType)
		{
			var context = Application.Context;
			var intent = new Intent(context, activityType);
			intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
			return PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.Immutable | PendingIntentFlags.UpdateCurrent);
		}
	}
}
