/*
 * Fills the container for the Android build of the services. It registers types by namespace
 * pattern, then registers singleton settings objects. These settings tie shared services to
 * Android activity and service types, generated resource classes and resource ids. Each settings
 * factory receives the container and resolves its dependencies through it, so those dependencies
 * must be registered in that container. ResolvePlatformServices has a fixed set of Android
 * services built during the resolution step.
 */
using SolteLio.Applications.SafeTrans.Services;
using SolteLio.Applications.SafeTrans.Services.Android;
using SolteLio.Applications.Services;
using SolteLio.Applications.Services.Android;
using SolteLio.UI;
using SolteLio.UI.Container;
using System.Diagnostics.CodeAnalysis;
using SafeTrans.AndroidServices;
using SafeTrans.UI.Main;
using SafeTrans.UI.TermsAndConditions;

namespace SafeTrans
{
    public class AndroidSafeTransServices : SafeTransServices
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public AndroidSafeTransServices([NotNull] SafeTransServicesSettings settings)
            : base(settings)
        {
        }

        protected override void RegisterAll(IUIContainer container)
        {
            // Every pattern is anchored with ^, so each matches namespaces starting with that
            // text. The two that also end in $ match only that exact namespace, which keeps nested
            // namespaces such as the Android ones from being pulled in by them. Those nested
            // namespaces are listed separately.
            container.RegisterAll
            (new[] {
                "^SolteLio.Applications.Common",
                "^SolteLio.Applications.Maui",
                "^SolteLio.Applications.SafeTrans.Screens",
                "^SolteLio.Applications.Services$", // Service interfaces only.
                "^SolteLio.Applications.Services.Android",
                "^SolteLio.Applications.SafeTrans.Services$", // Service interfaces only.
                "^SolteLio.Applications.SafeTrans.Services.Android"
            });

            // Gives the settings the generated resource class for strings. The factory ignores the
            // container argument, and the singleton lifetime means there is one settings object.
            container.Register(_ => new AndroidSafeTransI18nServiceSettings(typeof(Resource.String)), UIContainerLifetime.Singleton);
            container.Register(_ => new AndroidSafeTransImageServiceSettings(typeof(Resource.Drawable)), UIContainerLifetime.Singleton);

            // The factory resolves the Bluetooth, safe-zone and permission services through x, so
            // those must be registered when the settings are first resolved.
            container.Register(x => new AndroidNaoLocationManagerServiceSettings
                                        (
                                            typeof(SafeTransNaoAndroidService),
                                            x.Resolve<IBluetoothService>(),
                                            x.Resolve<ISafeZoneService>(),
                                            x.Resolve<IDevicePermissionsService>()
                                        ),
                                        UIContainerLifetime.Singleton);

            // Bundles the background service type, the intent used when the notification is
            // touched, and the notification icon resource.
            container.Register(x => new AndroidBackgroundNotificationServiceSettings
                                        (
                                            typeof(SafeTransBackgroundAndroidService),
                                            SafeTransBackgroundAndroidService.CreateNotificationTouchIntent(),
                                            Resource.Drawable.ic_notification,
                                            x.Resolve<IForegroundService>()
                                        ),
                                        UIContainerLifetime.Singleton);

            // Passes the update dialog activity as a type, not an instance.
            container.Register(x => new AndroidVersionNotificationServiceSettings
                                        (
                                            typeof(SafeTransVersionUpdateDialogActivity),
                                            x.Resolve<IVersionNotificationImageService>(),
                                            x.Resolve<IVersionNotificationI18nService>(),
                                            x.Resolve<IVersionService>(),
                                            x.Resolve<ISettingsService>()
                                        ),
                                        UIContainerLifetime.Singleton);

            // Resolves the concrete AndroidLocationService rather than an interface, so that class
            // must itself be registered in the container.
            container.Register(x => new AndroidGeofenceServiceSettings
                                        (
                                            typeof(SafeTransGeoFenceAndroidService),
                                            x.Resolve<AndroidLocationService>(),
                                            x.Resolve<ISafeZoneService>(),
                                            x.Resolve<IBackgroundService>(),
                                            x.Resolve<IDevicePermissionsService>(),
                                            x.Resolve<IBatteryStatisticsService>()
                                        ),
                                        UIContainerLifetime.Singleton);

            // The first argument is a string resource id for the recommendations text, passed as
            // an int rather than a loaded string.
            container.Register(x => new AndroidDevicePermissionsServiceSettings
                                        (
                                            Resource.String.safetrans_i18n_key_about_recommendations_content,
                                            typeof(SafeTransMainActivity),
                                            x.Resolve<AndroidActivityTrackingService>(),
                                            x.Resolve<ISoundService>(),
                                            x.Resolve<IForegroundService>(),
                                            x.Resolve<IDevicePermissionsImageService>(),
                                            x.Resolve<IDevicePermissionsI18nService>(),
                                            x.Resolve<ISettingsService>()
                                        ),
                                        UIContainerLifetime.Singleton);

            // Two activity types are given, one to view and one to prompt.
            container.Register(x => new AndroidEulaServiceSettings
                                        (
                                            typeof(SafeTransViewEulaActivity),
                                            typeof(SafeTransPromptEulaActivity),
                                            x.Resolve<AndroidActivityTrackingService>(),
                                            x.Resolve<ISignInService>(),
                                            x.Resolve<IUserClientService>(),
                                            x.Resolve<ICacheService>(),
                                            x.Resolve<IForegroundService>(),
                                            x.Resolve<IUISuppressionService>(),
                                            x.Resolve<IEulaI18nService>()
                                        ), UIContainerLifetime.Singleton);
        }

        /// <summary>
        /// Each result is discarded; the calls exist so the container builds these concrete
        /// services during resolution rather than on first use elsewhere.
        /// </summary>
        protected override void ResolvePlatformServices(IUIContainer container)
        {
            container.Resolve<AndroidNaoLocationManagerService>();
            container.Resolve<AndroidMeridianLocationManagerService>();
            container.Resolve<AndroidSafeTransBackgroundMessageService>();
            container.Resolve<AndroidActivityTrackingService>();
            container.Resolve<AndroidBackgroundNotificationService>();
            container.Resolve<SafeTransVehicleService>();
        }
    }
}
