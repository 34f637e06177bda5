/*
 * Carries the services a check-in service depends on, plus two adjustable timeouts. The
 * constructor stores the eleven services in read-only properties. The timeouts have defaults and
 * setters, and each is marked GreaterThanTimeSpanZero.
 */
using System;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.Services
{
    [CancelAsync(AttributePriority = 402653184, AttributeTargetMembers = "regex:^.+Async$",
        AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public class CheckInServiceSettings : Settings
    {
        /// <summary>
        /// Default of 30 seconds, used until PendingUpdateTimeout is set.
        /// </summary>
        private TimeSpan _pendingUpdateTimeout = TimeSpan.FromSeconds(30);
        /// <summary>
        /// Default of 60 seconds, used until CheckingInTimeout is set.
        /// </summary>
        private TimeSpan _checkingInTimeout = TimeSpan.FromSeconds(60);

        [Preserve]
        public CheckInServiceSettings(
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
        {
            // Each argument is stored as given, with no copying or checks here; the NotNull marks
            // state the expectation.
            ConfigService = configService;
            SafeZoneService = safeZoneService;
            LocationService = locationService;
            ClientChannelService = clientChannelService;
            CheckInClientService = checkInClientService;
            BackgroundService = backgroundService;
            GeofenceService = geofenceService;
            SignInService = signInService;
            DevicePermissionsService = devicePermissionsService;
            BatteryStatisticsService = batteryStatisticsService;
            EventBrokerService = eventBrokerService;
        }

        public ICheckInConfigService ConfigService { get; }

        public ISafeZoneService SafeZoneService { get; }

        public ILocationService LocationService { get; }

        public IClientChannelService ClientChannelService { get; }

        public ICheckInClientService CheckInClientService { get; }

        public IBackgroundService BackgroundService { get; }

        public IGeofenceService GeofenceService { get; }

        public ISignInService SignInService { get; }

        public IDevicePermissionsService DevicePermissionsService { get; }

        public IBatteryStatisticsService BatteryStatisticsService { get; }

        public IEventBrokerService EventBrokerService { get; }

        /// <summary>
        /// The attribute marks that the value must be above zero; the setter itself stores any
        /// value unchanged.
        /// </summary>
        [GreaterThanTimeSpanZero]
        public TimeSpan PendingUpdateTimeout
        {
            get => _pendingUpdateTimeout;
            set => _pendingUpdateTimeout = value;
        }

        /// <summary>
        /// Like PendingUpdateTimeout, the setter does no range check of its own.
        /// </summary>
        [GreaterThanTimeSpanZero]
        public TimeSpan CheckingInTimeout
        {
            get => _checkingInTimeout;
            set => _checkingInTimeout = value;
        }
    }
}
