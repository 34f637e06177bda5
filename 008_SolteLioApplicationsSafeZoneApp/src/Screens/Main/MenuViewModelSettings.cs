/*
 * Holds eight service references passed to the constructor, one per get-only property, so the
 * menu's view model receives one object instead of eight arguments. Nothing is done with the
 * services here; each is stored as passed and returned unchanged on every read.
 */
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Applications.Services;

namespace SolteLio.Applications.SafeZoneApp.Screens.Main
{
	/// <summary>
	/// Bundles the services the drawer menu's view model reads its rows from and reports presses
	/// to.
	/// </summary>
	public class MenuViewModelSettings : SolteLio.Settings
	{
		[Preserve]
		public MenuViewModelSettings(
			[NotNull] ISafeZoneService safeZoneService,
			[NotNull] IUserInfoService userInfoService,
			[NotNull] IVersionService versionService,
			[NotNull] IEulaService eulaService,
			[NotNull] ISafeZoneAppSafeZoneFeatureService featureConfigService,
			[NotNull] ISafeZoneAppDevicePermissionsService appDevicePermissionsService,
			[NotNull] ISafeZoneAppImageService imageService,
			[NotNull] ISafeZoneAppTelemetryService telemetryService)
		{
			// Every property is assigned exactly once, here; with no setters, the bundle cannot be
			// pointed at other services after construction.
			SafeZoneService = safeZoneService;
			UserInfoService = userInfoService;
			VersionService = versionService;
			EulaService = eulaService;
			FeatureConfigService = featureConfigService;
			AppDevicePermissionsService = appDevicePermissionsService;
			ImageService = imageService;
			TelemetryService = telemetryService;
		}

		public ISafeZoneService SafeZoneService { get; }

		public IUserInfoService UserInfoService { get; }

		public IVersionService VersionService { get; }

		public IEulaService EulaService { get; }

		/// <summary>
		/// Typed as the safe-zone feature service even though its name says config.
		/// </summary>
		public ISafeZoneAppSafeZoneFeatureService FeatureConfigService { get; }

		public ISafeZoneAppDevicePermissionsService AppDevicePermissionsService { get; }

		public ISafeZoneAppImageService ImageService { get; }

		public ISafeZoneAppTelemetryService TelemetryService { get; }
	}
}
