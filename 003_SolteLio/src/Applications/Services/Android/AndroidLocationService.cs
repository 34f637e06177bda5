/*
 * Connects Android location sources to the shared LocationService. The settings carry the Nao,
 * Gozio and Meridian manager services alongside the common dependencies. The service offers their
 * geo-location providers plus a Play Services fused provider. Permission changes and location
 * results arriving on the event broker are passed to that Play Services provider, so locations
 * delivered to AndroidLocationIntentService reach it.
 */
using System.Collections.Generic;
using SolteLio.Geography;
using SolteLio.Locations;
using SolteLio.Threading.Tasks;
using SolteLio.Applications.Services.Android.Events;

namespace SolteLio.Applications.Services.Android
{
	public class AndroidLocationServiceSettings : LocationServiceSettings
	{
		[Preserve]
		public AndroidLocationServiceSettings(
			[NotNull] AndroidNaoLocationManagerService naoLocationManagerService,
			[NotNull] AndroidGozioLocationManagerService gozioLocationManagerService,
			[NotNull] AndroidMeridianLocationManagerService meridianLocationManagerService,
			[NotNull] IGeoLocationProviderService geoLocationProviderService,
			[NotNull] ILocationProfileClientService locationProfileClient,
			[NotNull] IBackgroundService backgroundService,
			[NotNull] IPowerService powerService,
			[NotNull] IMotionService motionService,
			[NotNull] ILocationConfigService locationConfigService,
			[NotNull] IBatteryStatisticsService batteryStatisticsService,
			[NotNull] IDevicePermissionsService permissionsService,
			[NotNull] IEventBrokerService eventBrokerService)
			: base(geoLocationProviderService, locationProfileClient, backgroundService, powerService, motionService, locationConfigService, batteryStatisticsService, permissionsService, eventBrokerService)
		{
			// The three vendor manager services are stored here because the base settings
			// constructor does not accept them.
			NaoLocationManagerService = naoLocationManagerService;
			GozioLocationManagerService = gozioLocationManagerService;
			MeridianLocationManagerService = meridianLocationManagerService;
		}

		public AndroidNaoLocationManagerService NaoLocationManagerService { get; }
		public AndroidGozioLocationManagerService GozioLocationManagerService { get; }
		public AndroidMeridianLocationManagerService MeridianLocationManagerService { get; }
	}

	public class AndroidLocationService : LocationService
	{
		/// <summary>
		/// Since Location Services provider requires the Service class for
		/// FusedLocationProviderClient (specified in constructor), we must
		/// add that service to the manifest, and create a class extending it.
		/// </summary>
		private readonly PlayServicesLocationProvider _playGeolocationProvider = new PlayServicesLocationProvider(typeof(AndroidLocationIntentService));
		private readonly AndroidLocationServiceSettings _settings;

		[Preserve]
		public AndroidLocationService(
			[NotNull] AndroidLocationServiceSettings settings)
			: base(settings)
		{
			// Capture sealed settings, since we'll use them often
			_settings = settings.AsSealed();

			// The broker is the only path from the intent service to the fused provider. Without
			// the second subscription, results raised by AndroidLocationIntentService would never
			// reach it.
			Listen<PermissionChanged>(_settings.EventBrokerService.EventBroker, _playGeolocationProvider.OnPermissionsChanged);
			Listen<LocationResultReceived>(_settings.EventBrokerService.EventBroker, e => _playGeolocationProvider.OnPendingIntentLocationResult(e.Result));
		}

		/// <summary>
		/// Builds a new array on each read, in the order Gozio, Nao, Meridian, then Play Services.
		/// The first three come from the manager services' GeoLocationProvider properties. The Play
		/// Services provider is the single instance this service owns.
		/// </summary>
		protected override IEnumerable<IControllableGeoLocationProvider> GeoLocationProviders
		{
			get
			{
				return new IControllableGeoLocationProvider[] {
					_settings.GozioLocationManagerService.GeoLocationProvider,
					_settings.NaoLocationManagerService.GeoLocationProvider,
					_settings.MeridianLocationManagerService.GeoLocationProvider,
					// Use Google.Play.Services' location providers
					_playGeolocationProvider,
				};
			}
		}
	}
}
