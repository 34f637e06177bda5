using System;
using Android.App;
using SolteLio.Diagnostics;
using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// Alert feedback while the app is in the background: a notification with the outcome's text
	/// that opens the settings' activity when tapped.
	/// </summary>
	public class AndroidAlertStateFeedbackService : AlertStateFeedbackService
	{
		private static readonly string ChannelId = Application.Context.PackageName + ".alert_feedback";
		private const string ChannelName = "Alert";
		/// <summary>
		/// One id for all alert feedback notifications, so a newer one replaces the older.
		/// </summary>
		private const int NotificationId = 21;

		private readonly AndroidAlertStateFeedbackServiceSettings _settings;

		[Preserve]
		public AndroidAlertStateFeedbackService([NotNull] AndroidAlertStateFeedbackServiceSettings settings)
			: base(settings)
		{
			_settings = settings;
		}

		protected override void NotifyAcknowledgedBackground() => Notify(_settings.I18nService.AlertFeedbackAcknowledgedBody);

		protected override void NotifyAwaitingAcknowledgementBackground() => Notify(_settings.I18nService.AlertFeedbackAwaitingAcknowledgementBody);

		protected override void NotifyFailedBackground() => Notify(_settings.I18nService.AlertFeedbackFailedBody);

		private void Notify(string text)
		{
			try
			{
				AndroidNotifications.Notify(ChannelId, ChannelName, NotificationImportance.High, NotificationId,
					_settings.ImageService.AlertFeedbackNotifyIcon, _settings.I18nService.AlertFeedbackTitle, text, _settings.ActivityType);
			}
			catch (Exception ex)
			{
				Tracer.For(this).With(ex).Error("Failed to post alert feedback notification.");
			}
		}
	}
}
