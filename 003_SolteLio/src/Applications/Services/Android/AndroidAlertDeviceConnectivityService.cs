/*
 * Posts Android notifications for alert device connection, disconnection and low battery when the
 * base service calls its Show overrides. Each override reads its title, ticker and content from
 * the settings' localized texts and hands them to Notify. Notify builds one high-importance
 * notification with the settings' icon and posts it, unless the channel is blocked.
 */
using System;
using Android.App;
using AndroidX.Core.App;
using SolteLio.Diagnostics;
using SolteLio.Drawing;
using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Alert device connect, disconnect and low-battery notices as notifications that open the
	/// settings' activity when tapped.
	/// </summary>
	public class AndroidAlertDeviceConnectivityService : AlertDeviceConnectivityService
	{
		/// <summary>
		/// CanShowNotifications and Notify pass the same channel id, name and importance when they
		/// fetch the manager, so both ask about the one channel.
		/// </summary>
		private static readonly string ChannelId = Application.Context.PackageName + ".alert_device";
		private const string ChannelName = "Alert devices";
		/// <summary>
		/// One id for all alert device notifications, so a newer one replaces the older.
		/// </summary>
		private const int NotificationId = 22;

		private readonly AndroidAlertDeviceConnectivityServiceSettings _settings;

		[Preserve]
		public AndroidAlertDeviceConnectivityService([NotNull] AndroidAlertDeviceConnectivityServiceSettings settings)
			: base(settings)
		{
			_settings = settings;
		}

		protected override bool CanShowNotifications =>
			!AndroidNotifications.GetNotificationManager(Application.Context, ChannelId, ChannelName, NotificationImportance.High).IsBlocked;

		protected override void ShowDeviceConnectedNotification() =>
			Notify(_settings.I18nService.AlertDeviceConnectedNotificationTitle, _settings.I18nService.AlertDeviceConnectedNotificationTicker,
				_settings.I18nService.AlertDeviceConnectedNotificationContent);

		protected override void ShowDeviceDisconnectedNotification() =>
			Notify(_settings.I18nService.AlertDeviceDisconnectedNotificationTitle, _settings.I18nService.AlertDeviceDisconnectedNotificationTicker,
				_settings.I18nService.AlertDeviceDisconnectedNotificationContent);

		protected override void ShowDeviceLowBatteryNotification() =>
			Notify(_settings.I18nService.AlertDeviceLowBatteryWarningTitle, _settings.I18nService.AlertDeviceLowBatteryWarningTicker,
				_settings.I18nService.AlertDeviceLowBatteryWarningContent);

		private void Notify(string title, string ticker, string text)
		{
			try
			{
				var context = Application.Context;
				var (notificationManager, isBlocked) = AndroidNotifications.GetNotificationManager(
					context, ChannelId, ChannelName, NotificationImportance.High);
				// A blocked channel ends the call here, with no error and no trace.
				if (isBlocked)
				{
					return;
				}

				// Auto-cancel removes the notification once it is tapped, and the tap opens the
				// settings' activity type through the intent built for it.
				var builder = new NotificationCompat.Builder(context, ChannelId)
					.SetSmallIcon(_settings.ImageService.AlertDeviceNotifyIcon.GetResourceId())
					.SetAutoCancel(true)
					.SetContentTitle(title)
					.SetTicker(ticker)
					.SetContentText(text)
					.SetContentIntent(AndroidNotifications.CreateOpenApplicationIntent(_settings.ActivityType));
				notificationManager.Notify(NotificationId, builder.Build());
			}
			catch (Exception ex)
			{
				// Any exception from fetching the manager, building or posting is traced here and
				// not rethrown, so a failed notice does not reach the base service's caller.
				Tracer.For(this).With(ex).Error("Failed to post alert device notification.");
			}
		}
	}
}
