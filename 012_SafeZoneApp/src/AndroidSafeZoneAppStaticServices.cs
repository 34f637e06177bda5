/*
 * Holds the app's dependency container together with an AndroidSafeZoneAppServices instance built
 * over it, and exposes the container's services through read-only properties. The constructor
 * registers everything before returning, so the properties can be read as soon as construction
 * completes. Resolve then runs the services' resolution step, and repeats it only if an earlier
 * attempt failed. Every property calls Container.Resolve on each access, so whether callers share
 * one instance depends on the lifetime each type was registered with. The static Current slot is
 * set from outside; this class never assigns it.
 */
using System;
using SolteLio.Applications.Services;
using SolteLio.Applications.Services.Android;
using SolteLio.Diagnostics;
using SolteLio.UI;
using JetBrains.Annotations;

namespace SafeZoneApp {
    public class AndroidSafeZoneAppStaticServices {
        /// <summary>
        /// Created in the constructor and used later by Resolve; not exposed publicly.
        /// </summary>
        private readonly AndroidSafeZoneAppServices _services;
        /// <summary>
        /// Becomes true only after _services.Resolve returns normally, so a failed attempt can be
        /// retried by calling Resolve again.
        /// </summary>
        private bool _resolved;
        /// <summary>
        /// Process-wide holder with a public setter; it stays null until some caller assigns an
        /// instance.
        /// </summary>
        public static AndroidSafeZoneAppStaticServices Current { get; set; }

        /// <summary>
        /// Container is assigned first, then the services object is created over the same container
        /// and Register runs. If Register throws, the exception leaves the constructor and no
        /// instance is produced.
        /// </summary>
        public AndroidSafeZoneAppStaticServices([NotNull] IUIContainer container, [NotEmpty] string messageServerHostName) {
            Container = container;
            _services = new AndroidSafeZoneAppServices(
                new SolteLio.Applications.SafeZoneApp.
                Services.SafeZoneAppServicesSettings(container, messageServerHostName));

            Tracer.For(this).Verbose("Registering services...");
            _services.Register();
            Tracer.For(this).Verbose("Services registered.");
        }

        /// <summary>
        /// Expression-bodied: each read does a fresh container lookup, and nothing is cached in
        /// this class.
        /// </summary>
        public AndroidActivityTrackingService ActivityTrackingService => Container.Resolve<AndroidActivityTrackingService>();
        public IForegroundService ForegroundService => Container.Resolve<IForegroundService>();
        public IAlertService AlertService => Container.Resolve<IAlertService>();
        public IAlertDeviceService AlertDeviceService => Container.Resolve<IAlertDeviceService>();
        public AndroidAlertTileService AlertTileService => Container.Resolve<AndroidAlertTileService>();
        public IBackgroundService BackgroundService => Container.Resolve<IBackgroundService>();
        public ICacheService CacheService => Container.Resolve<ICacheService>();
        public ICheckInService CheckInService => Container.Resolve<ICheckInService>();
        public IClientChannelService ClientChannelService => Container.Resolve<IClientChannelService>();
        /// <summary>
        /// The SafeZoneApp-specific service interfaces are written fully qualified because their
        /// namespace is not among this file's using directives.
        /// </summary>
        public SolteLio.Applications.SafeZoneApp.Services.ISafeZoneAppConfigService ConfigService => Container.Resolve<SolteLio.Applications.SafeZoneApp.Services.ISafeZoneAppConfigService>();
        /// <summary>
        /// The only stored property; every resolving property goes through it.
        /// </summary>
        public IUIContainer Container { get; }
        public ICoreClientService CoreClientService => Container.Resolve<ICoreClientService>();
        public ICredentialsProviderService CredentialsProviderService => Container.Resolve<ICredentialsProviderService>();
        public IDeviceBasedIncapacityDetectionService DeviceBasedIncapacityDetectionService => Container.Resolve<IDeviceBasedIncapacityDetectionService>();
        public IDevicePermissionsService DevicePermissionsService => Container.Resolve<IDevicePermissionsService>();
        public SolteLio.Applications.SafeZoneApp.Services.ISafeZoneAppDevicePermissionsService AppDevicePermissionsService => Container.Resolve<SolteLio.Applications.SafeZoneApp.Services.ISafeZoneAppDevicePermissionsService>();
        public IEulaService EulaService => Container.Resolve<IEulaService>();
        public IGooglePlayServicesCheckerI18nService GooglePlayServicesCheckerI18nService => Container.Resolve<IGooglePlayServicesCheckerI18nService>();
        public IHardwareInfoService HardwareInfoService => Container.Resolve<IHardwareInfoService>();
        public IHttpService HttpService => Container.Resolve<IHttpService>();
        public IImageCacheService ImageCacheService => Container.Resolve<IImageCacheService>();
        public IIncapacityDetectionFeaturesService IncapacityDetectionFeaturesService => Container.Resolve<IIncapacityDetectionFeaturesService>();
        public ILocationService LocationService => Container.Resolve<ILocationService>();
        public IGeoLocationProviderService GeoLocationProviderService => Container.Resolve<IGeoLocationProviderService>();
        public IMessageServerService MessageServerService => Container.Resolve<IMessageServerService>();
        public IMessageService MessageService => Container.Resolve<IMessageService>();
        public IPushDiagnosticsService PushDiagnosticsService => Container.Resolve<IPushDiagnosticsService>();
        public IPushService PushService => Container.Resolve<IPushService>();
        public SolteLio.Applications.SafeZoneApp.Services.ISafeZoneAppSafeZoneFeatureService SafeZoneFeatureService => Container.Resolve<SolteLio.Applications.SafeZoneApp.Services.ISafeZoneAppSafeZoneFeatureService>();
        public ISafeZoneService SafeZoneService => Container.Resolve<ISafeZoneService>();
        public ISecretService SecretService => Container.Resolve<ISecretService>();
        public ISignInService SignInService => Container.Resolve<ISignInService>();
        public ISmsAuthClientService SmsAuthClientService => Container.Resolve<ISmsAuthClientService>();
        public ISmsAuthService SmsAuthService => Container.Resolve<ISmsAuthService>();
        public ISoftwareInfoPublishingService SoftwareInfoPublishingService => Container.Resolve<ISoftwareInfoPublishingService>();
        public ISoftwareInfoService SoftwareInfoService => Container.Resolve<ISoftwareInfoService>();
        public ISoundService SoundService => Container.Resolve<ISoundService>();
        public SolteLio.Applications.SafeZoneApp.Services.ISafeZoneAppTelemetryService TelemetryService => Container.Resolve<SolteLio.Applications.SafeZoneApp.Services.ISafeZoneAppTelemetryService>();
        public IUISuppressionService UISuppressionService => Container.Resolve<IUISuppressionService>();
        public IUserClientService UserClientService => Container.Resolve<IUserClientService>();
        public IUserIdService UserIdService => Container.Resolve<IUserIdService>();
        public IVersionNotificationService VersionNotificationService => Container.Resolve<IVersionNotificationService>();
        public IVersionService VersionService => Container.Resolve<IVersionService>();
        public SolteLio.Applications.SafeZoneApp.Services.ISafeZoneAppI18nService I18nService => Container.Resolve<SolteLio.Applications.SafeZoneApp.Services.ISafeZoneAppI18nService>();
        public IPushStanzaService PushStanzaService => Container.Resolve<IPushStanzaService>();

        /// <summary>
        /// After one successful run, later calls return at once without tracing.
        /// </summary>
        public void Resolve() {
            if (_resolved) {
                return;
            }

            Tracer.For(this).Verbose("Resolving services...");

            try {
                _services.Resolve();
                _resolved = true;
            }
            catch (Exception e) {
                // Logs at Critical level with the exception attached. The bare throw then rethrows
                // the original exception with its stack trace, leaving _resolved false.
                Tracer.For(this).With(e).Critical("Failed to resolved services.");
                throw;
            }

            Tracer.For(this).Verbose("Services resolved.");
        }
    }
}
