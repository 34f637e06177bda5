/*
 * Adds a kiosk-mode rule on Android to the shared foreground/background service. While kiosk mode
 * is on and the top tracked activity's type is named MainActivity, the app reports itself as not
 * in the foreground. The constructor subscribes the inherited EnableDisable to the two inputs this
 * rule reads and runs it once. The settings class adds the activity-tracking service to the base
 * settings.
 */
using SolteLio.Applications.Services;
using SolteLio.Applications.Services.Android;
using SolteLio.Diagnostics;

#nullable enable

namespace SolteLio.Applications.SafeZoneApp.Services.Android
{
    public class AndroidSafeZoneAppForegroundBackgroundServiceSettings : SafeZoneAppForegroundBackgroundServiceSettings
    {
        [Preserve]
        public AndroidSafeZoneAppForegroundBackgroundServiceSettings([NotNull] AndroidActivityTrackingService activityTrackingService,
                                                                     [NotNull] IForegroundService foregroundService,
                                                                     [NotNull] ISafeZoneAppConfigService configService,
                                                                     [NotNull] ILocationService locationService,
                                                                     [NotNull] IClientChannelService clientChannelService,
                                                                     [NotNull] IDevicePermissionsService devicePermissionsService) : base(foregroundService, configService, locationService, clientChannelService, devicePermissionsService)
        {
            ActivityTrackingService = activityTrackingService;
        }

        public AndroidActivityTrackingService ActivityTrackingService { get; }
    }

    public sealed class AndroidSafeZoneAppForegroundBackgroundService : SafeZoneAppForegroundBackgroundService
    {
        readonly AndroidSafeZoneAppForegroundBackgroundServiceSettings _settings;

        /// <summary>
        /// _settings is still null if this is read during the base constructor, before this
        /// constructor assigns it; the base answer is used then.
        /// </summary>
        protected override bool IsForeground
        {
            get
            {
                if (_settings is null)
                {
                    return base.IsForeground;
                }

                if (_settings.ConfigService.IsKioskMode)
                {
                    // The match is on the simple type name only, so a class named MainActivity in
                    // any namespace counts. With a null TopActivity the comparison is null against
                    // "MainActivity", which is false, so the base result stands.
                    if (_settings.ActivityTrackingService.TopActivity?.GetType().Name == "MainActivity")
                    {
                        return false;
                    }
                }

                return base.IsForeground;
            }
        }

        [Preserve]
        public AndroidSafeZoneAppForegroundBackgroundService([NotNull] AndroidSafeZoneAppForegroundBackgroundServiceSettings settings) : base(settings)
        {
            _settings = settings.AsSealed();

            // These are the two inputs the IsForeground override adds; the initial EnableDisable
            // call then applies the current state.
            Subscribe(settings.ActivityTrackingService, x => nameof(x.TopActivity), EnableDisable);
            Subscribe(settings.ConfigService, x => nameof(x.IsKioskMode), EnableDisable);

            EnableDisable();
        }
    }
}
