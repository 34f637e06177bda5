/*
 * Check-in service settings for Android that add nothing of their own: the constructor takes the
 * eleven shared dependencies and passes them to the base settings in the same order.
 */
using System;

namespace SolteLio.Applications.Services.Android
{
    /// <summary>
    /// The check-in service's dependencies, as the Android check-in service takes them.
    /// </summary>
    public class AndroidCheckInServiceSettings : CheckInServiceSettings
    {
        /// <summary>
        /// [Preserve] keeps the constructor when the linker trims the app. The body is empty, so
        /// any change to the parameter list has to be matched in the base call.
        /// </summary>
        [Preserve]
        public AndroidCheckInServiceSettings(
            [NotNull] ICheckInConfigService configService,
            [NotNull] ISafeZoneService safeZoneService,
            [NotNull] ILocationService locationService,
            [NotNull] IClientChannelService clientChannelService,
            [NotNull] ICheckInClientService checkInClientService,
            [NotNull] IBackgroundService backgroundService,
            [NotNull] IGeofenceService geofenceService,
            [NotNull] ISignInService signInService,
            [NotNull] IDevicePermissionsService devicePermissionsService,
            [NotNull] IBatteryStatisticsService batteryStatisticsService,
            [NotNull] IEventBrokerService eventBrokerService)
            : base(configService, safeZoneService, locationService, clientChannelService, checkInClientService,
                backgroundService, geofenceService, signInService, devicePermissionsService,
                batteryStatisticsService, eventBrokerService)
        {
        }
    }
}
