/*
 * Bundles the safe-zone, settings and check-in services given to the constructor and exposes each
 * through a get-only property, so the three references cannot change after construction.
 */
using SolteLio.SafeZone.AlertDevices;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
    [CancelAsync]
    public class
        AlertSettingsServiceSettings : Settings
    {
        [Preserve]
        public AlertSettingsServiceSettings([NotNull] ISafeZoneService safeZoneService,
            [NotNull] ISettingsService settingsService,
            [NotNull] ICheckInService checkInService)
        {
            SafeZoneService = safeZoneService;
            SettingsService = settingsService;
            CheckInService = checkInService;
        }
        public ISafeZoneService SafeZoneService { get; }

        public ISettingsService SettingsService { get; }

        public ICheckInService CheckInService { get; }

    }
}
