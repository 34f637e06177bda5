using System;
using Android.App;
using SolteLio.Diagnostics;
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
		/// The channel ID is built from the package name, so it is unique to each app.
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
				var title = _settings.I18nService.LowBatteryAlertWarningTitle;
				// The localized message is formatted with the invariant culture, using
				// batteryLevel as argument 0 and percentage as argument 1.
				var text = _settings.I18nService.LowBatteryAlertWarningThisDeviceMessage.FormatInvariant(batteryLevel, percentage);

				// Max importance; tapping opens the configured activity and dismisses the warning.
				AndroidNotifications.Notify(ChannelId, ChannelName, NotificationImportance.Max, 10,
					_settings.ImageService.LowBatteryNotifyIcon, title, text, _settings.ActivityType);
			}
			catch (Exception ex)
			{
				// Errors are logged and swallowed, so a failed warning never reaches the caller.
				Tracer.For(this).With(ex).Error("Failed to notify user of low battery warning.");
			}
		}
	}
}
