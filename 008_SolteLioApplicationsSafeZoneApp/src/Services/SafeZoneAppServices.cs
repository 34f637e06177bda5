/*
 * Builds the app's dependency-injection services in two phases. Register lets the platform
 * subclass add its registrations through RegisterAll, then adds the settings object as a singleton
 * plus factories that create per-service settings objects, mostly from the message-server values
 * in SafeZoneAppServicesSettings. Resolve then requests a fixed list of shared services, then the
 * platform services, and finally calls OnResolved on IServiceResolverService. Register has to run
 * before Resolve, because the resolve calls and the settings factories need what was registered.
 */
using System;
using System.Collections.Generic;
using SolteLio.UI;
using SolteLio.Messaging;
using SolteLio.Applications.Services;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    /// <param name="Container"> Container into which to register </param>
    /// <param name="MessageServerHostName">
    /// Host name of message server
    /// </param>
    [CancelAsync]
    public class SafeZoneAppServicesSettings : SolteLio.Settings
    {
        /// <summary>
        /// Every endpoint property below reads through to this object, which the constructor builds
        /// once from the host name.
        /// </summary>
        private readonly SafeZoneEndpointSettings _endpointSettings;

        /// <summary>
        /// Stores the container as given and derives all endpoint values from the single host name
        /// argument.
        /// </summary>
        public
        SafeZoneAppServicesSettings(
            [NotNull]
            IUIContainer container,
            [NotNull]
            string messageServerHostName)
        {
            Container = container;
            _endpointSettings = new SafeZoneEndpointSettings(messageServerHostName);
        }

        public IUIContainer Container { get; }

        /// <summary>
        /// When true, ClientChannelServiceSettings is built with IsTlsRequired set to false.
        /// </summary>
        public bool IsLocalEnvironment => _endpointSettings.IsLocalEnvironment;

        public string MessageServerHostName => _endpointSettings.MessageServerHostName;

        public int MessageServerHttpPort => _endpointSettings.MessageServerHttpPort;

        public string MessageServerHttpScheme => _endpointSettings.MessageServerHttpScheme;

        public XServerId MessageServerId => _endpointSettings.MessageServerId;

        public System.Security.Cryptography.X509Certificates.X509Certificate2 SmsCertificate => _endpointSettings.SmsCertificate;

        public IEnumerable<string> SmsRecipients => _endpointSettings.SmsRecipients;

        public XServerId SmsServiceId => _endpointSettings.SmsServiceId;
    }

    /// <summary>
    /// Platform subclasses supply RegisterAll and ResolvePlatformServices, and the base class
    /// places the shared registration and resolution steps around them.
    /// </summary>
    [CancelAsync]
    public abstract class SafeZoneAppServices
    {
        /// <summary>
        /// Called first by Register, with the same container that the shared settings factories are
        /// added to afterwards.
        /// </summary>
        protected abstract void RegisterAll([NotNull] IUIContainer container);

        /// <summary>
        /// Called by Resolve after every shared service has been requested and before OnResolved is
        /// signalled.
        /// </summary>
        protected abstract void ResolvePlatformServices([NotNull] IUIContainer container);

        /// <summary>
        /// Each factory receives the resolver as its argument, so the services it names are
        /// resolved only when a settings object is requested, not during registration. This lets
        /// the factories depend on services that RegisterAll registered.
        /// </summary>
        private static void RegisterSharedServiceSettings(SafeZoneAppServicesSettings settings, IUIContainer container)
        {
            // Registering the instance makes SafeZoneAppServicesSettings resolvable by type, which
            // the SmsAuthServiceSettings factory relies on.
            container.Register(settings, UIContainerLifetime.Singleton);

            container.Register(
                _ =>
                {
                    // Combines the SMS service id, certificate and recipient list from the
                    // endpoint settings with the SMS, secret and sign-in services.
                    return new SmsClientServiceSettings(
                        settings.SmsServiceId,
                        settings.SmsCertificate,
                        settings.SmsRecipients,
                        _.Resolve<ISmsService>(),
                        _.Resolve<ISecretService>(),
                        _.Resolve<ISignInService>());
                },
                UIContainerLifetime.SingletonNotCached);

            container.Register(
                _ =>
                {
                    // Fourteen services are passed to the constructor, and the SMS client service
                    // is set separately through the object initializer.
                    return new AlertServiceSettings(
                        _.Resolve<IAlertSettingsService>(),
                        _.Resolve<IAlertStateFeedbackService>(),
                        _.Resolve<ISafeZoneService>(),
                        _.Resolve<ILocationService>(),
                        _.Resolve<IClientChannelService>(),
                        _.Resolve<IAlertClientService>(),
                        _.Resolve<ITelephonyService>(),
                        _.Resolve<IBackgroundService>(),
                        _.Resolve<IUISuppressionService>(),
                        _.Resolve<IBatteryStatisticsService>(),
                        _.Resolve<IDevicePermissionsService>(),
                        _.Resolve<IEventBrokerService>(),
                        _.Resolve<IHardwareInfoService>(),
                        _.Resolve<IAlertDeviceService>())
                    {
                        SmsClientService = _.Resolve<ISmsClientService>()
                    };
                },
                UIContainerLifetime.SingletonNotCached);

            container.Register(
                _ =>
                {
                    // Host name, port and scheme come from the same endpoint settings used for
                    // HttpServiceSettings below, so the connector and the HTTP service address the
                    // same message server.
                    return new ConnectorServiceSettings(_.Resolve<IReachabilityService>())
                    {
                        HostName = settings.MessageServerHostName,
                        HttpPort = settings.MessageServerHttpPort,
                        HttpScheme = settings.MessageServerHttpScheme,
                    };
                },
                UIContainerLifetime.SingletonNotCached);

            container.Register(
                _ =>
                {
                    // Here the properties are named Port and Scheme, but they carry the same
                    // HttpPort and HttpScheme values as the connector settings.
                    return new HttpServiceSettings
                    {
                        HostName = settings.MessageServerHostName,
                        Port = settings.MessageServerHttpPort,
                        Scheme = settings.MessageServerHttpScheme,
                    };
                },
                UIContainerLifetime.SingletonNotCached);

            container.Register(
                _ =>
                {
                    // TLS is required unless the endpoint settings report a local environment, so
                    // IsLocalEnvironment true gives IsTlsRequired false. ServerId carries the
                    // message server id.
                    return new ClientChannelServiceSettings(
                        _.Resolve<ICredentialsProviderService>(),
                        _.Resolve<IReachabilityService>(),
                        _.Resolve<IConnectorService>(),
                        _.Resolve<ICultureService>(),
                        _.Resolve<IHttpService>(),
                        _.Resolve<IBatteryStatisticsService>(),
                        _.Resolve<ISoftwareInfoService>(),
                        _.Resolve<IPushStanzaService>())
                    {
                        ServerId = settings.MessageServerId,
                        IsTlsRequired = !settings.IsLocalEnvironment,
                    };
                },
                UIContainerLifetime.SingletonNotCached);

            container.Register(
                _ =>
                {
                    // The SMS service id is read by resolving the registered settings object, so
                    // this factory depends on the singleton registration at the top of this
                    // method.
                    return new SmsAuthServiceSettings(
                        _.Resolve<SafeZoneAppServicesSettings>().SmsServiceId,
                        _.Resolve<ISecretService>(),
                        _.Resolve<ISmsAuthClientService>(),
                        _.Resolve<ISignInService>());
                },
                UIContainerLifetime.SingletonNotCached);

            container.Register(
                _ =>
                {
                    // The cache root is the path of the Personal special folder, looked up each
                    // time this factory runs.
                    return new CacheServiceSettings(
                        System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
                        _.Resolve<ISignInService>());
                },
                UIContainerLifetime.SingletonNotCached);

            container.Register(
                _ =>
                {
                    // The safe-zone service is configured to include alliances but not alliance
                    // exports.
                    return new SafeZoneServiceSettings(
                        _.Resolve<IApplicationIdService>(),
                        _.Resolve<ISignInService>(),
                        _.Resolve<IGeoLocationProviderService>(),
                        _.Resolve<IClientChannelService>(),
                        _.Resolve<ICoreClientService>(),
                        _.Resolve<ICacheService>(),
                        _.Resolve<IEventBrokerService>())
                    {
                        IncludeAlliances = true,
                        IncludeAllianceExports = false,
                    };
                },
                UIContainerLifetime.SingletonNotCached);
        }

        /// <summary>
        /// Requests each service in turn and discards the result, so all of them are created during
        /// startup instead of on first use. The list order sets the creation order for any service
        /// not already built as a dependency of an earlier one.
        /// </summary>
        private static void ResolveSharedServices([NotNull] IUIContainerResolver container)
        {
            // The first five entries are requested by concrete class, and the rest by interface.
            container.Resolve<GarbageCollectionService>();

            container.Resolve<SafeZoneAppDebugService>();

            container.Resolve<SafeZoneAppFeatureConfigService>();

            container.Resolve<UserIdRepairService>();

            container.Resolve<LowBatteryDetectionService>();

            container.Resolve<ISafeZoneAppConfigService>();

            container.Resolve<ISafeZoneAppColorService>();

            // HTTP, connector and client channel are requested in this order.
            // ClientChannelServiceSettings itself resolves IHttpService and IConnectorService.
            container.Resolve<IHttpService>();

            container.Resolve<IConnectorService>();

            container.Resolve<IClientChannelService>();

            container.Resolve<ISignInService>();

            container.Resolve<ICacheService>();

            container.Resolve<ISafeZoneService>();

            container.Resolve<IUserInfoService>();

            container.Resolve<IAlertService>();

            container.Resolve<IAlertSettingsService>();

            container.Resolve<ICheckInAlertService>();

            container.Resolve<IAlertDeviceService>();

            container.Resolve<ICheckInService>();

            container.Resolve<ICheckInConfigService>();

            container.Resolve<ISafeZoneAppSafeZoneFeatureService>();

            container.Resolve<ISmsAuthService>();

            container.Resolve<IUserIdService>();

            container.Resolve<INetworkDiagnosticsService>();

            container.Resolve<IReverseGeocodingService>();

            container.Resolve<IUISuppressionService>();

            container.Resolve<ISafeZoneAppMetadataService>();

            container.Resolve<IMessageService>();

            container.Resolve<IEventBrokerService>();

            container.Resolve<IApplicationIdService>();

            container.Resolve<IReachabilityService>();

            container.Resolve<IApplicationInfoService>();

            container.Resolve<ITelephonyService>();

            container.Resolve<ISmsService>();

            container.Resolve<ISettingsService>();

            container.Resolve<ILocationService>();

            container.Resolve<IGeofenceService>();

            container.Resolve<ISafeZoneAppI18nService>();

            container.Resolve<ISmsClientService>();

            container.Resolve<IDebugNotificationService>();

            container.Resolve<ISafeZoneAppImageService>();

            container.Resolve<IImageCacheService>();

            container.Resolve<ISoundService>();

            container.Resolve<IBluetoothService>();

            container.Resolve<ISecretService>();

            container.Resolve<ITorchService>();

            container.Resolve<ISafeZoneAppForegroundBackgroundService>();

            container.Resolve<IBackgroundService>();

            container.Resolve<IVersionService>();

            container.Resolve<ISoftwareInfoService>();

            container.Resolve<ISoftwareInfoPublishingService>();

            container.Resolve<IHardwareInfoService>();

            container.Resolve<IPushService>();

            container.Resolve<ICultureService>();

            container.Resolve<IPushDiagnosticsService>();

            container.Resolve<ILocationDiagnosticsService>();

            container.Resolve<ISmsDiagnosticsService>();

            container.Resolve<ITelephonyDiagnosticsService>();

            container.Resolve<IVersionNotificationService>();

            container.Resolve<IAlertDeviceConnectivityService>();

            container.Resolve<INativeColorService>();

            container.Resolve<IPowerService>();

            container.Resolve<IGeocodingService>();

            container.Resolve<IDevicePermissionsService>();

            container.Resolve<ISafeZoneAppDevicePermissionsService>();

            container.Resolve<ICrashService>();

            container.Resolve<IMotionService>();

            container.Resolve<IForegroundService>();

            container.Resolve<IAlertStateFeedbackService>();

            container.Resolve<IEulaService>();

            container.Resolve<IDeviceBasedIncapacityDetectionService>();

            container.Resolve<IIncapacityDetectionService>();

            container.Resolve<IAccessibilityService>();

            // Last entry of the shared list, and Resolve moves on to the platform services after
            // it.
            container.Resolve<IIncapacityDetectionFeaturesService>();
        }

        /// <summary>
        /// Keeps the result of AsSealed on the given settings, and both phases take their container
        /// from it.
        /// </summary>
        protected SafeZoneAppServices(
            [NotNull]
            SafeZoneAppServicesSettings settings)
        {
            _settings = settings.AsSealed();
        }

        /// <summary>
        /// Must be called before Resolve, since Resolve only requests services and registers
        /// nothing.
        /// </summary>
        public void Register()
        {
            RegisterAll(_settings.Container);

            // Runs after RegisterAll, so the shared settings factories are added on top of the
            // platform registrations.
            RegisterSharedServiceSettings(_settings, _settings.Container);
        }

        /// <summary>
        /// Shared services are requested first, then platform services, then OnResolved is
        /// signalled.
        /// </summary>
        public void Resolve()
        {
            ResolveSharedServices(_settings.Container);

            // After this call, the container is cast to IUIContainerResolver to reach
            // IServiceResolverService. Its OnResolved fires only once both resolution passes are
            // done.
            ResolvePlatformServices(_settings.Container);

            ((IUIContainerResolver)_settings.Container).Resolve<IServiceResolverService>().OnResolved();
        }

        /// <summary>
        /// Assigned only in the constructor and supplies the container to both Register and
        /// Resolve.
        /// </summary>
        private readonly SafeZoneAppServicesSettings _settings;
    }
}
