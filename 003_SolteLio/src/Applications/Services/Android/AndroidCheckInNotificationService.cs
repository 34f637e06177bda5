/*
 * Turns check-in events into Android UI: each foreground hook starts the matching activity at
 * once, and each background hook posts a notification whose tap opens that same activity. The
 * settings type carries the four activity types and the icon service that the hooks read, and the
 * title and message come from the i18n service held by the base settings. The manual check-in and
 * check-out hooks call the automatic ones, so both paths show the same activity and text.
 */
using System;
using Android.App;
using Android.Content;
using SolteLio.Diagnostics;
using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Extends the shared check-in notification settings with Android-only pieces: the five shared
	/// services go to the base constructor, and the rest are kept here as read-only properties.
	/// </summary>
	public class AndroidCheckInNotificationServiceSettings : CheckInNotificationServiceSettings
	{
		/// <summary>
		/// [Preserve] keeps this constructor when the linker trims the app.
		/// </summary>
		[Preserve]
		public AndroidCheckInNotificationServiceSettings(
			[NotNull] Intent intent,
			[NotNull] Type notificationClickedActivityType,
			[NotNull] Type checkedOutNotificationClickedActivityType,
			[NotNull] Type checkInNotAvailableNotificationClickedActivityType,
			[NotNull] Type checkInTimeoutNotificationClickedActivityType,
			[NotNull] AndroidActivityTrackingService activityTrackingService,
			[NotNull] ISoundService soundService,
			[NotNull] ICheckInNotificationImageService imageService,
			[NotNull] ICheckInService checkInService,
			[NotNull] ICheckInConfigService checkInConfigService,
			[NotNull] ICheckInNotificationI18nService i18nService,
			[NotNull] IForegroundService foregroundService,
			[NotNull] IUISuppressionService uiSuppressionService)
			: base(checkInService, checkInConfigService, i18nService, foregroundService, uiSuppressionService)
		{
			Intent = intent;
			NotificationClickedActivityType = notificationClickedActivityType;
			CheckedOutNotificationClickedActivityType = checkedOutNotificationClickedActivityType;
			CheckInNotAvailableNotificationClickedActivityType = checkInNotAvailableNotificationClickedActivityType;
			CheckInTimeoutNotificationClickedActivityType = checkInTimeoutNotificationClickedActivityType;
			ActivityTrackingService = activityTrackingService;
			SoundService = soundService;
			ImageService = imageService;
		}

		public AndroidActivityTrackingService ActivityTrackingService { get; }
		/// <summary>
		/// Activity opened after a check-out, whether automatic or manual.
		/// </summary>
		public Type CheckedOutNotificationClickedActivityType { get; }
		/// <summary>
		/// Activity opened when check-in is unavailable.
		/// </summary>
		public Type CheckInNotAvailableNotificationClickedActivityType { get; }
		/// <summary>
		/// Activity opened when a check-in times out.
		/// </summary>
		public Type CheckInTimeoutNotificationClickedActivityType { get; }
		/// <summary>
		/// Its CheckInNotifyIcon becomes the small icon of every check-in notification.
		/// </summary>
		public ICheckInNotificationImageService ImageService { get; }
		public Intent Intent { get; }
		/// <summary>
		/// Activity opened for a check-in notification.
		/// </summary>
		public Type NotificationClickedActivityType { get; }
		public ISoundService SoundService { get; }
	}

	/// <summary>
	/// Shows check-in changes: in the foreground the matching dialog activity opens at once, in the
	/// background a notification is posted that opens it when tapped.
	/// </summary>
	public class AndroidCheckInNotificationService : CheckInNotificationService
	{
		/// <summary>
		/// The package name prefix makes the channel id specific to this app. It is static, so it
		/// is built once, when the class is first used, and needs Application.Context to be ready
		/// by then.
		/// </summary>
		private static readonly string ChannelId = Application.Context.PackageName + ".check_in";
		/// <summary>
		/// The channel is created with this name only when it does not exist yet, on API 26 and
		/// above.
		/// </summary>
		private const string ChannelName = "Check-in";
		/// <summary>
		/// One id for all check-in notifications, so a newer one replaces the older.
		/// </summary>
		private const int NotificationId = 20;

		private readonly AndroidCheckInNotificationServiceSettings _settings;

		[Preserve]
		public AndroidCheckInNotificationService([NotNull] AndroidCheckInNotificationServiceSettings settings)
			: base(settings)
		{
			_settings = settings;
		}

		/// <summary>
		/// Background check-in: the notification uses the automatic check-in title and message, and
		/// a tap opens NotificationClickedActivityType.
		/// </summary>
		protected override void OnAutomaticallyCheckedInBackground() =>
			Notify(_settings.NotificationClickedActivityType, _settings.I18nService.AutomaticCheckInCheckedInAlertViewTitle,
				_settings.I18nService.AutomaticCheckInCheckedInAlertViewMessage);

		protected override void OnAutomaticallyCheckedInForeground() => Show(_settings.NotificationClickedActivityType);

		protected override void OnAutomaticallyCheckedOutBackground() =>
			Notify(_settings.CheckedOutNotificationClickedActivityType, _settings.I18nService.AutomaticCheckInCheckedOutAlertViewTitle,
				_settings.I18nService.AutomaticCheckInCheckedOutAlertViewMessage);

		protected override void OnAutomaticallyCheckedOutForeground() => Show(_settings.CheckedOutNotificationClickedActivityType);

		/// <summary>
		/// Manual check-in and check-out reuse the automatic handlers, so they share the same
		/// activities and texts.
		/// </summary>
		protected override void OnCheckedInBackground() => OnAutomaticallyCheckedInBackground();

		protected override void OnCheckedInForeground() => OnAutomaticallyCheckedInForeground();

		protected override void OnCheckedOutBackground() => OnAutomaticallyCheckedOutBackground();

		protected override void OnCheckedOutForeground() => OnAutomaticallyCheckedOutForeground();

		/// <summary>
		/// A timeout posts its own title and message and opens the timeout activity.
		/// </summary>
		protected override void OnCheckInTimedOutBackground() =>
			Notify(_settings.CheckInTimeoutNotificationClickedActivityType, _settings.I18nService.CheckInTimeoutAlertViewTitle,
				_settings.I18nService.CheckInTimeoutAlertViewMessage);

		protected override void OnCheckInTimedOutForeground() => Show(_settings.CheckInTimeoutNotificationClickedActivityType);

		/// <summary>
		/// Unavailable check-in opens the activity for the not-available case.
		/// </summary>
		protected override void OnCheckInUnavailableBackground() =>
			Notify(_settings.CheckInNotAvailableNotificationClickedActivityType, _settings.I18nService.CheckInUnavailableAlertViewTitle,
				_settings.I18nService.CheckInUnavailableAlertViewMessage);

		protected override void OnCheckInUnavailableForeground() => Show(_settings.CheckInNotAvailableNotificationClickedActivityType);

		/// <summary>
		/// Every call passes the same NotificationId, so each new check-in notification replaces
		/// the one shown before it.
		/// </summary>
		private void Notify(Type activityType, string title, string text)
		{
			// Any failure to post is logged and swallowed, so the check-in flow that raised the
			// event goes on.
			try
			{
				// High importance applies only when the channel is first created. An existing
				// channel keeps the importance it already has, and a blocked channel posts
				// nothing.
				AndroidNotifications.Notify(ChannelId, ChannelName, NotificationImportance.High, NotificationId,
					_settings.ImageService.CheckInNotifyIcon, title, text, activityType);
			}
			catch (Exception ex)
			{
				Tracer.For(this).With(ex).Error("Failed to post check-in notification.");
			}
		}

		/// <summary>
		/// Starts the activity from the application context, so it needs no current activity.
		/// </summary>
		private static void Show(Type activityType)
		{
			var context = Application.Context;
			var intent = new Intent(context, activityType);
			// NewTask is required when an activity is started from a non-activity context.
			// ClearTop brings an existing instance forward and removes the activities above it.
			intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
			context.StartActivity(intent);
		}
	}
}
