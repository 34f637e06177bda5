/*
 * Bundles the main screen's service dependencies into one object. Its constructor takes twenty-six
 * service interfaces and stores each in a matching get-only property, so a consumer can take them
 * all through a single object instead of a long parameter list. The class holds no logic and only
 * keeps references. These members are added to whatever the SolteLio.Settings base provides.
 */
using SolteLio.Applications.SafeZoneApp.Services;
using Prism.Navigation;
using SolteLio.Applications.Services;

using SolteLio.Applications.SafeZoneApp.Constants;

namespace SolteLio.Applications.SafeZoneApp.Screens.Main
{
	public class MainViewModelSettings : SolteLio.Settings
	{
		/// <summary>
		/// Every property has only a getter, so each is set once in the constructor and the
		/// reference it holds stays fixed for the life of the instance.
		/// </summary>
		public ISafeZoneService SafeZoneService { get; }
        public IMessageService MessageService { get; }
        public ICheckInService CheckInService { get; }
        public IAlertService AlertService { get; }
        public IAlertSettingsService AlertSettingsService { get; }
        public ITelephonyService TelephonyService { get; }
        public ITorchService TorchService { get; }
        public ISafeZoneAppI18nService I18nService { get; }
        public ISafeZoneAppImageService ImageService { get; }
        public IGeoLocationProviderService GeoLocationProviderService { get; }
        public ISafeZoneAppColorService ColorService { get; }
        /// <summary>
        /// The property name differs from its type here: FeatureConfigService holds an
        /// ISafeZoneAppSafeZoneFeatureService.
        /// </summary>
        public ISafeZoneAppSafeZoneFeatureService FeatureConfigService { get; }
        public IReverseGeocodingService ReverseGeocodingService { get; }
		public IUISuppressionService UISuppressionService { get; }
		public IDevicePermissionsService DevicePermissionsService { get; }
		public IIncapacityDetectionFeaturesService IncapacityDetectionFeaturesService { get; }
		/// <summary>
		/// This is kept separate from DevicePermissionsService, since both are injected and stored
		/// independently, so callers must pick the one they mean.
		/// </summary>
		public ISafeZoneAppDevicePermissionsService AppDevicePermissionsService { get; }
		public IAlertDeviceService AlertDeviceService { get; }
		public IForegroundService ForegroundService { get; }
		public ISafeZoneAppTelemetryService TelemetryService { get; }
		public ISafeZoneAppConfigService ConfigService { get; }
		public IEventBrokerService EventBrokerService { get; }
		public IIncapacityDetectionService IncapacityDetectionService { get; }
		public IAccessibilityService AccessibilityService { get; }
		public IBackgroundService BackgroundService { get; }
		public IIncapacityDetectionPlatformInformationService IncapacityDetectionPlatformInformationService { get; }

		/// <summary>
		/// Parameter order differs from property order; for example, backgroundService is the
		/// twelfth parameter, but its property is declared near the end. Assignments match by name,
		/// so reordering either side is harmless. Adding or removing a parameter changes the
		/// signature every caller must satisfy. The NotNull marks only annotate: the body performs
		/// no check, so a null argument is stored as given and shows up only when that property is
		/// later used.
		/// </summary>
		[Preserve]
		public MainViewModelSettings(
			[NotNull]ISafeZoneService safeZoneService,
            [NotNull]IMessageService messageService,
            [NotNull]ICheckInService checkInService,
            [NotNull]IAlertService alertService,
            [NotNull]IAlertSettingsService alertSettingsService,
            [NotNull]ITelephonyService telephonyService,
            [NotNull]ITorchService torchService,
            [NotNull]ISafeZoneAppI18nService i18nService,
            [NotNull]ISafeZoneAppImageService imageService,
            [NotNull]ISafeZoneAppColorService colorService,
            [NotNull]ISafeZoneAppSafeZoneFeatureService featureConfigService,
			[NotNull]IBackgroundService backgroundService,
            [NotNull]IGeoLocationProviderService geoLocationProviderService,
            [NotNull]IReverseGeocodingService reverseGeocodingService,
			[NotNull]IUISuppressionService uiSuppressionService,
			[NotNull]IDevicePermissionsService devicePermissionsService,
			[NotNull]IIncapacityDetectionFeaturesService incapacityDetectionFeaturesService,
			[NotNull]ISafeZoneAppDevicePermissionsService appDevicePermissionsService,
			[NotNull]IAlertDeviceService alertDeviceService,
			[NotNull]IForegroundService foregroundService,
			[NotNull]ISafeZoneAppTelemetryService telemetryService,
			[NotNull]ISafeZoneAppConfigService configService,
			[NotNull]IEventBrokerService eventBrokerService,
			[NotNull]IIncapacityDetectionService incapacityDetectionService,
			[NotNull]IAccessibilityService accessibilityService,
			[NotNull]IIncapacityDetectionPlatformInformationService incapacityDetectionPlatformInformationService
		) {
			SafeZoneService = safeZoneService;
			MessageService = messageService;
			CheckInService = checkInService;
			AlertService = alertService;
			AlertSettingsService = alertSettingsService;
			TelephonyService = telephonyService;
			TorchService = torchService;
			I18nService = i18nService;
			ImageService = imageService;
			GeoLocationProviderService = geoLocationProviderService;
			ColorService = colorService;
			FeatureConfigService = featureConfigService;
			// This sits out of declaration order, mirroring its place in the parameter list. The
			// order of these assignments has no effect, because none reads another.
			BackgroundService = backgroundService;
			ReverseGeocodingService = reverseGeocodingService;
			UISuppressionService = uiSuppressionService;
			DevicePermissionsService = devicePermissionsService;
			IncapacityDetectionFeaturesService = incapacityDetectionFeaturesService;
			AppDevicePermissionsService = appDevicePermissionsService;
			AlertDeviceService = alertDeviceService;
			ForegroundService = foregroundService;
			TelemetryService = telemetryService;
			ConfigService = configService;
			EventBrokerService = eventBrokerService;
			IncapacityDetectionService = incapacityDetectionService;
			AccessibilityService = accessibilityService;
			// This is the last step; the object is fully populated once the constructor returns,
			// with no further setup.
			IncapacityDetectionPlatformInformationService = incapacityDetectionPlatformInformationService;
		}
    }
}
