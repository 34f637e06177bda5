using System;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using SolteLio.App;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// The foreground Android service behind the background notification: each start command posts
	/// the notification with the title, ticker and text it carries. The app's subclass gives the
	/// icon and the intent a tap opens, in either of the two forms below.
	/// </summary>
	public abstract class AndroidBackgroundAndroidService : ServiceEx
	{
		public const string TitleExtra = "title";
		public const string TickerExtra = "ticker";
		public const string ContentExtra = "content";

		private static readonly string ChannelId = Application.Context.PackageName + ".background";
		private const string ChannelName = "Background";

		protected virtual int IconResourceId => IconResourceIdCore;

		protected virtual int IconResourceIdCore => 0;

		protected virtual Intent CreateNotificationTouchIntent() => CreateNotificationTouchIntentCore();

		protected virtual Intent CreateNotificationTouchIntentCore() => null;

		public override IBinder OnBind(Intent intent)
		{
			return new Binder();
		}

		public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			AndroidNotifications.GetNotificationManager(this, ChannelId, ChannelName, NotificationImportance.Low);

			var touchIntent = CreateNotificationTouchIntent();
			var builder = new NotificationCompat.Builder(this, ChannelId)
				.SetSmallIcon(IconResourceId)
				.SetOngoing(true)
				.SetContentTitle(intent?.GetStringExtra(TitleExtra))
				.SetTicker(intent?.GetStringExtra(TickerExtra))
				.SetContentText(intent?.GetStringExtra(ContentExtra));
			if (touchIntent != null)
			{
				builder.SetContentIntent(PendingIntent.GetActivity(this, 0, touchIntent, PendingIntentFlags.Immutable | PendingIntentFlags.UpdateCurrent));
			}

			StartForeground(NotificationIds.BackgroundService, builder.Build());

			// Not restarted by the system: the notification service starts it again when needed.
			return StartCommandResult.NotSticky;
		}
	}
}
