/*
 * Holds the three services the feature config service works with. The app config service is
 * written to, the safe zone service's transition monitor gates the splash URL, and the feature
 * service is read from. All three are set once in the constructor and exposed read-only.
 */
using SolteLio.Applications.Services;
using SolteLio.SafeZone.Core.Application;
using SolteLio.Threading.Tasks;
using PostSharp.Serialization;

namespace SolteLio.Applications.SafeZoneApp.Services
{
	[CancelAsync]
	public class SafeZoneAppFeatureConfigServiceSettings : Settings
	{
		[Preserve]
		public SafeZoneAppFeatureConfigServiceSettings
		(
			[NotNull]
			ISafeZoneAppConfigService configService,

			[NotNull]
			ISafeZoneService safeZoneService,

			[NotNull]
			ISafeZoneAppSafeZoneFeatureService featureConfigService
		)
		{
			ConfigService	  = configService;
			SafeZoneService	  = safeZoneService;
			FeatureConfigService = featureConfigService;
		}

		public ISafeZoneAppConfigService ConfigService { get; }

		public ISafeZoneAppSafeZoneFeatureService FeatureConfigService { get; }

		public ISafeZoneService SafeZoneService { get; }
	}
}
