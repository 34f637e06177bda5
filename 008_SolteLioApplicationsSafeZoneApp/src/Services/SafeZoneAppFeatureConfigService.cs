/*
 * Copies four feature settings from the feature service onto the app config service through Bind
 * calls. Each Bind pairs a property name on the feature service with a getter on that service and
 * a setter on the config service. The splash URL is passed on only while the safe zone service's
 * transition monitor holds at least one entry. The three check-in flags are passed on without any
 * condition.
 */
using SolteLio.Applications.Services;
using SolteLio.SafeZone.Core.Application;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Serialization;
using System.Linq;

namespace SolteLio.Applications.SafeZoneApp.Services
{
	[CancelAsync]
	public class SafeZoneAppFeatureConfigService : Service
	{
		public SafeZoneAppFeatureConfigService
		(
			[NotNull]
			SafeZoneAppFeatureConfigServiceSettings settings
		)
		{
			var s = settings;

			Bind
			(
				settings.FeatureConfigService,
				x => nameof(ISafeZoneAppSafeZoneFeatureService.SplashUrl),
				x => x.SplashUrl,
				x =>
				{
					// When the monitor is empty, the new URL is dropped and the config service
					// keeps whatever splash URL it already had.
					if (s.SafeZoneService.TransitionMonitor.All.Any())
						s.ConfigService.SplashScreenUrl = x;
				}
			);

			Bind
			(
				settings.FeatureConfigService,
				x => nameof(ISafeZoneAppSafeZoneFeatureService.IsAutoCheckInForced),
				x => x.IsAutoCheckInForced,
				x => s.ConfigService.IsAutoCheckInForced = x
			);

			Bind
			(
				settings.FeatureConfigService,
				x => nameof(ISafeZoneAppSafeZoneFeatureService.IsAutoCheckInDefault),
				x => x.IsAutoCheckInDefault,
				x => s.ConfigService.IsAutoCheckInDefault = x
			);

			Bind
			(
				settings.FeatureConfigService,
				x => nameof(ISafeZoneAppSafeZoneFeatureService.IsDemandCheckInForced),
				x => x.IsDemandCheckInForced,
				x => s.ConfigService.IsDemandCheckInForced = x
			);
		}
	}
}
