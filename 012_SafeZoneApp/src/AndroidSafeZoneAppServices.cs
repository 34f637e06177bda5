/*
 * Configures the Android dependency container for the app. RegisterAll first gives the container a
 * set of anchored namespace patterns. It then registers one settings object per Android service as
 * a singleton factory. Each settings object is wired with concrete activity or Android service
 * types and with other services resolved from the container. ResolvePlatformServices later
 * resolves a fixed set of Android services and discards the results, so those instances exist up
 * front. AndroidSafeZoneAppStaticServices builds this class and calls its inherited Register and
 * Resolve.
 */
using System;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Applications.SafeZoneApp.Services.Android;
using SolteLio.Applications.Services;
using SolteLio.Applications.Services.Android;
using SolteLio.Diagnostics.CollectionExtensions;
using SolteLio.Platformness;
using SolteLio.UI;
using JetBrains.Annotations;
using SafeZoneApp.AndroidServices;
using SafeZoneApp.UI.Main;
using SafeZoneApp.UI.TermsAndConditions;

namespace SafeZoneApp {
    /// <summary>
    /// Android-specific subclass with no fields of its own; its work is done entirely in the two
    /// overrides below.
    /// </summary>
    public class AndroidSafeZoneAppServices : SafeZoneAppServices {

        /// <summary>
        /// All settings go straight to the base class; the container both overrides use arrives as
        /// a method parameter, not through this constructor.
        /// </summary>
        public AndroidSafeZoneAppServices([NotNull] SafeZoneAppServicesSettings settings) : base(settings) {
        }

        /// <summary>
        /// Namespace patterns are anchored with "^". Those ending in "$" match only that exact
        /// namespace, so "^SolteLio.Applications.Services$" leaves out its ".Android" child. That
        /// child is listed on its own line.
        /// </summary>
        protected override void RegisterAll(IUIContainer container) {
            // Runs before any explicit registration in this method. The factories below resolve
            // interfaces such as IForegroundService and ISafeZoneService that are never registered
            // explicitly here, so they are expected to be found through this namespace-based
            // registration.
            container.RegisterAll(new[] {
                "^SolteLio.Applications.Common",
                "^SolteLio.Applications.SafeZoneApp.Screens",
                "^SolteLio.Applications.Services$",
                "^SolteLio.Applications.Services.Android",
                "^SolteLio.Applications.SafeZoneApp.Services$",
                "^SolteLio.Applications.SafeZoneApp.Services.Android"
                });

            // Passes the Android string-resource class itself as a Type, not an instance; the
            // image settings below do the same with Resource.Drawable.
            container.Register(x => new AndroidSafeZoneAppI18nServiceSettings(typeof(Resource.String)), UIContainerLifetime.Singleton);
            container.Register(x => new AndroidSafeZoneAppImageServiceSettings(typeof(Resource.Drawable)), UIContainerLifetime.Singleton);
            // Every factory here is a lambda, so its x.Resolve calls run only when the container
            // invokes the factory, not while RegisterAll executes.
            container.Register(x => new AndroidBackgroundNotificationServiceSettings(
                typeof(SafeZoneAppBackgroundAndroidService),
                x.Resolve<IForegroundService>()
            ), UIContainerLifetime.Singleton);

            container.Register(x =>
                new AndroidNaoLocationManagerServiceSettings(
                    typeof(SafeZoneAppNaoAndroidService),
                    x.Resolve<IBluetoothService>(),
                    x.Resolve<ISafeZoneService>(),
                    x.Resolve<IDevicePermissionsService>()
                ), UIContainerLifetime.Singleton);

            // This settings object, and those for permissions, alert feedback and low battery, are
            // all given SafeZoneAppMainActivity as their activity type.
            container.Register(x => new AndroidAlertDeviceConnectivityServiceSettings(typeof(SafeZoneAppMainActivity),
                x.Resolve<IAlertDeviceService>(),
                x.Resolve<IAlertDeviceConnectivityI18nService>(),
                x.Resolve<IAlertDeviceConnectivityImageService>()), UIContainerLifetime.Singleton);

            container.Register(x => new AndroidDevicePermissionsServiceSettings(Resource.String.AppName,
                typeof(SafeZoneAppMainActivity), x.Resolve<AndroidActivityTrackingService>(),
                x.Resolve<ISoundService>(),
                x.Resolve<IForegroundService>(),
                x.Resolve<IDevicePermissionsImageService>(),
                x.Resolve<IDevicePermissionsI18nService>(),
                x.Resolve<ISettingsService>()),
                UIContainerLifetime.Singleton);

            container.Register(x =>
                new AndroidEulaServiceSettings(
                    typeof(SafeZoneAppViewEulaActivity),
                    typeof(SafeZoneAppPromptEulaActivity),
                    x.Resolve<AndroidActivityTrackingService>(),
                    x.Resolve<ISignInService>(),
                    x.Resolve<IUserClientService>(),
                    x.Resolve<ICacheService>(),
                    x.Resolve<IForegroundService>(),
                    x.Resolve<IUISuppressionService>(),
                    x.Resolve<IEulaI18nService>()
                ), UIContainerLifetime.Singleton);

            // Named arguments bind each resolved service to its parameter regardless of position.
            // IsGeotargetingSupported is set by the object initializer after the constructor
            // returns, still inside the factory, so each instance it produces has the flag true.
            container.Register(x => new PushServiceSettings(
                applicationIdService: x.Resolve<IApplicationIdService>(),
                pushClientService: x.Resolve<IPushClientService>(),
                clientChannelService: x.Resolve<IClientChannelService>(),
                signInService: x.Resolve<ISignInService>(),
                cultureService: x.Resolve<ICultureService>(),
                configService: x.Resolve<IPushConfigService>(),
                devicePermissionsService: x.Resolve<IDevicePermissionsService>()
            ) {
                IsGeotargetingSupported = true
            }, UIContainerLifetime.Singleton);

            container.Register(x => new AndroidVersionNotificationServiceSettings(typeof(SafeZoneAppVersionUpdateDialogActivity),
                x.Resolve<IVersionNotificationImageService>(),
                x.Resolve<IVersionNotificationI18nService>(),
                x.Resolve<IVersionService>(),
                x.Resolve<ISettingsService>()),
                UIContainerLifetime.Singleton);

            // CreateIntent is called with the global application context whenever this factory
            // runs; with Singleton lifetime the intent is built when these settings are first
            // resolved, not at registration.
            container.Register(x => new AndroidCheckInNotificationServiceSettings(
                intent: SafeZoneAppMainActivity.CreateIntent(Android.App.Application.Context),
                notificationClickedActivityType: typeof(CheckedInDialogActivity),
                checkedOutNotificationClickedActivityType: typeof(CheckedOutDialogActivity),
                checkInNotAvailableNotificationClickedActivityType: typeof(CheckInNotAvailableDialogActivity),
                checkInTimeoutNotificationClickedActivityType: typeof(CheckInTimeoutDialogActivity),
                activityTrackingService: x.Resolve<AndroidActivityTrackingService>(),
                soundService: x.Resolve<ISoundService>(),
                imageService: x.Resolve<ICheckInNotificationImageService>(),
                checkInService: x.Resolve<ICheckInService>(),
                checkInConfigService: x.Resolve<ICheckInConfigService>(),
                i18nService: x.Resolve<ICheckInNotificationI18nService>(),
                foregroundService: x.Resolve<IForegroundService>(),
                uiSuppressionService: x.Resolve<IUISuppressionService>()
                ), UIContainerLifetime.Singleton);

            // Takes the concrete AndroidLocationService type rather than ILocationService,
            // alongside the Android service type used for geofencing.
            container.Register(x => new AndroidGeofenceServiceSettings(
                typeof(SafeZoneAppGeoFenceAndroidService),
                x.Resolve<AndroidLocationService>(),
                x.Resolve<ISafeZoneService>(),
                x.Resolve<IBackgroundService>(),
                x.Resolve<IDevicePermissionsService>(),
                x.Resolve<IBatteryStatisticsService>()
            ), UIContainerLifetime.Singleton);

            container.Register(x => new AndroidAlertStateFeedbackServiceSettings(typeof(SafeZoneAppMainActivity),
                x.Resolve<ISoundService>(),
                x.Resolve<IForegroundService>(),
                x.Resolve<IAlertFeedbackI18nService>(),
                x.Resolve<IAlertFeedbackImageService>()),
                UIContainerLifetime.Singleton);

            // Block-bodied factory because the settings must be changed after construction and
            // before they are returned.
            container.Register(x =>
            {
                // Receives the three concrete location manager services (Nao, Gozio, Meridian)
                // plus interface-typed providers, configuration, power, motion and event services.
                var settings = new AndroidLocationServiceSettings(
                    x.Resolve<AndroidNaoLocationManagerService>(),
                    x.Resolve<AndroidGozioLocationManagerService>(),
                    x.Resolve<AndroidMeridianLocationManagerService>(),
                    x.Resolve<IGeoLocationProviderService>(),
                    x.Resolve<ILocationProfileClientService>(),
                    x.Resolve<IBackgroundService>(),
                    x.Resolve<IPowerService>(),
                    x.Resolve<IMotionService>(),
                    x.Resolve<ILocationConfigService>(),
                    x.Resolve<IBatteryStatisticsService>(),
                    x.Resolve<IDevicePermissionsService>(),
                    x.Resolve<IEventBrokerService>()
                );

                // polling period controls how often the system will collect location while the device is stationary.
                var pollingPeriod = TimeSpan.FromMinutes(20);
                // All four profiles get the same 20-minute value; a profile left out here would
                // keep whatever StationaryUpdatePeriod its settings object starts with.
                settings.DefaultProfileSettings.StationaryUpdatePeriod = pollingPeriod;
                settings.LowProfileSettings.StationaryUpdatePeriod = pollingPeriod;
                settings.HighProfileSettings.StationaryUpdatePeriod = pollingPeriod;
                settings.RealtimeProfileSettings.StationaryUpdatePeriod = pollingPeriod;

                return settings;
            }, UIContainerLifetime.Singleton);

            container.Register(x => new AndroidLowBatteryNotificationServiceSettings(
          activityType: typeof(SafeZoneAppMainActivity),
          i18nService: x.Resolve<ILowBatteryNotificationI18nService>(),
          imageService: x.Resolve<ILowBatteryNotificationImageService>()
                ), UIContainerLifetime.Singleton);
        }

        /// <summary>
        /// Each Resolve result is discarded; the calls only make sure these services are
        /// instantiated at this point instead of on first use elsewhere.
        /// </summary>
        protected override void ResolvePlatformServices(IUIContainer container) {

            // ensure these services get up to date information
            // without having to wait until a location tag is
            // received from the beacon.
            container.Resolve<AndroidNaoLocationManagerService>();
            container.Resolve<AndroidMeridianLocationManagerService>();

            // These four are resolved by concrete type, in this order, after the two location
            // managers above.
            container.Resolve<AndroidSafeZoneAppBackgroundMessageService>();
            container.Resolve<AndroidActivityTrackingService>();
            container.Resolve<AndroidBackgroundNotificationService>();
            container.Resolve<AndroidCheckInNotificationService>();
        }
    }
}
