/*
 * Wraps the application's container in a process-wide holder. Construction builds
 * AndroidSafeTransServices with the container and the message server host name, and registers
 * every service at once. Resolve runs the resolution step, and each property fetches its interface
 * from the container on every read. The application publishes the instance through Current and
 * calls Resolve before its workers read the properties, so the expected order is construct, then
 * Resolve, then read.
 */
using System;
using SolteLio.Applications.SafeTrans.Services;
using SolteLio.Applications.Services;
using SolteLio.Applications.Services.Android;
using SolteLio.Diagnostics;
using SolteLio.UI;
using SolteLio.UI.Container;
using System.Diagnostics.CodeAnalysis;

namespace SafeTrans
{
    public class AndroidSafeTransStaticServices
    {
        public static AndroidSafeTransStaticServices Current { get; set; }

        /// <summary>
        /// Registration runs here but resolution does not, so a new instance still needs Resolve
        /// before the services are built.
        /// </summary>
        public AndroidSafeTransStaticServices([NotNull] IUIContainer container, [NotEmpty] string messageServerHostName)
        {
            Container = container;

            // The settings carry the same container, so _services registers into the one exposed
            // as Container.
            _services = new AndroidSafeTransServices(new SafeTransServicesSettings(container, messageServerHostName));

            this.Tracer().Verbose("Registering services...");
            _services.Register();
            this.Tracer().Verbose("Services registered.");
        }

        /// <summary>
        /// Nothing is cached: each read asks the container again, so whether the same instance
        /// comes back depends on how that interface was registered.
        /// </summary>
        public IAssetClientService AssetClientService => Container.Resolve<IAssetClientService>();

        public IAssetService AssetService => Container.Resolve<IAssetService>();

        public ICacheService CacheService => Container.Resolve<ICacheService>();

        public IClientChannelService ClientChannelService => Container.Resolve<IClientChannelService>();

        public ISafeTransConfigService ConfigService => Container.Resolve<ISafeTransConfigService>();

        /// <summary>
        /// Exposed so callers can resolve types that have no property here.
        /// </summary>
        public IUIContainer Container { get; }

        public ICoreClientService CoreClientService => Container.Resolve<ICoreClientService>();

        public ICrashService CrashService => Container.Resolve<ICrashService>();

        public ICredentialsProviderService CredentialsProviderService => Container.Resolve<ICredentialsProviderService>();

        public IDevicePermissionsService DevicePermissionsService => Container.Resolve<IDevicePermissionsService>();
        public ISafeTransDevicePermissionsService AppDevicePermissionsService => Container.Resolve<ISafeTransDevicePermissionsService>();

        public IEulaService EulaService => Container.Resolve<IEulaService>();

        public IGooglePlayServicesCheckerI18nService GooglePlayServicesCheckerI18nService => Container.Resolve<IGooglePlayServicesCheckerI18nService>();

        public IHardwareInfoService HardwareInfoService => Container.Resolve<IHardwareInfoService>();

        public IHostClientService HostClientService => Container.Resolve<IHostClientService>();

        public IImageCacheService ImageCacheService => Container.Resolve<IImageCacheService>();

        public IMessageServerService MessageServerService => Container.Resolve<IMessageServerService>();

        public ISafeZoneService SafeZoneService => Container.Resolve<ISafeZoneService>();

        public ISecretService SecretService => Container.Resolve<ISecretService>();

        public ISignInService SignInService => Container.Resolve<ISignInService>();

        public ISmsAuthClientService SmsAuthClientService => Container.Resolve<ISmsAuthClientService>();

        public IUISuppressionService UISuppressionService => Container.Resolve<IUISuppressionService>();

        public IUserClientService UserClientService => Container.Resolve<IUserClientService>();

        public IUserIdService UserIdService => Container.Resolve<IUserIdService>();

        public IUserInfoService UserInfoService => Container.Resolve<IUserInfoService>();

        public IVersionNotificationService VersionNotificationService => Container.Resolve<IVersionNotificationService>();

        public IVersionService VersionService => Container.Resolve<IVersionService>();

        private readonly SafeTransServices _services;
        /// <summary>
        /// Set only after a successful resolve, so a failed attempt leaves it false and a later
        /// call tries again.
        /// </summary>
        private bool _resolved;

        public void Resolve()
        {
            if (_resolved)
            {
                return;
            }

            this.Tracer().Verbose($"Resolving services...");

            try
            {
                _services.Resolve();
                _resolved = true;
            }
            catch (Exception exception)
            {
                // The bare throw rethrows with the original stack trace, so ResolveServices in the
                // application also fails and never sets its own flag.
                this.Tracer().With(exception).Critical($"Failed to resolved services.");
                throw;
            }

            this.Tracer().Verbose($"Services resolved.");
        }
    }
}
