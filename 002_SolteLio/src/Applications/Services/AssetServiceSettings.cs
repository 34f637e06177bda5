/*
 * Gathers the ten services AssetService depends on, together with the timeout it uses for pending
 * agent updates. Each service is required to be non-null through a NotNull contract, and each is
 * exposed read-only. AssetService keeps the sealed form of these settings for its whole lifetime.
 */
namespace SolteLio.Applications.Services
{
    using System;

    using SolteLio.Threading.Tasks;
    using PostSharp.Patterns.Contracts;
    using PostSharp.Patterns.Model;


    [Sealable]
    [CancelAsync(RegularExpression = ".+Async", CancellationTokenParameter = "cancellationToken|asyncOptions")]
    public class AssetServiceSettings : Settings
    {
        #region Constructors

        [Preserve(Conditional = false)]
        public AssetServiceSettings(
            [NotNull] ISignInService signInService,
            [NotNull] ILocationService locationService,
            [NotNull] IClientChannelService clientChannelService,
            [NotNull] IAssetClientService assetClientService,
            [NotNull] IBackgroundService backgroundService,
            [NotNull] IGeofenceService geofenceService,
            [NotNull] IDevicePermissionsService devicePermissionsService,
            [NotNull] IBatteryStatisticsService batteryStatisticsService,
            [NotNull] IEventBrokerService eventBrokerService,
            [NotNull] IForegroundService foregroundService)
        {
            this.SignInService = signInService;
            this.LocationService = locationService;
            this.ClientChannelService = clientChannelService;
            this.AssetClientService = assetClientService;
            this.BackgroundService = backgroundService;
            this.GeofenceService = geofenceService;
            this.DevicePermissionsService = devicePermissionsService;
            this.BatteryStatisticsService = batteryStatisticsService;
            this.EventBrokerService = eventBrokerService;
            this.ForegroundService = foregroundService;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Its State is one input to the enable decision, and it also hosts the sign-in and
        /// sign-out tasks.
        /// </summary>
        public ISignInService SignInService { get; }

        /// <summary>
        /// Supplies the provider used by the agent. It also grants the realtime and profile
        /// location handles, and its IsStarted state is watched.
        /// </summary>
        public ILocationService LocationService { get; }

        /// <summary>
        /// Grants client-channel handles, and its CredentialsState decides whether sign-in and
        /// sign-out wait on the agent.
        /// </summary>
        public IClientChannelService ClientChannelService { get; }

        public IAssetClientService AssetClientService { get; }

        /// <summary>
        /// Grants background-execution handles, both for realtime tracking and for pending agent
        /// updates.
        /// </summary>
        public IBackgroundService BackgroundService { get; }

        public IGeofenceService GeofenceService { get; }

        public IDevicePermissionsService DevicePermissionsService { get; }

        public IBatteryStatisticsService BatteryStatisticsService { get; }

        public IEventBrokerService EventBrokerService { get; }

        public IForegroundService ForegroundService { get; }

        /// <summary>
        /// Sets how long background execution and the client channel stay held after the agent
        /// reports a pending update. The value must be greater than zero.
        /// </summary>
        [GreaterThanTimeSpanZero()]
        public TimeSpan PendingUpdateTimeout
        {
            get { return _pendingUpdateTimeout; }
            set { _pendingUpdateTimeout = value; }
        }
        
        #endregion

        #region Variables

        private TimeSpan _pendingUpdateTimeout = TimeSpan.FromSeconds(30);

        #endregion
    }
}
