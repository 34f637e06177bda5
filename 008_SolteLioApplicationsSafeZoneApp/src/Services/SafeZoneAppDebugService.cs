/*
 * Turns event-broker events into local debug notifications, each gated by its own flag on the app
 * config service. The constructor registers one handler per event type with the broker, and every
 * handler reads its flag when the event arrives, so toggling a flag takes effect at once without
 * re-registering. Region events also resolve a readable region name from the safe zone service's
 * transition monitor.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using SafeZone = SolteLio.SafeZone.Core.Application;
using SolteLio.Applications.Services.Events;
using SolteLio.Messaging;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.Applications.Services;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    /// <summary>
    /// Dependency bundle for SafeZoneAppDebugService: the config flags, the notification sink, the
    /// safe zone data used for region names, and the broker that supplies the events.
    /// </summary>
    [CancelAsync]
    public class SafeZoneAppDebugServiceSettings : Settings
    {
        [Preserve]
        public SafeZoneAppDebugServiceSettings
        (
            [NotNull] ISafeZoneAppConfigService configService,
            [NotNull] IDebugNotificationService localNotificationService,
            [NotNull] ISafeZoneService safeZoneService,
            [NotNull] IEventBrokerService eventBrokerService
        )
        {
            ConfigService = configService;
            LocalNotificationService = localNotificationService;
            SafeZoneService = safeZoneService;
            EventBrokerService = eventBrokerService;
        }

        public ISafeZoneAppConfigService ConfigService { get; }
        public IDebugNotificationService LocalNotificationService { get; }
        public ISafeZoneService SafeZoneService { get; }
        public IEventBrokerService EventBrokerService { get; }
    }

    [CancelAsync]
    public class SafeZoneAppDebugService : Service
    {
        private readonly SafeZoneAppDebugServiceSettings _settings;


        [Preserve]
        public SafeZoneAppDebugService([NotNull] SafeZoneAppDebugServiceSettings settings)
        {
            _settings = settings.AsSealed();

            // Seven registrations, one per event type, all on the same broker instance taken from
            // the event broker service.
            Listen<CheckInLocationUpdated>(_settings.EventBrokerService.EventBroker, OnCheckInLocationUpdated);
            Listen<AlertLocationUpdated>(_settings.EventBrokerService.EventBroker, OnAlertLocationUpdated);
            Listen<GeoLocationUpdated>(_settings.EventBrokerService.EventBroker, OnGeoLocationUpdated);
            Listen<CachedSafeZonesUpdated>(_settings.EventBrokerService.EventBroker, OnCachedSafeZonesUpdated);
            Listen<RegionStateDetermined>(_settings.EventBrokerService.EventBroker, OnRegionStateDetermined);
            Listen<MotionChanged>(_settings.EventBrokerService.EventBroker, OnMotionChanged);
            Listen<IncapacityDetectionEventReceived>(_settings.EventBrokerService.EventBroker, OnIncapacityDetectionEventReceived);
        }

        /// <summary>
        /// Among transition-monitor entries whose safe zone id and region id both match, picks the
        /// highest Region.Fields.Priority and returns its DisplayNameOrId; matches with priorities
        /// 5 and 2 yield the priority 5 name. If nothing matches, or the chosen name is null, it
        /// falls back to the string from safeZoneId.ToFull with the region id. Both safe zone ids
        /// are cast to XId so they compare as one type.
        /// </summary>
        private string GetRegionName(XServerId safeZoneId, XStringId regionId)
        {
            return _settings.SafeZoneService.TransitionMonitor.All
                .Where(x => (XId)x.SafeZone.Id == (XId)safeZoneId && x.Region.Id == regionId)
                .OrderByDescending(x => x.Region.Fields.Priority)
                .Select(x => x.Region.DisplayNameOrId)
                .FirstOrDefault()
               ?? (string)(XId)safeZoneId.ToFull((string)regionId);
        }


        private void OnAlertLocationUpdated(AlertLocationUpdated value)
        {
            if (_settings.ConfigService.DebugAlertUpdates)
            {
                _settings.LocalNotificationService.DebugNotify($"Alert location was updated at {Time.Now.DateTime}.");
            }
        }

        /// <summary>
        /// Cached safe zone refreshes are gated by DebugBackgroundFetch rather than a flag named
        /// after the event.
        /// </summary>
        private void OnCachedSafeZonesUpdated(CachedSafeZonesUpdated value)
        {
            if (_settings.ConfigService.DebugBackgroundFetch)
            {
                _settings.LocalNotificationService.DebugNotify($"Cached SafeZones were updated at {Time.Now.DateTime}.");
            }
        }

        private void OnCheckInLocationUpdated(CheckInLocationUpdated value)
        {
            if (_settings.ConfigService.DebugCheckInUpdates)
            {
                _settings.LocalNotificationService.DebugNotify($"Checkin location was updated at {Time.Now.DateTime}.");
            }
        }

        /// <summary>
        /// Latitude and longitude print with six decimals, so 51.5 shows as 51.500000; a missing
        /// horizontal accuracy prints as its type's default; and the fix's own timestamp appears in
        /// local time on a second line, where the other handlers stamp Time.Now instead.
        /// </summary>
        private void OnGeoLocationUpdated(GeoLocationUpdated value)
        {
            if (_settings.ConfigService.DebugLocationUpdates)
            {
                _settings.LocalNotificationService.DebugNotify($"Lat: {value.Location.Latitude:F6}, Lon: {value.Location.Longitude:F6}, Acc: {value.Location.HorizontalAccuracy.GetValueOrDefault()}{Environment.NewLine}{value.Location.Timestamp.ToLocalTime().DateTime}");
            }
        }

        private void OnMotionChanged(MotionChanged value)
        {
            if (_settings.ConfigService.DebugMotionActivity)
            {
                _settings.LocalNotificationService.DebugNotify($"Motion: {value.Motion.Activity} ({value.Motion.Confidence})");
            }
        }

        /// <summary>
        /// The region-name lookup runs only when DebugRegionMonitoring is on, so its scan of the
        /// transition monitor costs nothing otherwise.
        /// </summary>
        private void OnRegionStateDetermined(RegionStateDetermined value)
        {
            if (_settings.ConfigService.DebugRegionMonitoring)
            {
                _settings.LocalNotificationService.DebugNotify($"Region '{value.State}': {GetRegionName(value.SafeZoneId, value.RegionId)}");
            }
        }

        private void OnIncapacityDetectionEventReceived(IncapacityDetectionEventReceived value)
        {
            if (_settings.ConfigService.DebugIncapacityDetectionEvents)
            {
                _settings.LocalNotificationService.DebugNotify($"Incapacity Detection Event '{value.Type}' generated by '{value.Source}'");
            }
        }
    }
}
