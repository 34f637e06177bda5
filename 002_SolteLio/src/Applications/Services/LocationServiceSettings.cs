#region

using System;
using SolteLio.Threading.Tasks;

#endregion

namespace SolteLio.Applications.Services
{
    /// <summary>
    ///     Streamlines the usage of the <see cref="ILocationService.Configure" /> method at the consumer end
    /// </summary>
    [CancelAsync(
        AttributeTargetTypes = "^SolteLio\\.Applications\\.Services\\.ILocationService$",
        AttributeTargetMembers = "regex:^.+Async$",
        AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public class LocationServiceSettings : Settings
    {
        #region Fields

        private LocationProfileSettings defaultProfileSettings;

        private LocationProfileSettings highProfileSettings;

        private LocationProfileSettings lowProfileSettings;

        private LocationProfileSettings realtimeProfileSettings;

        private TimeSpan maxPeriodicLocationAge;

        private double desiredSuitablePeriodicLocationAccuracy;

        private TimeSpan desiredSuitablePeriodicLocationAccuracyTimeoutInitial;

        private TimeSpan desiredSuitablePeriodicLocationAccuracyTimeoutNext;

        private TimeSpan desiredSuitablePeriodicLocationAccuracyTimeoutMax;

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="LocationServiceSettings" /> class.
        /// </summary>
        [PreserveAttribute]
        public LocationServiceSettings(
            [NotNull] IGeoLocationProviderService geoLocationProviderService,
            [NotNull] ILocationProfileClientService locationProfileClientService,
            [NotNull] IBackgroundService backgroundService,
            [NotNull] IPowerService powerService,
            [NotNull] IMotionService motionService,
            [NotNull] ILocationConfigService configService,
            [NotNull] IBatteryStatisticsService batteryStatisticsService,
            [NotNull] IDevicePermissionsService devicePermissionsService,
            [NotNull] IEventBrokerService eventBrokerService)
        {
            // The default profile scales the period with speed of movement: 1 minute in a car, 2
            // cycling or running, 5 walking or unclassified, and 10 stationary.
            defaultProfileSettings = new LocationProfileSettings
            {
                AutomotiveUpdatePeriod = TimeSpan.FromMinutes(1),
                CyclingUpdatePeriod = TimeSpan.FromMinutes(2),
                DefaultUpdatePeriod = TimeSpan.FromMinutes(5),
                RunningUpdatePeriod = TimeSpan.FromMinutes(2),
                StationaryUpdatePeriod = TimeSpan.FromMinutes(10),
                WalkingUpdatePeriod = TimeSpan.FromMinutes(5),
            };

            // The high profile polls every moving state once a minute and keeps the shared 10
            // minute stationary period.
            highProfileSettings = new LocationProfileSettings
            {
                AutomotiveUpdatePeriod = TimeSpan.FromMinutes(1),
                CyclingUpdatePeriod = TimeSpan.FromMinutes(1),
                DefaultUpdatePeriod = TimeSpan.FromMinutes(1),
                RunningUpdatePeriod = TimeSpan.FromMinutes(1),
                StationaryUpdatePeriod = TimeSpan.FromMinutes(10),
                WalkingUpdatePeriod = TimeSpan.FromMinutes(1),
            };

            // The low profile uses 10 minutes for every state, so motion classification has no
            // effect on its rate.
            lowProfileSettings = new LocationProfileSettings
            {
                AutomotiveUpdatePeriod = TimeSpan.FromMinutes(10),
                CyclingUpdatePeriod = TimeSpan.FromMinutes(10),
                DefaultUpdatePeriod = TimeSpan.FromMinutes(10),
                RunningUpdatePeriod = TimeSpan.FromMinutes(10),
                StationaryUpdatePeriod = TimeSpan.FromMinutes(10),
                WalkingUpdatePeriod = TimeSpan.FromMinutes(10),
            };

            // Zero periods ask for updates as often as the provider delivers them, except when
            // stationary. A standing device keeps the same 10 minute period in every profile, so
            // switching profiles never changes how often a resting device is polled.
            realtimeProfileSettings = new LocationProfileSettings
            {
                AutomotiveUpdatePeriod = TimeSpan.Zero,
                CyclingUpdatePeriod = TimeSpan.Zero,
                DefaultUpdatePeriod = TimeSpan.Zero,
                RunningUpdatePeriod = TimeSpan.Zero,
                StationaryUpdatePeriod = TimeSpan.FromMinutes(10),
                WalkingUpdatePeriod = TimeSpan.Zero
            };
            // A periodic fix older than 1 minute is treated as stale. This is the same as the
            // fastest non-zero update period in the default and high profiles.
            maxPeriodicLocationAge = TimeSpan.FromMinutes(1);
            // This value is in meters and must stay greater than zero to pass the attribute on the
            // property.
            desiredSuitablePeriodicLocationAccuracy = 10;
            // With these defaults, the accuracy goal is first relaxed after 10 seconds and then
            // again every 10 seconds after that. At 30 seconds it falls back to the first level.
            // So with Next equal to Initial, about two relaxation steps happen before Max is
            // reached.
            desiredSuitablePeriodicLocationAccuracyTimeoutInitial = TimeSpan.FromSeconds(10);
            desiredSuitablePeriodicLocationAccuracyTimeoutNext = TimeSpan.FromSeconds(10);
            // Max is meant to be reached after Initial, so keeping it above Initial leaves room
            // for at least one relaxation step. Only positivity is enforced by the attributes; the
            // order of the three timeouts is not.
            desiredSuitablePeriodicLocationAccuracyTimeoutMax = TimeSpan.FromSeconds(30);
            // The services are stored only once, at construction, and the properties that expose
            // them have no setter. Sealing therefore has nothing to lock on them.
            GeoLocationProviderService = geoLocationProviderService;
            LocationProfileClientService = locationProfileClientService;
            BackgroundService = backgroundService;
            PowerService = powerService;
            MotionService = motionService;
            ConfigService = configService;
            BatteryStatisticsService = batteryStatisticsService;
            DevicePermissionsService = devicePermissionsService;
            EventBrokerService = eventBrokerService;
        }
        #endregion

        #region Properties

        #region Readonly

        /// <summary>
        ///     Gets the geo location provider service to use
        /// </summary>
        public IGeoLocationProviderService GeoLocationProviderService { get; }

        /// <summary>
        ///     Gets the location profile client service to use
        /// </summary>
        public ILocationProfileClientService LocationProfileClientService { get; }

        /// <summary>
        ///     Gets the background service
        /// </summary>
        public IBackgroundService BackgroundService { get; }

        /// <summary>
        ///     Gets the power service
        /// </summary>
        public IPowerService PowerService { get; }

        /// <summary>
        ///     Gets the motion service
        /// </summary>
        public IMotionService MotionService { get; }

        /// <summary>
        ///     Gets the configuration shared service
        /// </summary>
        public ILocationConfigService ConfigService { get; }

        /// <summary>
        ///     Gets the battery statistics shared service to use
        /// </summary>
        public IBatteryStatisticsService BatteryStatisticsService { get; }

        /// <summary>
        ///     Gets the device permissions service to use
        /// </summary>
        public IDevicePermissionsService DevicePermissionsService { get; }
        
        /// <summary>
        ///     Gets the EventBrokerService
        /// </summary>
        public IEventBrokerService EventBrokerService { get; }

        #endregion

        /// <summary>
        ///     Gets or sets the default profile settings
        /// </summary>
        [NotNull]
        public LocationProfileSettings DefaultProfileSettings
        {
            get => defaultProfileSettings;
            // The assignment itself has no null check; the attribute on the property carries that
            // rule. Seal() dereferences this value, so a null profile would make sealing fail.
            set => defaultProfileSettings = value;
        }

        /// <summary>
        ///     Gets or sets the high profile settings
        /// </summary>
        [NotNull]
        public LocationProfileSettings HighProfileSettings
        {
            get => highProfileSettings;
            set => highProfileSettings = value;
        }

        /// <summary>
        ///     Gets or sets the low profile settings
        /// </summary>
        [NotNull]
        public LocationProfileSettings LowProfileSettings
        {
            get => lowProfileSettings;
            set => lowProfileSettings = value;
        }

        /// <summary>
        ///     Gets or sets the realtime profile settings
        /// </summary>
        [NotNull]
        public LocationProfileSettings RealtimeProfileSettings
        {
            get => realtimeProfileSettings;
            set => realtimeProfileSettings = value;
        }

        /// <summary>
        ///     Gets or sets the maximum age of a periodic location to be considered fresh enough
        /// </summary>
        [GreaterThanTimeSpanZero]
        public TimeSpan MaxPeriodicLocationAge
        {
            get => maxPeriodicLocationAge;
            // The attribute rejects zero and negative values. A zero age would make every fix
            // count as stale.
            set => maxPeriodicLocationAge = value;
        }

        /// <summary>
        ///     Gets or sets the desired periodic location accuracy in meters. A periodic location with a horizontal accuracy
        ///     of at least this is considered suitable
        /// </summary>
        [GreaterThan(0)]
        public double DesiredSuitablePeriodicLocationAccuracy
        {
            get => desiredSuitablePeriodicLocationAccuracy;
            // The attribute requires a strictly positive radius. The property summary says
            // suitable means an accuracy of "at least" this value, but the intended reading is a
            // horizontal error no larger than this many meters.
            set => desiredSuitablePeriodicLocationAccuracy = value;
        }

        /// <summary>
        ///     Gets or sets the initial timeout interval within which a desired suitable periodic location accuracy is desired.
        ///     If a suitable location is not determined within this interval, one with a lessor accuraracy is accepted as
        ///     suitable until the final timeout <see cref="DesiredSuitablePeriodicLocationAccuracyTimeoutMax" /> is reached
        /// </summary>
        [GreaterThanTimeSpanZero]
        public TimeSpan DesiredSuitablePeriodicLocationAccuracyTimeoutInitial
        {
            get => desiredSuitablePeriodicLocationAccuracyTimeoutInitial;
            // Initial, Next and Max are each validated on their own as greater than zero. No rule
            // links them, so a caller can set Max below Initial.
            set => desiredSuitablePeriodicLocationAccuracyTimeoutInitial = value;
        }

        /// <summary>
        ///     Gets or sets the timeout interval after which an accurate enough periodic location should be acquired. After this
        ///     interval and if a suitable location is still to be determined, the current location accuracy requirement is
        ///     lowered to the next level of accuracy. This behavior continues on until an accurate enough location is determined
        ///     or until the point <see cref="DesiredSuitablePeriodicLocationAccuracyTimeoutMax" /> is reached
        /// </summary>
        [GreaterThanTimeSpanZero]
        public TimeSpan DesiredSuitablePeriodicLocationAccuracyTimeoutNext
        {
            get => desiredSuitablePeriodicLocationAccuracyTimeoutNext;
            // Each time this interval passes without a suitable fix, the requirement drops one
            // level, until Max resets it.
            set => desiredSuitablePeriodicLocationAccuracyTimeoutNext = value;
        }

        /// <summary>
        ///     Gets or sets the timeout interval after which an accurate enough periodic location should be acquired.
        /// </summary>
        /// <remarks>
        ///     After this interval and if a suitable periodic location is still to be determined, the current location
        ///     accuracy requirement is lowered to the very first level of accuracy . This is similar to the initial accuracy
        ///     timeout although may be shorter and is meant to determine suitable periodic locations when the devices is in an
        ///     area where sufficiently accurate locations are difficult to determined. This may be the case in canyons or certain
        ///     building structures.
        /// </remarks>
        [GreaterThanTimeSpanZero]
        public TimeSpan DesiredSuitablePeriodicLocationAccuracyTimeoutMax
        {
            get => desiredSuitablePeriodicLocationAccuracyTimeoutMax;
            // When Max is reached, the requirement returns to the first accuracy level rather than
            // dropping further.
            set => desiredSuitablePeriodicLocationAccuracyTimeoutMax = value;
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        public override void Seal()
        {
            // Each profile object is sealed before base.Seal(), so once this instance reports
            // sealed, none of the four nested profiles can still be changed through it. A profile
            // assigned after sealing is not sealed by this method, because the property setters
            // here hold no check of their own.
            DefaultProfileSettings.Seal();
            LowProfileSettings.Seal();
            HighProfileSettings.Seal();
            RealtimeProfileSettings.Seal();
            base.Seal();
        }

        #endregion
    }
}
