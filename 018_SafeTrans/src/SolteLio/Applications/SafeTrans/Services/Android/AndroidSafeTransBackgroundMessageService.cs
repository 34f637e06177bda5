/*
 * Keeps a notification in step with three inputs: sign-in state, the in-service flag and service
 * resolution. The settings object brings in all five collaborators. The constructor subscribes to
 * one property on each of three of them, and every change reruns UpdateNotification. That method
 * also runs once at construction. It compares the wanted state with _isNotificationDisplayed and
 * calls Start or Stop only when the two differ, so repeated events never restart the notification.
 */
using SolteLio.Applications.Services;
using SolteLio.Applications.Services.Android;
using SolteLio.UI;

#nullable enable

namespace SolteLio.Applications.SafeTrans.Services.Android
{
    /// <summary>
    /// A container that the service constructor reads through _settings, holding the notification,
    /// config, i18n, sign-in and resolver services.
    /// </summary>
    public class AndroidSafeTransBackgroundMessageServiceSettings : Settings
    {
        [Preserve]
        public AndroidSafeTransBackgroundMessageServiceSettings([NotNull] AndroidBackgroundNotificationService notificationService,
                                                                [NotNull] ISafeTransConfigService configService,
                                                                [NotNull] ISafeTransI18nService i18nService,
                                                                [NotNull] ISignInService signInService,
                                                                [NotNull] IServiceResolverService serviceResolverService)
        {
            NotificationService = notificationService;
            ConfigService = configService;
            I18nService = i18nService;
            SignInService = signInService;
            ServiceResolverService = serviceResolverService;
        }

        public AndroidBackgroundNotificationService NotificationService { get; }
        public ISafeTransConfigService ConfigService { get; }
        public ISafeTransI18nService I18nService { get; }
        public ISignInService SignInService { get; }
        public IServiceResolverService ServiceResolverService { get; }
    }

    /// <summary>
    /// Shows the "SafeTrans active" notification while the user is signed in and in service, and
    /// hides it otherwise.
    /// </summary>
    public class AndroidSafeTransBackgroundMessageService : Service
    {
        readonly AndroidSafeTransBackgroundMessageServiceSettings _settings;

        /// <summary>
        /// Records what this service last asked of the notification service. It starts false, so
        /// the first update where ShouldDisplay is true calls Start.
        /// </summary>
        bool _isNotificationDisplayed;

        /// <summary>
        /// Both conditions must hold. For example, signed in but out of service gives false, so a
        /// notification that is showing gets stopped.
        /// </summary>
        bool ShouldDisplay => _settings.SignInService.State == SignInState.SignedIn && _settings.ConfigService.IsInService;

        [Preserve]
        public AndroidSafeTransBackgroundMessageService([NotNull] AndroidSafeTransBackgroundMessageServiceSettings settings)
        {
            _settings = settings.AsSealed();

            Subscribe(_settings.SignInService, x => nameof(x.State), UpdateNotification);
            Subscribe(_settings.ConfigService, x => nameof(x.IsInService), UpdateNotification);
            // Nothing is shown before the services are resolved; the IsResolved change reruns the
            // update.
            Subscribe(_settings.ServiceResolverService, x => nameof(x.IsResolved), UpdateNotification);

            // Runs the check once at construction, so state that already exists before any change
            // event is applied.
            UpdateNotification();
        }

        void UpdateNotification()
        {
            // Until resolution, no Start or Stop call is made and the flag stays unchanged.
            if (!_settings.ServiceResolverService.IsResolved) return;

            // Only transitions act: shown but no longer wanted means Stop, and hidden but wanted
            // means Start. A State change that leaves the user signed in and in service falls
            // through both branches and does nothing.
            if (_isNotificationDisplayed && !ShouldDisplay)
            {
                _settings.NotificationService.Stop();
                _isNotificationDisplayed = false;
            }
            else if (!_isNotificationDisplayed && ShouldDisplay)
            {
                // The title, ticker and content are read only here, so while the notification
                // stays shown, text changes do not reach it.
                _settings.NotificationService.Start(_settings.I18nService.SafeTransActiveTitle,
                                                    _settings.I18nService.SafeTransActiveTicker,
                                                    _settings.I18nService.SafeTransActiveContent);
                _isNotificationDisplayed = true;
            }
        }
    }
}
