/*
 * Watches the version service and, when it reports an available version newer than the current
 * one, posts a notification on its own channel; a tap launches the configured activity with the
 * version text attached. Two entries in the settings service can hold it back: a flag for never
 * being told, and the text of one skipped version. The activity's answers come back through
 * OnUpdate, OnNever and OnSkip, which open the version service or write those entries.
 */
using System;
using Android.App;
using Android.Content;
using AndroidX.Core.App;
using SolteLio.Configuration;
using SolteLio.Diagnostics;
using SolteLio.Drawing;
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidVersionNotificationServiceSettings : Settings
	{
		public AndroidVersionNotificationServiceSettings(
			[NotNull] Type activityType,
			[NotNull] IVersionNotificationImageService imageService,
			[NotNull] IVersionNotificationI18nService i18nService,
			[NotNull] IVersionService versionService,
			[NotNull] ISettingsService settingsService)
		{
			ActivityType = activityType;
			ImageService = imageService;
			I18nService = i18nService;
			VersionService = versionService;
			SettingsService = settingsService;
		}

		public Type ActivityType { get; }
		public IVersionNotificationImageService ImageService { get; }
		public IVersionNotificationI18nService I18nService { get; }
		public IVersionService VersionService { get; }
		public ISettingsService SettingsService { get; }
	}

	/// <summary>
	/// Posts a notification when the version service finds a newer version; tapping it opens the
	/// dialog activity, which answers with OnUpdate, OnNever or OnSkip.
	/// </summary>
	public class AndroidVersionNotificationService : Service, IVersionNotificationService
	{
		/// <summary>
		/// The package name is prefixed so the channel id belongs to this app; it is read once,
		/// when the type is first used.
		/// </summary>
		private static readonly string ChannelId = Application.Context.PackageName + ".version";
		private const string ChannelName = "New Versions";
		/// <summary>
		/// A single fixed id means a later post replaces one still showing instead of stacking
		/// beside it.
		/// </summary>
		private const int NotificationId = 11;
		private const string AlwaysSkipNewVersionSettingName = "VersionNotification_AlwaysSkipNewVersion";
		private const string SkippedVersionSettingName = "VersionNotification_SkippedVersion";

		private readonly AndroidVersionNotificationServiceSettings _settings;

		public AndroidVersionNotificationService(
			[NotNull] AndroidVersionNotificationServiceSettings settings)
		{
			_settings = settings.AsSealed();

			// CheckAvailable runs whenever Available changes; the subscription is disposed along
			// with the service.
			Disposable.Add(_settings.VersionService.Subscribe(x => nameof(x.Available), CheckAvailable));
		}

		public bool AlwaysSkipNewVersion
		{
			// A missing entry reads as false, so notifications stay on until the user picks never.
			get => _settings.SettingsService.Provider.GetBoolean(AlwaysSkipNewVersionSettingName) ?? false;
			set
			{
				_settings.SettingsService.Provider.SetValue(AlwaysSkipNewVersionSettingName, value);
				OnPropertyChanged(nameof(AlwaysSkipNewVersion));
			}
		}

		/// <summary>
		/// Notifies only of a version newer than the running one, unless the user chose never to
		/// be told or skipped that very version.
		/// </summary>
		private void CheckAvailable()
		{
			var available = _settings.VersionService.Available;
			// Example: with current 2.1, an available 2.1 or 2.0 stops here, while 2.2 goes on to
			// the skip check.
			if (available == null || available <= _settings.VersionService.Current || AlwaysSkipNewVersion)
			{
				return;
			}

			// The skip is matched as text: a stored "2.2" silences 2.2 only, so a later 2.3 still
			// notifies.
			if (_settings.SettingsService.Provider.TryGetValue(SkippedVersionSettingName, out string skipped) && skipped == available.ToString())
			{
				return;
			}

			try
			{
				var context = Application.Context;
				var (notificationManager, isBlocked) = AndroidNotifications.GetNotificationManager(context, ChannelId, ChannelName, NotificationImportance.Default);
				if (isBlocked)
				{
					return;
				}

				var intent = new Intent(context, _settings.ActivityType);
				// NewTask lets the application context start an activity; ClearTop closes any
				// activities above an existing instance of it.
				intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
				intent.PutExtra("version", available.ToString());

				var title = _settings.I18nService.VersionNotificationTitle;
				// AutoCancel removes the notification once tapped, and UpdateCurrent makes an
				// existing pending intent carry the newest version extra.
				var builder = new NotificationCompat.Builder(context, ChannelId)
					.SetSmallIcon(_settings.ImageService.VersionNotifyIcon.GetResourceId())
					.SetAutoCancel(true)
					.SetContentTitle(title)
					.SetTicker(title)
					.SetContentText(_settings.I18nService.VersionNotificationBody)
					.SetContentIntent(PendingIntent.GetActivity(context, 0, intent, PendingIntentFlags.Immutable | PendingIntentFlags.UpdateCurrent));

				notificationManager.Notify(NotificationId, builder.Build());
			}
			catch (Exception ex)
			{
				// Any failure while building or posting is logged and kept from reaching the
				// change handler.
				Tracer.For(this).With(ex).Error("Failed to notify user of new version.");
			}
		}

		public void OnUpdate()
		{
			_settings.VersionService.Open();
		}

		public void OnNever()
		{
			// Set through the property so the change is both stored and raised.
			AlwaysSkipNewVersion = true;
		}

		public void OnSkip([NotNull] Version version)
		{
			// Stored as the version's text, the same form CheckAvailable compares against.
			_settings.SettingsService.Provider.SetValue(SkippedVersionSettingName, version.ToString());
		}
	}
}
