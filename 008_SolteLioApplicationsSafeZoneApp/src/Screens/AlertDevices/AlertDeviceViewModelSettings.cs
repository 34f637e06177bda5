namespace SolteLio.Applications.SafeZoneApp.Screens.AlertDevices
{
    using SolteLio;
    using SolteLio.Applications.SafeZoneApp.Services;
    using SolteLio.Applications.Services;
    using SolteLio.SafeZone.AlertDevices;
    using SolteLio.UI;

    /// <summary>
    /// Constructor input for <see cref="AlertDeviceViewModel"/>: the device it shows and the
    /// services it reads images, texts and the user's name from and reports pairing to.
    /// </summary>
    public sealed class AlertDeviceViewModelSettings : Settings
    {
        [Preserve]
        public AlertDeviceViewModelSettings(
            [NotNull] ISafeZoneAlertDevice device,
            [NotNull] ISafeZoneAppImageService imageService,
            [NotNull] ISafeZoneAppI18nService i18nService,
            [NotNull] IUserInfoService userInfoService,
            [NotNull] ISafeZoneAppTelemetryService telemetryService)
        {
            Device = device;
            ImageService = imageService;
            I18nService = i18nService;
            UserInfoService = userInfoService;
            TelemetryService = telemetryService;
        }

        public ISafeZoneAlertDevice Device { get; }

        public ISafeZoneAppImageService ImageService { get; }

        public ISafeZoneAppI18nService I18nService { get; }

        public IUserInfoService UserInfoService { get; }

        public ISafeZoneAppTelemetryService TelemetryService { get; }
    }
}
