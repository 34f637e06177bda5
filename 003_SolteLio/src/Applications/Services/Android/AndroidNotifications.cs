using System;
using Android.App;
using Android.Content;
using AndroidX.Core.App;
using SolteLio.Drawing;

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
		/// Posts a notification with the title as its ticker and the whole text, which opens the
		/// activity and dismisses itself when tapped; nothing is posted while the channel is blocked.
		/// </summary>
		public static void Notify([NotNull] string channelId, [NotNull] string channelName, NotificationImportance importance,
			int notificationId, [NotNull] NImage icon, string title, string text, [NotNull] Type activityType)
		{
			var context = Application.Context;
			var (notificationManager, isBlocked) = GetNotificationManager(context, channelId, channelName, importance);
			if (isBlocked)
			{
				return;
			}

			var builder = new NotificationCompat.Builder(context, channelId)
				.SetSmallIcon(icon.GetResourceId())
				.SetAutoCancel(true)
				.SetContentTitle(title)
				.SetTicker(title)
				.SetContentText(text)
				.SetStyle(new NotificationCompat.BigTextStyle().BigText(text))
				.SetContentIntent(CreateOpenApplicationIntent(activityType));
			notificationManager.Notify(notificationId, builder.Build());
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
