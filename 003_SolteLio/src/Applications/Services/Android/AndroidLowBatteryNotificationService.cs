/*
 * Posts a low-battery notification on a dedicated channel at maximum importance, whose ID is the
 * package name plus ".low_battery". The title and text come from the i18n service and the icon
 * from the image service. Tapping the notification opens the configured activity type. Any
 * exception is logged and swallowed, so a failed notification never reaches the caller.
 */
using System;
using Android.App;
using AndroidX.Core.App;
using SolteLio.Diagnostics;
using SolteLio.Drawing;
using SolteLio.UI;
using IOPath = System.IO.Path;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidLowBatteryNotificationServiceSettings : Settings
	{
		public AndroidLowBatteryNotificationServiceSettings(
			[NotNull] Type activityType,
			[NotNull] ILowBatteryNotificationI18nService i18nService,
			[NotNull] ILowBatteryNotificationImageService imageService)
		{
			ActivityType = activityType;
			I18nService = i18nService;
			ImageService = imageService;
		}

		public Type ActivityType { get; }
		public ILowBatteryNotificationI18nService I18nService { get; }
		public ILowBatteryNotificationImageService ImageService { get; }
	}

	public class AndroidLowBatteryNotificationService : Service, ILowBatteryNotificationService
	{
		/// <summary>
		/// Computed once, from the application context, when the type is first initialized.
		/// </summary>
		private static readonly string ChannelId = Application.Context.PackageName + ".low_battery";
		private const string ChannelName = "Low Battery Warnings";

		private readonly AndroidLowBatteryNotificationServiceSettings _settings;

		public AndroidLowBatteryNotificationService(
			[NotNull] AndroidLowBatteryNotificationServiceSettings settings)
		{
			_settings = settings.AsSealed();
		}

		public void NotifyBatteryLow(int batteryLevel, int percentage)
		{
			try
			{
				var context = Application.Context;

				var title = _settings.I18nService.LowBatteryAlertWarningTitle;
				// Battery level and percentage fill format arguments 0 and 1 under the invariant
				// culture.
				var text = _settings.I18nService.LowBatteryAlertWarningThisDeviceMessage.FormatInvariant(batteryLevel, percentage);

				var (notificationManager, channeldExists) = AndroidNotifications.GetNotificationManager(
					context,
					ChannelId,
					ChannelName,
					NotificationImportance.Max
				);

				if (channeldExists)
				{
					return;
				}

				// Auto-cancel removes the notification once it is tapped. BigTextStyle shows the
				// full message when the notification is expanded.
				var builder = new NotificationCompat.Builder(context, ChannelId)
					.SetSmallIcon(_settings.ImageService.LowBatteryNotifyIcon.GetResourceId())
					.SetAutoCancel(true)
					.SetContentTitle(title)
					.SetTicker(title)
					.SetContentText(text)
					.SetStyle(new NotificationCompat.BigTextStyle().BigText(text))
					.SetContentIntent(AndroidNotifications.CreateOpenApplicationIntent(_settings.ActivityType));

				// Display the notification
				notificationManager.Notify(10, builder.Build());
			}
			catch (Exception ex)
			{
				Tracer.For(this).With(ex).Error("Failed to notify user of low battery warning.");
			}
		}
	}
}
