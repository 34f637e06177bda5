/*
 * Carries what the Android geofence service needs beyond the shared settings: the battery
 * statistics service goes to the base, and the rest is stored here. The geofence service reads the
 * safe zones and the background location permission to decide what to register. It holds
 * background execution while a transition is applied, and keeps a location profile while any
 * region is inside.
 */
using System;
using SolteLio.UI;

namespace SolteLio.Applications.Services.Android
{
    /// <summary>
    /// Geofence settings for Android: adds the Android service type that runs the geofences and
    /// the services it reads to the shared settings.
    /// </summary>
    public class AndroidGeofenceServiceSettings : GeofenceServiceSettings
    {
        /// <summary>
        /// [Preserve] keeps this constructor when the linker trims the app.
        /// </summary>
        [Preserve]
        public AndroidGeofenceServiceSettings([NotNull] Type serviceType, [NotNull] AndroidLocationService locationService,
            [NotNull] ISafeZoneService safeZoneService, [NotNull] IBackgroundService backgroundService,
            [NotNull] IDevicePermissionsService devicePermissionsService,
            [NotNull] IBatteryStatisticsService batteryStatisticsService)
            : base(batteryStatisticsService)
        {
            ServiceType = serviceType;
            LocationService = locationService;
            SafeZoneService = safeZoneService;
            BackgroundService = backgroundService;
            DevicePermissionsService = devicePermissionsService;
        }

        public IBackgroundService BackgroundService { get; }
        public IDevicePermissionsService DevicePermissionsService { get; }
        /// <summary>
        /// EnableProfile is called on this service while any geofenced region is inside, and the
        /// profile is disposed when none are.
        /// </summary>
        public AndroidLocationService LocationService { get; }
        public ISafeZoneService SafeZoneService { get; }
        /// <summary>
        /// This must be an Android service type: the geofence service wraps it in
        /// PendingIntent.GetService, and transitions are delivered to that service.
        /// </summary>
        public Type ServiceType { get; }
    }
}
