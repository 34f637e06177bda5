/*
 * Bundles the nine services that the device-permissions service depends on into one settings
 * object, so that service takes a single constructor argument. The constructor only copies each
 * argument into a matching get-only property and makes no calls on any of them.
 */
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Applications.Services;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    [CancelAsync]
    public class SafeZoneAppDevicePermissionsServiceSettings : Settings
    {
        /// <summary>
        /// Each parameter is marked NotNull, and the values are stored as given with no checks of
        /// their own, so consumers reach them only through the properties below.
        /// </summary>
        [Preserve]
        public SafeZoneAppDevicePermissionsServiceSettings
        (
            [NotNull] IDevicePermissionsService devicePermissionsService,
            [NotNull] ISettingsService settingsService,
            [NotNull] ICheckInService checkInService,
            [NotNull] IAlertService alertService,
            [NotNull] ISignInService signInService,
            [NotNull] IAlertDeviceService alertDeviceService,
            [NotNull] IUISuppressionService uiSuppressionService,
            [NotNull] IForegroundService foregroundService,
            [NotNull] IBackgroundConfigService backgroundConfigService
        )
        {
            DevicePermissionsService = devicePermissionsService;
            SettingsService = settingsService;
            CheckInService = checkInService;
            AlertService = alertService;
            SignInService = signInService;
            AlertDeviceService = alertDeviceService;
            UISuppressionService = uiSuppressionService;
            ForegroundService = foregroundService;
            BackgroundConfigService = backgroundConfigService;
        }

        /// <summary>
        /// Each property is get-only and set once in the constructor, so the dependencies cannot be
        /// swapped after construction.
        /// </summary>
        public IDevicePermissionsService DevicePermissionsService { get; }
        public ISettingsService SettingsService { get; }
        public ICheckInService CheckInService { get; }
        public IAlertService AlertService { get; }
        public ISignInService SignInService { get; }
        public IAlertDeviceService AlertDeviceService { get; }
        public IUISuppressionService UISuppressionService { get; }
        public IForegroundService ForegroundService { get; }
        public IBackgroundConfigService BackgroundConfigService { get; }
    }
}
