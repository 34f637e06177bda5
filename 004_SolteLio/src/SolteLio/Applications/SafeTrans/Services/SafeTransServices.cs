/*
 * Sets up the shared SafeTrans service container. SafeTransServicesSettings gets its
 * message-server and SMS endpoint values from a SafeZoneEndpointSettings built from the deployed
 * environment name. SafeTransServices runs in two phases: Register first lets the platform
 * subclass register everything and then adds the shared settings objects. Resolve then creates the
 * shared services, the platform services and finally signals IServiceResolverService. Resolve
 * relies on the registrations made in Register, so Register must be called first.
 */
using System.Security.Cryptography.X509Certificates;
using SolteLio.Applications.Services;
using SolteLio.Messaging;
using SolteLio.UI;
using Environment = System.Environment;

namespace SolteLio.Applications.SafeTrans.Services;

public class SafeTransServicesSettings : Settings {
    private readonly SafeZoneEndpointSettings _endpointSettings;

    public SafeTransServicesSettings([NotNull] IUIContainer container,
        [NotNull] string environmentDeployed) {
        Container = container;
        // Every endpoint property below simply forwards to this object, so the environment name
        // alone decides the host, port, scheme, server ids and SMS settings.
        _endpointSettings = new SafeZoneEndpointSettings(environmentDeployed);
    }

    public IUIContainer Container { get; }

    public bool IsLocalEnvironment =>
        _endpointSettings.IsLocalEnvironment;

    public string MessageServerHostName =>
        _endpointSettings.MessageServerHostName;

    public int MessageServerHttpPort =>
        _endpointSettings.MessageServerHttpPort;

    public string MessageServerHttpScheme =>
        _endpointSettings.MessageServerHttpScheme;

    public XServerId MessageServerId =>
        _endpointSettings.MessageServerId;

    public X509Certificate2 SmsCertificate =>
        _endpointSettings.SmsCertificate;

    public IEnumerable<string> SmsRecipients =>
        _endpointSettings.SmsRecipients;

    public XServerId SmsServiceId =>
        _endpointSettings.SmsServiceId;
}

public abstract class SafeTransServices {
    private readonly SafeTransServicesSettings _settings;

    protected SafeTransServices([NotNull] SafeTransServicesSettings settings) {
        _settings = settings.AsSealed();
    }

    /// <summary>
    /// The shared settings are registered after RegisterAll, so the platform subclass registers
    /// first.
    /// </summary>
    public void Register() {
        RegisterAll(_settings.Container);
        RegisterSharedServiceSettings(_settings, _settings.Container);
    }

    /// <summary>
    /// Shared services are created before platform ones. OnResolved is called only after both
    /// phases have finished.
    /// </summary>
    public void Resolve() {
        ResolveSharedServices(_settings.Container);
        ResolvePlatformServices(_settings.Container);
        _settings.Container.Resolve<IServiceResolverService>().OnResolved();
    }

    private static void RegisterSharedServiceSettings([NotNull] SafeTransServicesSettings settings,
        [NotNull] IUIContainerRegistrar registrar) {
        var safeTransServicesSettings = settings;
        // The settings instance itself is registered as a singleton so other services can depend
        // on it.
        registrar.Register(safeTransServicesSettings, UIContainerLifetime.Singleton);
        registrar.Register<GarbageCollectionService>(UIContainerLifetime.Singleton);
        // These settings factories are transient. Each resolve builds a new object from the
        // captured settings and resolves its own dependencies at that moment. The connector and
        // HTTP settings point at the same host, port and scheme.
        registrar.Register(resolver => new ConnectorServiceSettings(
            resolver.Resolve<IReachabilityService>()) {
                HostName = settings.MessageServerHostName,
                HttpPort = settings.MessageServerHttpPort,
                HttpScheme = settings.MessageServerHttpScheme
            },
            UIContainerLifetime.Transient);
        registrar.Register(resolver => new HttpServiceSettings {
                HostName = settings.MessageServerHostName,
                Port = settings.MessageServerHttpPort,
                Scheme = settings.MessageServerHttpScheme
            },
            UIContainerLifetime.Transient);
        // TLS is required everywhere except in the local environment, where IsLocalEnvironment
        // turns the requirement off.
        registrar.Register(resolver => new ClientChannelServiceSettings(
            resolver.Resolve<ICredentialsProviderService>(), resolver.Resolve<IReachabilityService>(),
            resolver.Resolve<IConnectorService>(), resolver.Resolve<ICultureService>(),
            resolver.Resolve<IHttpService>(), resolver.Resolve<IBatteryStatisticsService>(),
            resolver.Resolve<ISoftwareInfoService>(), resolver.Resolve<IPushStanzaService>()) {
                ServerId = settings.MessageServerId,
                IsTlsRequired = !settings.IsLocalEnvironment
            },
            UIContainerLifetime.Transient);
        // The cache is rooted at the user's MyDocuments special folder and receives the sign-in
        // service.
        registrar.Register(resolver => new CacheServiceSettings(
                Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                resolver.Resolve<ISignInService>()),
            UIContainerLifetime.Transient);
    }

    /// <summary>
    /// The return values are discarded, so each call matters only because it creates the service
    /// and anything that service depends on. The order of these calls is the order in which that
    /// creation is triggered.
    /// </summary>
    private static void ResolveSharedServices([NotNull] IUIContainerResolver resolver) {
        resolver.Resolve<GarbageCollectionService>();
        resolver.Resolve<ISafeTransConfigService>();
        resolver.Resolve<ISafeTransColorService>();
        resolver.Resolve<IHttpService>();
        resolver.Resolve<IConnectorService>();
        resolver.Resolve<IClientChannelService>();
        resolver.Resolve<ISignInService>();
        resolver.Resolve<ICacheService>();
        resolver.Resolve<ISafeZoneService>();
        resolver.Resolve<IUserInfoService>();
        resolver.Resolve<IUserIdService>();
        resolver.Resolve<IAssetService>();
        resolver.Resolve<IUISuppressionService>();
        resolver.Resolve<IEventBrokerService>();
        resolver.Resolve<IApplicationIdService>();
        resolver.Resolve<IReachabilityService>();
        resolver.Resolve<ITelephonyService>();
        resolver.Resolve<ISettingsService>();
        resolver.Resolve<ILocationService>();
        resolver.Resolve<IGeofenceService>();
        resolver.Resolve<ISafeTransI18nService>();
        resolver.Resolve<IDebugNotificationService>();
        resolver.Resolve<ISafeTransImageService>();
        resolver.Resolve<IImageCacheService>();
        resolver.Resolve<ISecretService>();
        resolver.Resolve<ISafeTransForegroundBackgroundService>();
        resolver.Resolve<IBackgroundService>();
        resolver.Resolve<IVersionService>();
        resolver.Resolve<ISoftwareInfoService>();
        resolver.Resolve<ISoftwareInfoPublishingService>();
        resolver.Resolve<IHardwareInfoService>();
        resolver.Resolve<IPushService>();
        resolver.Resolve<ICultureService>();
        resolver.Resolve<IVersionNotificationService>();
        resolver.Resolve<IPowerService>();
        resolver.Resolve<INativeColorService>();
        resolver.Resolve<IDevicePermissionsService>();
        resolver.Resolve<ISafeTransDevicePermissionsService>();
        resolver.Resolve<ICrashService>();
        resolver.Resolve<IMotionService>();
        resolver.Resolve<IForegroundService>();
        resolver.Resolve<IEulaService>();
    }

    /// <summary>
    /// Subclasses register the platform implementations of the interfaces resolved in this class.
    /// </summary>
    protected abstract void RegisterAll([NotNull] IUIContainer container);
    protected abstract void ResolvePlatformServices([NotNull] IUIContainer container);
}
