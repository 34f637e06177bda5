using SolteLio.Applications.Services;
using SolteLio.Applications.Services.Android;
using SolteLio.Security;
using SolteLio.Telephony;
using SolteLio.UI;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.SafeZoneApp.Services.Android
{
	public class AndroidSafeZoneAppSmsServiceSettings : Settings
	{
		[Preserve]
		public AndroidSafeZoneAppSmsServiceSettings([NotNull] ISafeZoneAppI18nService i18nService, [NotNull] AndroidActivityTrackingService activityTrackingService)
		{
			I18nService = i18nService;
			ActivityTrackingService = activityTrackingService;
		}

		public ISafeZoneAppI18nService I18nService { get; }
		public AndroidActivityTrackingService ActivityTrackingService { get; }
	}

	/// <summary>
	/// Sends texts through the Android SMS provider; its confirmation dialog uses the app's texts and
	/// is shown over the activity on top.
	/// </summary>
	public class AndroidSafeZoneAppSmsService : Service, ISmsService
	{
		[Preserve]
		public AndroidSafeZoneAppSmsService([NotNull] AndroidSafeZoneAppSmsServiceSettings settings)
		{
			var provider = new AndroidSmsProvider(settings.I18nService, () => settings.ActivityTrackingService.TopActivity);
			Disposable.Add(provider);
			Provider = provider;
		}

		public ISmsProvider Provider { get; }
	}
}
