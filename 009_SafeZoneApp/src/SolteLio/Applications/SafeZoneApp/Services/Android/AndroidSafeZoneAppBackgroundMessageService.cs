/*
 * Keeps one Android background notification in step with sign-in, alert, check-in and alert-device
 * state. The constructor subscribes UpdateNotification to every property that MessageType and
 * ShouldDisplay read, then calls it once for the starting state. UpdateNotification does nothing
 * until the service resolver reports IsResolved. After that it starts, restarts or stops the
 * notification through the notification service. MessageType picks the Title, Ticker and Content
 * texts from the i18n service, and the private flag and last message type record what is currently
 * shown.
 */
using SolteLio.Applications.Services;
using SolteLio.Applications.Services.Android;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Alerts.Application;
using SolteLio.SafeZone.CheckIns.Application;
using SolteLio.UI;

#nullable enable

namespace SolteLio.Applications.SafeZoneApp.Services.Android
{
    /// <summary>
    /// Bundles the services the message service depends on so they arrive through a single
    /// constructor argument. It only stores them and adds no logic.
    /// </summary>
    public class AndroidSafeZoneAppBackgroundMessageServiceSettings : Settings
    {
        /// <summary>
        /// Preserve keeps the constructor from being removed by the Xamarin linker when it is only
        /// reached by reflection-based construction.
        /// </summary>
        [Preserve]
        public AndroidSafeZoneAppBackgroundMessageServiceSettings([NotNull] AndroidBackgroundService backgroundService,
                                                                   [NotNull] AndroidBackgroundNotificationService notificationService,
                                                                   [NotNull] IAlertService alertService,
                                                                   [NotNull] IAlertDeviceService alertDeviceService,
                                                                   [NotNull] ICheckInService checkInService,
                                                                   [NotNull] ISafeZoneAppI18nService i18nService,
                                                                   [NotNull] ISignInService signInService,
                                                                   [NotNull] IServiceResolverService serviceResolverService)
        {
            BackgroundService = backgroundService;
            NotificationService = notificationService;
            AlertService = alertService;
            AlertDeviceService = alertDeviceService;
            CheckInService = checkInService;
            I18nService = i18nService;
            SignInService = signInService;
            ServiceResolverService = serviceResolverService;
        }

        public AndroidBackgroundService BackgroundService { get; }
        public AndroidBackgroundNotificationService NotificationService { get; }
        public IAlertService AlertService { get; }
        public IAlertDeviceService AlertDeviceService { get; }
        public ICheckInService CheckInService { get; }
        public ISafeZoneAppI18nService I18nService { get; }
        public ISignInService SignInService { get; }
        public IServiceResolverService ServiceResolverService { get; }
    }

    /// <summary>
    /// Turns the combined app state into a notification decision (show, hide or change text) and
    /// localized texts for it.
    /// </summary>
    public class AndroidSafeZoneAppBackgroundMessageService : Service
    {
        readonly AndroidSafeZoneAppBackgroundMessageServiceSettings _settings;

        public string Content
        {
            get
            {
                // Content, Ticker and Title each read MessageType again, so the three texts stay
                // consistent only while the state does not change between the reads.
                switch (MessageType)
                {
                    case NotificationMessageType.AlertActive:
                        return _settings.I18nService.AlertActiveNotificationContent;
                    case NotificationMessageType.CheckingIn:
                        return _settings.I18nService.CheckingInNotificationContent;
                    case NotificationMessageType.CheckingOut:
                        return _settings.I18nService.CheckingOutNotificationContent;
                    case NotificationMessageType.CheckedIn:
                        return _settings.I18nService.CheckedInNotificationContent;
                    case NotificationMessageType.CheckinReady:
                        return _settings.I18nService.CheckinReadyNotificationContent;
                    case NotificationMessageType.AlertDeviceSearching:
                        return _settings.I18nService.AlertDeviceSearchingNotificationContent;
                    case NotificationMessageType.AlertDeviceConnected:
                        // This case needs the i18n service to also implement
                        // IAlertDeviceConnectivityI18nService; otherwise the cast throws
                        // InvalidCastException.
                        return ((IAlertDeviceConnectivityI18nService) _settings.I18nService).AlertDeviceConnectedNotificationContent;
                    case NotificationMessageType.SafeZoneIsRunning:
                        return _settings.I18nService.SafeZoneRunningNotificationContent;
                    default:
                        return _settings.I18nService.SafeZoneRunningNotificationContent;
                }
            }
        }

        /// <summary>
        /// The order of checks sets the priority, so the first match wins. An active alert beats
        /// any check-in state, and StartingCheckIn is tested before CheckedIn, so a state with both
        /// flags reports CheckingIn. Connected devices are tested before enabled ones. For example,
        /// with no alert, check-in State holding only CheckedIn and IsAutoEnabled true, the result
        /// is CheckedIn.
        /// </summary>
        NotificationMessageType MessageType
        {
            get
            {
                if (_settings.AlertService.AlertState != SafeZoneAlertState.None) return NotificationMessageType.AlertActive;
                if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.StartingCheckIn)) return NotificationMessageType.CheckingIn;
                if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.StartingCheckOut)) return NotificationMessageType.CheckingOut;
                if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckedIn)) return NotificationMessageType.CheckedIn;
                if (_settings.CheckInService.IsAutoEnabled) return NotificationMessageType.CheckinReady;
                if (_settings.AlertDeviceService.HasConnectedDevices) return NotificationMessageType.AlertDeviceConnected;
                if (_settings.AlertDeviceService.HasEnabledDevices) return NotificationMessageType.AlertDeviceSearching;
                return NotificationMessageType.SafeZoneIsRunning;
            }
        }

        /// <summary>
        /// Tracks whether Start has been called without a following Stop, so UpdateNotification can
        /// tell a show from a hide from a text change.
        /// </summary>
        bool _isNotificationDisplayed = false;
        /// <summary>
        /// The message type used for the last Start; it is compared with MessageType to decide
        /// whether the shown texts are out of date.
        /// </summary>
        NotificationMessageType _currentNotificationMessage;

        /// <summary>
        /// Requires a signed-in user, then tests the same conditions as MessageType except its
        /// final fallback. Whenever this returns true, MessageType therefore never falls through to
        /// SafeZoneIsRunning. A signed-in user with nothing active gets no notification.
        /// </summary>
        bool ShouldDisplay
        {
            get
            {
                if (_settings.SignInService.State != SignInState.SignedIn) return false;
                if (_settings.AlertService.AlertState != SafeZoneAlertState.None) return true;
                if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckedIn)) return true;
                if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.StartingCheckIn)) return true;
                if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.StartingCheckOut)) return true;
                if (_settings.CheckInService.IsAutoEnabled) return true;
                if (_settings.AlertDeviceService.HasConnectedDevices) return true;
                if (_settings.AlertDeviceService.HasEnabledDevices) return true;
                return false;
            }
        }

        public string Ticker
        {
            get
            {
                switch (MessageType)
                {
                    case NotificationMessageType.AlertActive:
                        return _settings.I18nService.AlertActiveNotificationTicker;
                    case NotificationMessageType.CheckingIn:
                        return _settings.I18nService.CheckingInNotificationTicker;
                    case NotificationMessageType.CheckingOut:
                        return _settings.I18nService.CheckingOutNotificationTicker;
                    case NotificationMessageType.CheckedIn:
                        return _settings.I18nService.CheckedInNotificationTicker;
                    case NotificationMessageType.CheckinReady:
                        return _settings.I18nService.CheckinReadyNotificationTicker;
                    case NotificationMessageType.AlertDeviceSearching:
                        return _settings.I18nService.AlertDeviceSearchingNotificationTicker;
                    case NotificationMessageType.AlertDeviceConnected:
                        return ((IAlertDeviceConnectivityI18nService) _settings.I18nService).AlertDeviceConnectedNotificationTicker;
                    case NotificationMessageType.SafeZoneIsRunning:
                        return _settings.I18nService.SafeZoneRunningNotificationTicker;
                    default:
                        return _settings.I18nService.SafeZoneRunningNotificationTicker;
                }
            }
        }

        public string Title
        {
            get
            {
                switch (MessageType)
                {
                    case NotificationMessageType.AlertActive:
                        return _settings.I18nService.AlertActiveNotificationTitle;
                    case NotificationMessageType.CheckingIn:
                        return _settings.I18nService.CheckingInNotificationTitle;
                    case NotificationMessageType.CheckingOut:
                        return _settings.I18nService.CheckingOutNotificationTitle;
                    case NotificationMessageType.CheckedIn:
                        return _settings.I18nService.CheckedInNotificationTitle;
                    case NotificationMessageType.CheckinReady:
                        return _settings.I18nService.CheckinReadyNotificationTitle;
                    case NotificationMessageType.AlertDeviceSearching:
                        return _settings.I18nService.AlertDeviceSearchingNotificationTitle;
                    case NotificationMessageType.AlertDeviceConnected:
                        return ((IAlertDeviceConnectivityI18nService) _settings.I18nService).AlertDeviceConnectedNotificationTitle;
                    case NotificationMessageType.SafeZoneIsRunning:
                        return _settings.I18nService.SafeZoneRunningNotificationTitle;
                    default:
                        return _settings.I18nService.SafeZoneRunningNotificationTitle;
                }
            }
        }

        /// <summary>
        /// Preserve keeps this constructor through linking for reflection-based construction.
        /// </summary>
        [Preserve]
        public AndroidSafeZoneAppBackgroundMessageService([NotNull] AndroidSafeZoneAppBackgroundMessageServiceSettings settings)
        {
            _settings = settings.AsSealed();

            // Each subscription pairs a source with the name of a property that ShouldDisplay or
            // MessageType reads. IsResolved is included because UpdateNotification returns early
            // until it is true.
            Subscribe(_settings.SignInService, x => nameof(x.State), UpdateNotification);
            Subscribe(_settings.AlertService, x => nameof(x.AlertState), UpdateNotification);
            Subscribe(_settings.CheckInService, x => nameof(x.State), UpdateNotification);
            Subscribe(_settings.CheckInService, x => nameof(x.IsAutoEnabled), UpdateNotification);
            Subscribe(_settings.AlertDeviceService, x => nameof(x.HasConnectedDevices), UpdateNotification);
            Subscribe(_settings.AlertDeviceService, x => nameof(x.HasEnabledDevices), UpdateNotification);
            Subscribe(_settings.ServiceResolverService, x => nameof(x.IsResolved), UpdateNotification);

            // Applies the state that exists at construction, since no change event may arrive for
            // it.
            UpdateNotification();
        }

        /// <summary>
        /// Until the resolver reports IsResolved, every call returns without touching the
        /// notification.
        /// </summary>
        void UpdateNotification()
        {
            if (!_settings.ServiceResolverService.IsResolved) return;

            // Hides the notification when it is shown but no longer wanted.
            if (_isNotificationDisplayed && !ShouldDisplay)
            {
                _settings.NotificationService.Stop();
                _isNotificationDisplayed = false;
            }
            else if (!_isNotificationDisplayed && ShouldDisplay)
            {
                _settings.NotificationService.Start(Title, Ticker, Content);
                _isNotificationDisplayed = true;
                _currentNotificationMessage = MessageType;
            }
            else if (_isNotificationDisplayed && ShouldDisplay && _currentNotificationMessage != MessageType)
            {
                _settings.NotificationService.Start(Title, Ticker, Content);
                _isNotificationDisplayed = true;
                _currentNotificationMessage = MessageType;
            }
        }

        enum NotificationMessageType
        {
            AlertActive,
            CheckingIn,
            CheckingOut,
            CheckedIn,
            CheckinReady,
            AlertDeviceSearching,
            AlertDeviceConnected,
            SafeZoneIsRunning,
        }
    }
}
