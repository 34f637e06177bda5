/*
 * Drives the main screen of a safe-zone app. It turns the state of the alert, check-in, safe-zone,
 * telephony, accessibility and feature-config services into bindable text, images, colors and
 * enabled flags, and it turns button presses into service calls. The constructor declares which
 * view-model properties depend on which source properties, and it starts three repeating timers
 * for the rotating zone label, the alert timeouts and the check-in countdown. An alert press
 * starts a countdown whose timers share one cancellation source. Alert progress and failures come
 * back through AlertState, State and ActivateError bindings into SetProgressIcons and
 * CheckAlertServiceState, which choose the progress icons and the MainAlertView panel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using SolteLio.Applications.Services;
using SolteLio.Applications.SafeZoneApp.Services;
using SolteLio.Collections.Generic;
using SolteLio.Drawing;
using SolteLio.Extensions;
using SolteLio.Extensions.ComponentModel;
using SolteLio.Geography;
using SolteLio.Linq;
using SolteLio.Reactive;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Threading.Tasks;
using SolteLio.SafeZone.Alerts.Application;
using SolteLio.SafeZone.AlertDevices;
using SolteLio.SafeZone.Core.Application;
using SolteLio.SafeZone.Core.Protocol.Errors;
using SolteLio.SafeZone.CheckIns.Application;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Telephony;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Screens.Main
{
    [CancelAsync]
    public sealed class MainViewModel : ViewModel
    {
        /// <summary>
        /// Number of counted rapid presses that raises a panic alert in
        /// CheckForPanicAlertActivation. A press counts as rapid when it comes at most
        /// PanicAlertButtonPressExpiry after the previous one. Five taps about 100 ms apart
        /// therefore raise a duress alert on the fifth tap, skipping the normal countdown.
        /// </summary>
        private const int PanicAlertButtonPressCount = 5;

        /// <summary>
        /// Period of the constructor timer that re-announces AlertSendTimedOut and
        /// AlertAcknowledgeTimedOut. Those properties compare elapsed time against the alert
        /// settings. Without a periodic announcement, the progress text and icons would not reach
        /// their timeout state until AlertState itself changed.
        /// </summary>
        private static readonly TimeSpan AlertStateRefreshInterval         = TimeSpan.FromSeconds(1);
        /// <summary>
        /// Tick for re-announcing CheckInTimerCountDownText, matching the one-second resolution of
        /// its hh:mm:ss format.
        /// </summary>
        private static readonly TimeSpan CheckInTimerCountDownInterval     = TimeSpan.FromSeconds(1);
        /// <summary>
        /// A press gap at or under this raises the panic counter. A longer gap lowers the counter
        /// by one for each whole 500 ms step in the gap, and by at least one.
        /// </summary>
        private static readonly TimeSpan PanicAlertButtonPressExpiry       = TimeSpan.FromMilliseconds(500);
        /// <summary>
        /// Period at which OnRefreshSafeZoneNameLabelText steps the name/test/info rotation, so
        /// each applicable label stays visible for five seconds.
        /// </summary>
        private static readonly TimeSpan SafeZoneNameTextRefreshInterval   = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Endless sequence behind _safeZoneNameLabelTextEnumerator. Its MoveNext never returns
        /// false, so the refresh timer can keep stepping the rotation for the whole life of the
        /// view model.
        /// </summary>
        private static IEnumerable<string> SafeZoneNameLabelTextEnumerable
        {
            get
            {
                // loop the steady stream of name > test > info.
                while (true)
                {
                    yield return "name";
                    yield return "test";
                    yield return "info";
                }
            }
        }

        /// <summary>
        /// Shared cancellation source for the activation timer and the two countdown label timers
        /// started in OnAlertButtonPressed. Every path that ends or restarts a countdown calls
        /// Cancel on it, so a countdown that was abandoned cannot later fire ActivateAlert. It is
        /// disposed in OnDisposing.
        /// </summary>
        private readonly AutoResetCancellationTokenSource _pendingActivateCts = new AutoResetCancellationTokenSource();
        /// <summary>
        /// Holds the rotation position between refresh ticks. SafeZoneNameLabelText only reads
        /// Current; only OnRefreshSafeZoneNameLabelText advances it.
        /// </summary>
        private readonly IEnumerator<string> _safeZoneNameLabelTextEnumerator = SafeZoneNameLabelTextEnumerable.GetEnumerator();
        private readonly MainViewModelSettings _settings;

        private AlertProgressIconState _alertAwaitingAcknowledgementIconState;
        /// <summary>
        /// Handle returned by BackgroundService.EnableBackgroundExecution while a countdown runs.
        /// The IsAlertCountingDown setter disposes the previous handle on each change, and
        /// OnDisposing disposes whatever handle remains.
        /// </summary>
        private IDisposable? _alertCountDownBackgroundExecution;
        private TimeSpan _alertCountdownDuration;
        /// <summary>
        /// Moment the current countdown began, stamped by the IsAlertCountingDown setter.
        /// RemainingCountdownDuration subtracts it from now to get the seconds left.
        /// </summary>
        private TimePoint _alertCountdownStarted;
        private string _alertFailureDescriptionLabelText = string.Empty;
        private AlertProgressIconState _alertGettingLocationIconState;
        private AlertProgressIconState _alertSendingLocationIconState;
        private DateTimeOffset? _checkInTimerConfigurationExpiry;
        private bool _checkInTimerConfigurationVisible;
        private string _checkInTimerUserNoteText = string.Empty;
        private AlertButtonState _emergencyButtonState;
        private AlertButtonState _firstAidButtonState;
        private AlertButtonState _helpButtonState;
        private bool _isAlertCountingDown;
        private bool _isAlertFailedCallSecurityAllowed;
        private bool _isAlertFailedOutOfBounds;
        private bool _isNotePanelExpanded;
        private bool _isSaveCheckInTimerUserNoteChecked;
        /// <summary>
        /// Time of the previous alert press that did not trigger a panic alert.
        /// CheckForPanicAlertActivation measures the gap from this value, and OnAlertButtonPressed
        /// updates it only after that check has run.
        /// </summary>
        private TimePoint _lastAlertButtonPress;
        /// <summary>
        /// Snapshot taken in OnCheckInTimerButtonPressed. OnCheckInTimerConfigurationCancelPressed
        /// uses it to put back the note text as it was before the dialog was opened.
        /// </summary>
        private string _lastCheckInTimerUserNoteText;
        private bool _lastIsSaveCheckInTimerUserNoteChecked;
        /// <summary>
        /// Time of the last AlertState change. The three timeout properties measure elapsed time
        /// from this value, and Save and Restore keep it across state restoration as ticks.
        /// </summary>
        private TimePoint _lastStateChange;
        private MainAlertView _mainAlertView;
        /// <summary>
        /// Running count of rapid presses. CheckForPanicAlertActivation keeps it at 1 or more after
        /// each press and resets it to 0 when it triggers; ActivateAlert also resets it.
        /// </summary>
        private int _panicAlertButtonPressCount;
        /// <summary>
        /// Button whose ordinary countdown is running. A second press of the same button cancels
        /// the countdown instead of restarting it. The field stays null during recommend-emergency
        /// countdowns, so a repeat press there starts a fresh countdown rather than cancelling one.
        /// </summary>
        private AlertButton? _pendingActivateAlertButton;
        /// <summary>
        /// Held while a countdown is pending, to suppress non-critical prompts. It is created once
        /// per countdown and is disposed and cleared when the countdown is cancelled or the alert
        /// is activated.
        /// </summary>
        private IDisposable? _suppressNonCriticalPromptsSubscription;

        // Prevent the freeing of an action button currently in use when
        // rebuilding the action button because the setting has been changed.
        private ActionButton _actionButton1;
        /// <summary>
        /// Builds the ActionButton for ActionButton1 from the configured mode. It is given this
        /// view model as its last argument.
        /// </summary>
        private readonly ActionButtonFactory _actionButtonFactory;

        [Preserve]
        public MainViewModel([NotNull] MainViewModelSettings settings)
        {
            _settings = settings.AsSealed();

            // The countdown starts at the default length. OnAlertButtonPressed overwrites it on
            // each press with either the default length or the recommend-emergency timeout.
            _alertCountdownDuration = DefaultAlertCountdownDuration;

            // Every AlertState change restarts the timeout clock. AlertSendTimedOut,
            // AlertAcknowledgeTimedOut and AlertLocationTimedOut are measured from this moment, so
            // each stage of an alert gets its full timeout.
            UIHelper.Bind(
                _settings.AlertService,
                x => nameof(x.AlertState),
                x => x.AlertState,
                _ => { _lastStateChange = TimePoint.Now; });

            // The factory gets every service that a built action button can need, plus this view
            // model.
            _actionButtonFactory = new ActionButtonFactory(
                _settings.SafeZoneService,
                _settings.FeatureConfigService,
                _settings.TorchService,
                _settings.ImageService,
                _settings.I18nService,
                _settings.ColorService,
                _settings.DevicePermissionsService,
                _settings.TelemetryService,
                this);

            // relevant to action button buttons
            UIHelper.Bind(_settings.FeatureConfigService, x => nameof(x.ActionButton1Mode), x => x.ActionButton1Mode, _ => RefreshMainActionButtons());
            // Settings that can change which action button is built, or how it looks, all trigger
            // RefreshMainActionButtons. That refresh re-reads ActionButton1, whose getter rebuilds
            // the button when the built type would differ.
            UIHelper.Bind(_settings.FeatureConfigService, x => nameof(x.IsTipReportingDisabled), x => x.IsTipReportingDisabled, _ => RefreshMainActionButtons());
            UIHelper.Bind(_settings.FeatureConfigService, x => nameof(x.BusesUrl), x => x.BusesUrl, _ => RefreshMainActionButtons());
            UIHelper.Bind(_settings.FeatureConfigService, x => nameof(x.InformationUrl), x => x.InformationUrl, _ => RefreshMainActionButtons());
            UIHelper.Bind(_settings.FeatureConfigService, x => nameof(x.OutsideZoneInformationUrl), x => x.OutsideZoneInformationUrl, _ => RefreshMainActionButtons());
            UIHelper.Bind(_settings.TorchService, x => nameof(x.IsAvailable), x => x.IsAvailable, _ => RefreshMainActionButtons());
            UIHelper.Bind(_settings.TorchService, x => nameof(x.IsOn), x => x.IsOn, _ => RefreshMainActionButtons());

            // From here on, Link pairs a source property with the name of a view-model property
            // computed from it. When the source changes, the binding layer learns about the
            // dependent property too. The getters cache nothing, so every dependency a getter
            // reads must be declared here.
            UIHelper.Link(_settings.FeatureConfigService, 
                configService => nameof(configService.BannerImage),
                nameof(WhitelabelBannerImage));

            UIHelper.Link(
                _settings.FeatureConfigService,
                configService => nameof(configService.EmergencyButtonText),
                nameof(EmergencyButtonText));

            UIHelper.Link(
                _settings.FeatureConfigService,
                configService => nameof(configService.FirstAidButtonText),
                nameof(FirstAidButtonText));

            UIHelper.Link(
                _settings.FeatureConfigService,
                configService => nameof(configService.HelpButtonText),
                nameof(HelpButtonText));

            // The three button labels also depend on AlertState, because any alert state other
            // than Inactive turns them into the cancel label.
            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertState),
                nameof(EmergencyButtonText));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertState),
                nameof(FirstAidButtonText));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertState),
                nameof(HelpButtonText));

            // Button state drives both the label and the image of its button: Animating shows the
            // cancel label and the activating icon.
            UIHelper.Link(nameof(FirstAidButtonState), nameof(FirstAidButtonText));
            UIHelper.Link(nameof(HelpButtonState), nameof(HelpButtonText));
            UIHelper.Link(nameof(EmergencyButtonState), nameof(EmergencyButtonText));

            UIHelper.Link(nameof(FirstAidButtonState), nameof(FirstAidButtonImage));
            UIHelper.Link(nameof(HelpButtonState), nameof(HelpButtonImage));
            UIHelper.Link(nameof(EmergencyButtonState), nameof(EmergencyButtonImage));

            UIHelper.Link(
                _settings.FeatureConfigService,
                configService => nameof(configService.EmergencyButtonText),
                nameof(DesktopEmergencyButtonText));

            // DesktopAlertButtonEnabled is tied to EmergencyButtonText changes, so a
            // feature-config update makes the desktop button's mode check run again.
            UIHelper.Link(
                _settings.FeatureConfigService,
                configService => nameof(configService.EmergencyButtonText),
                nameof(DesktopAlertButtonEnabled));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertState),
                nameof(DesktopEmergencyButtonText));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertState),
                nameof(DesktopAlertButtonEnabled));

            UIHelper.Link(nameof(EmergencyButtonState), nameof(DesktopEmergencyButtonText));
            UIHelper.Link(nameof(EmergencyButtonState), nameof(DesktopAlertButtonEnabled));

            // DesktopEmergencyButtonText follows DesktopAlertCountdownText. The countdown timers
            // announce that property four times a second, so the desktop label is rechecked during
            // a countdown.
            UIHelper.Link(
                nameof(DesktopAlertCountdownText),
                nameof(DesktopEmergencyButtonText));

            // RegionNameLabelText reads AlertState, the region name, its display option, the
            // geocoded address and the countdown flag. Each of these is declared as a dependency.
            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertState),
                nameof(RegionNameLabelText));

            UIHelper.Link(
                _settings.SafeZoneService,
                x => nameof(x.RegionName),
                nameof(RegionNameLabelText));

            UIHelper.Link(
                _settings.SafeZoneService,
                x => nameof(x.RegionNameDisplayOption),
                nameof(RegionNameLabelText));

            UIHelper.Link(
                _settings.ReverseGeocodingService,
                x => nameof(x.LastAddress),
                nameof(RegionNameLabelText));

            // IsAlertCountingDown switches RegionNameLabelText between the countdown seconds and
            // the address-based name.
            UIHelper.Link(
                nameof(IsAlertCountingDown),
                nameof(RegionNameLabelText));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertState),
                nameof(DesktopAlertCountdownText));

            UIHelper.Link(
                nameof(IsAlertCountingDown),
                nameof(DesktopAlertCountdownText));

            // The zone name label and its accessible twin share the same inputs. The screen-reader
            // flag is included because it decides which of the two carries the information text.
            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertState),
                nameof(SafeZoneNameLabelText));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertState),
                nameof(SafeZoneNameLabelAccessibleText));

            UIHelper.Link(
                _settings.SafeZoneService,
                x => nameof(x.IsInsideTestRegion),
                nameof(SafeZoneNameLabelText));

            UIHelper.Link(
                _settings.SafeZoneService,
                x => nameof(x.IsInsideTestRegion),
                nameof(SafeZoneNameLabelAccessibleText));

            UIHelper.Link(
                _settings.FeatureConfigService,
                x => nameof(x.InformationUrl),
                nameof(SafeZoneNameLabelText));

            UIHelper.Link(
                _settings.FeatureConfigService,
                x => nameof(x.InformationUrl),
                nameof(SafeZoneNameLabelAccessibleText));

            UIHelper.Link(
                _settings.SafeZoneService,
                x => nameof(x.SafeZoneName),
                nameof(SafeZoneNameLabelText));

            UIHelper.Link(
                _settings.SafeZoneService,
                x => nameof(x.SafeZoneName),
                nameof(SafeZoneNameLabelAccessibleText));

            UIHelper.Link(
                nameof(IsAlertCountingDown),
                nameof(SafeZoneNameLabelText));

            UIHelper.Link(
                nameof(IsAlertCountingDown),
                nameof(SafeZoneNameLabelAccessibleText));

            UIHelper.Link(
                _settings.AccessibilityService,
                x => nameof(x.IsScreenReaderActive),
                nameof(SafeZoneNameLabelText));

            UIHelper.Link(
                _settings.AccessibilityService,
                x => nameof(x.IsScreenReaderActive),
                nameof(SafeZoneNameLabelAccessibleText));

            // Background color depends on the test-region flag, the set of zones currently inside,
            // and the countdown.
            UIHelper.Link(
                _settings.SafeZoneService,
                x => nameof(x.IsInsideTestRegion),
                nameof(SafeZoneNameViewBackgroundColor));

            UIHelper.Link(
                _settings.SafeZoneService.TransitionMonitor,
                x => nameof(x.Inside),
                nameof(SafeZoneNameViewBackgroundColor));

            UIHelper.Link(
                nameof(IsAlertCountingDown),
                nameof(SafeZoneNameViewBackgroundColor));

            // Reverse geocoding is switched on for this view model's lifetime; its handle is kept
            // in Disposable. It feeds LastAddress, which RegionNameLabelText reads.
            Disposable.Add(_settings.ReverseGeocodingService.Enable());

            // Check-in button state, text, color and image all follow CheckInService.State.
            UIHelper.Link(
                _settings.CheckInService,
                service => nameof(service.State),
                nameof(CheckInButtonState));

            UIHelper.Link(nameof(CheckInButtonState), nameof(CheckInButtonText));
            UIHelper.Link(nameof(CheckInButtonState), nameof(CheckInButtonTextColor));
            UIHelper.Link(nameof(CheckInButtonState), nameof(CheckInButtonImage));

            // IsCheckInButtonEnabled reads State, IsInsideAutoRegion and IsAutoForced, so those
            // are declared as its dependencies along with IsDemandForced.
            UIHelper.Link(
                _settings.CheckInService,
                service => nameof(service.State),
                nameof(IsCheckInButtonEnabled));

            UIHelper.Link(
                _settings.CheckInService,
                service => nameof(service.IsAutoForced),
                nameof(IsCheckInButtonEnabled));

            UIHelper.Link(
                _settings.CheckInService,
                service => nameof(service.IsDemandForced),
                nameof(IsCheckInButtonEnabled));

            UIHelper.Link(
                _settings.CheckInService,
                service => nameof(service.IsInsideAutoRegion),
                nameof(IsCheckInButtonEnabled));

            // The enabled flag also follows the timer state, because a running check-in timer
            // keeps the button enabled.
            UIHelper.Link(
                nameof(CheckInTimerButtonState),
                nameof(IsCheckInButtonEnabled));

            UIHelper.Link(
                _settings.CheckInService,
                service => nameof(service.MaxCheckinTimer),
                nameof(MaxCheckInTimer));

            UIHelper.Link(
                _settings.CheckInService,
                service => nameof(service.MaxCheckinTimer),
                nameof(CheckInTimerLabelDescriptionWarningText));

            UIHelper.Link(
                _settings.CheckInService,
                service => nameof(service.State),
                nameof(CheckInTimerButtonState));

            // An EscalateTimestamp change can flip the timer button between CheckInTimer and
            // SetTime, and it can swap the information panel and the countdown text.
            UIHelper.Link(
                _settings.CheckInService,
                service => nameof(service.EscalateTimestamp),
                nameof(CheckInTimerButtonState));

            UIHelper.Link(nameof(CheckInTimerButtonState), nameof(CheckInTimerButtonImage));
            UIHelper.Link(nameof(CheckInTimerButtonState), nameof(CheckInTimerButtonText));
            // The check-in button label depends on the timer state, because it reads Cancel Timer
            // while a timer runs.
            UIHelper.Link(nameof(CheckInTimerButtonState), nameof(CheckInButtonText));

            UIHelper.Link(
                _settings.CheckInService,
                service => nameof(service.State),
                nameof(InformationPanelView));

            UIHelper.Link(
                _settings.CheckInService,
                service => nameof(service.EscalateTimestamp),
                nameof(InformationPanelView));

            UIHelper.Link(
                _settings.CheckInService,
                service => nameof(service.State),
                nameof(CheckInTimerCountDownText));

            UIHelper.Link(
                _settings.CheckInService,
                service => nameof(service.EscalateTimestamp),
                nameof(CheckInTimerCountDownText));

            // Loads the saved note and save flag before the remaining bindings. OnViewAppeared
            // repeats this step.
            LoadInitialCheckInTimerPanelContents();

            UIHelper.Link(
                _settings.ConfigService,
                x => nameof(x.IsCheckInDirectTimeModeEnabled),
                nameof(IsDirectTimeInputSelected));

            // The description text changes with the direct-time mode flag, which is stored in
            // ConfigService.
            UIHelper.Link(nameof(IsDirectTimeInputSelected), nameof(CheckInTimerLabelDescriptionText));

            // The three progress icons follow AlertSettings, AlertState and ActivateError.
            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(AlertGettingLocationIconState));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(AlertSendingLocationIconState));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(AlertAwaitingAcknowledgementIconState));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertState),
                nameof(AlertGettingLocationIconState));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertState),
                nameof(AlertSendingLocationIconState));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertState),
                nameof(AlertAwaitingAcknowledgementIconState));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.ActivateError),
                nameof(AlertGettingLocationIconState));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.ActivateError),
                nameof(AlertSendingLocationIconState));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.ActivateError),
                nameof(AlertAwaitingAcknowledgementIconState));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(AlertProgressLabelText));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertState),
                nameof(AlertProgressLabelText));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(AlertCallButtonText));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(AlertEmergencyCallButtonText));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(IsAlertCallButtonEnabled));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(IsAlertEmergencyCallButtonEnabled));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertState),
                nameof(IsAlertCancelButtonEnabled));

            // SetProgressIcons runs on AlertState and ActivateError changes, and, further down, on
            // the timeout properties. It moves the icons stage by stage and marks the current
            // stage failed on error or timeout.
            UIHelper.Bind(
                _settings.AlertService,
                x => nameof(x.AlertState),
                x => x.AlertState,
                _ => { SetProgressIcons(); });

            UIHelper.Bind(
                _settings.AlertService,
                x => nameof(x.ActivateError),
                x => x.ActivateError,
                _ => { SetProgressIcons(); });

            UIHelper.Link(
                nameof(IsAlertCountingDown),
                nameof(IsMenuPanningAllowed));

            // CheckAlertServiceState runs when the service State or ActivateError changes. It
            // picks the visible alert panel and the failure text.
            UIHelper.Bind(
                _settings.AlertService,
                x => nameof(x.State),
                x => x.State,
                _ => { CheckAlertServiceState(); });

            UIHelper.Bind(
                _settings.AlertService,
                x => nameof(x.ActivateError),
                x => x.ActivateError,
                _ => { CheckAlertServiceState(); });

            // Telephony availability feeds every call button's label and enabled flag, through
            // TelephonyService.CanCallNumber.
            UIHelper.Link(
                _settings.TelephonyService.Provider,
                x => nameof(x.IsEnabled),
                nameof(IsAlertCallButtonEnabled));

            UIHelper.Link(
                _settings.TelephonyService.Provider,
                x => nameof(x.IsEnabled),
                nameof(IsAlertEmergencyCallButtonEnabled));

            UIHelper.Link(
                _settings.TelephonyService.Provider,
                x => nameof(x.IsEnabled),
                nameof(AlertCallButtonText));

            UIHelper.Link(
                _settings.TelephonyService.Provider,
                x => nameof(x.IsEnabled),
                nameof(AlertEmergencyCallButtonText));

            // The failed-call label and its enabled flag depend on whether the failure still
            // allows calling the responder number.
            UIHelper.Link(
                nameof(IsAlertFailedCallSecurityAllowed),
                nameof(AlertFailedCallButtonText));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(AlertFailedCallButtonText));

            UIHelper.Link(
                _settings.TelephonyService.Provider,
                x => nameof(x.IsEnabled),
                nameof(AlertFailedCallButtonText));

            UIHelper.Link(
                nameof(IsAlertFailedCallSecurityAllowed),
                nameof(IsAlertFailedCallButtonEnabled));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(IsAlertFailedCallButtonEnabled));

            UIHelper.Link(
                _settings.TelephonyService.Provider,
                x => nameof(x.IsEnabled),
                nameof(IsAlertFailedCallButtonEnabled));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(RecommendEmergencyCallEmergencyButtonText));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(RecommendEmergencyAlertSecurityButtonText));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(RecommendEmergencyLabelText));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(IsRecommendEmergencyCallEmergencyButtonEnabled));

            UIHelper.Link(
                _settings.AlertService,
                x => nameof(x.AlertSettings),
                nameof(IsRecommendEmergencyAlertSecurityButtonEnabled));

            UIHelper.Link(
                _settings.TelephonyService.Provider,
                x => nameof(x.IsEnabled),
                nameof(RecommendEmergencyCallEmergencyButtonText));

            UIHelper.Link(
                _settings.TelephonyService.Provider,
                x => nameof(x.IsEnabled),
                nameof(IsRecommendEmergencyCallEmergencyButtonEnabled));

            // The progress label switches to the timeout text when a stage's timeout passes, so it
            // depends on the timeout properties.
            UIHelper.Link(
                nameof(AlertSendTimedOut),
                nameof(AlertProgressLabelText));

            UIHelper.Link(
                nameof(AlertAcknowledgeTimedOut),
                nameof(AlertProgressLabelText));

            // Binding to this view model's own timeout properties lets the one-second refresh
            // timer below also re-run SetProgressIcons, so an icon turns PartDoneFail once its
            // timeout has passed.
            UIHelper.Bind(
                this,
                x => nameof(x.AlertSendTimedOut),
                x => x.AlertSendTimedOut,
                _ => { SetProgressIcons(); });

            UIHelper.Bind(
                this,
                x => nameof(x.AlertAcknowledgeTimedOut),
                x => x.AlertAcknowledgeTimedOut,
                _ => { SetProgressIcons(); });

            UIHelper.Link(
                nameof(AlertSendTimedOut),
                nameof(AlertLocationLabelVisible));

            UIHelper.Link(
                nameof(AlertAcknowledgeTimedOut),
                nameof(AlertLocationLabelVisible));

            // Each location update re-announces AlertLocationLabelText; Disposable owns the
            // subscription.
            Disposable.Add(_settings.GeoLocationProviderService.Provider.LocationChanged.Subscribe(_ => { UIHelper.OnPropertyChanged(nameof(AlertLocationLabelText)); }));

            // The chat button is visible and enabled only while the message service is not
            // disabled.
            UIHelper.Link(
                _settings.MessageService,
                x => nameof(x.IsDisabled),
                nameof(IsAlertChatButtonVisible));

            UIHelper.Link(
                nameof(IsAlertChatButtonVisible),
                nameof(IsAlertChatButtonEnabled));

            // Due at zero, so the first tick moves the rotation right away; the label then steps
            // every five seconds.
            UIHelper.Timer(
                callback: OnRefreshSafeZoneNameLabelText,
                due: TimeSpan.Zero,
                every: SafeZoneNameTextRefreshInterval);

            // Re-announces both timeout flags each second, which in turn refreshes the progress
            // label and, through the bindings above, the progress icons.
            UIHelper.Timer(
                callback: () => UIHelper.OnPropertiesChanged(
                    nameof(AlertSendTimedOut),
                    nameof(AlertAcknowledgeTimedOut)),
                due: TimeSpan.Zero,
                every: AlertStateRefreshInterval);

            // Keeps the check-in countdown text ticking once a second.
            UIHelper.Timer(
                callback: () => UIHelper.OnPropertyChanged(nameof(CheckInTimerCountDownText)),
                due: TimeSpan.Zero,
                every: CheckInTimerCountDownInterval);

            // IsWellbeingFeatureEnabled is re-announced when the zones or the wellbeing flag
            // change.
            UIHelper.Link(
                _settings.SafeZoneService,
                x => nameof(x.SafeZones),
                nameof(IsWellbeingFeatureEnabled));

            UIHelper.Link(
                _settings.FeatureConfigService,
                x => nameof(x.IsWellbeingAssistanceDisabled),
                nameof(IsWellbeingFeatureEnabled));
        }

        /// <summary>
        /// The nested using blocks dispose the background-execution handle, then the cancellation
        /// source, and then base disposal runs. A using block skips a null handle.
        /// </summary>
        protected override void OnDisposing()
        {
            using (_pendingActivateCts)
            using (_alertCountDownBackgroundExecution)
            {
                // Dispose
            }

            base.OnDisposing();
        }

        /// <summary>
        /// Copies the persisted note and save flag into the panel. The note section is expanded
        /// when there is a saved note or the save box is ticked; an empty note with the box
        /// unticked leaves it collapsed.
        /// </summary>
        private void LoadInitialCheckInTimerPanelContents()
        {
            IsSaveCheckInTimerUserNoteChecked = _settings.ConfigService.SaveCheckInTimerUserNote;
            CheckInTimerUserNoteText = _settings.ConfigService.CheckInTimerUserNote;
            
            if (!string.IsNullOrEmpty(CheckInTimerUserNoteText) || IsSaveCheckInTimerUserNoteChecked)
            {
                IsNotePanelExpanded = true;
            }
            else
            {
                IsNotePanelExpanded = false;
            }
        }

        /// <summary>
        /// Turns an hours/minutes/seconds input into an absolute check-in expiry. The span is added
        /// to the current time, moved forward a day if the result lands before now, and capped at
        /// MaxCheckInTimer. With an 8-hour maximum, an input of 10:00:00 gives now plus 8 hours,
        /// and 1:30:00 gives now plus 90 minutes.
        /// </summary>
        public DateTimeOffset ExpiryByLocalTime(int hours, int minutes, int seconds)
        {
            var utcNow = Time.Now;
            var expiry = utcNow.Add(new TimeSpan(hours, minutes, seconds));

            // If the expiry was before now then the user must have meant the
            // next day.
            if (expiry < utcNow)
            {
                // A negative component is what places expiry before now. For example, hours = -2
                // gives now minus 2 h, and this step turns it into now plus 22 h, which the cap
                // below may shorten.
                expiry = expiry.Add(TimeSpan.FromDays(1));
            }

            // The cap is applied after the one-day shift, so a shifted result still cannot go past
            // the maximum.
            if (expiry - utcNow > MaxCheckInTimer)
            {
                expiry = utcNow.Add(MaxCheckInTimer);
            }

            // Ensure the returned DateTimeOffset has UTC offset
            return expiry.UtcDateTime;
        }

        /// <summary>
        /// Each of these reads the ActionButton1 getter, which can build a new button when the
        /// configured mode's type has changed.
        /// </summary>
        public NImage ActionButton1Icon => ActionButton1.Image;

        public string ActionButton1Text => ActionButton1.Text;

        public NColor ActionButton1TextColor => ActionButton1.TextColor;

        /// <summary>
        /// The ImageButton1 members expose the same image, text and color as ActionButton1 under a
        /// second set of names.
        /// </summary>
        public NImage ImageButton1Icon => ActionButton1.Image;

        public string ImageButton1Text => ActionButton1.Text;

        public NColor ImageButton1TextColor => ActionButton1.TextColor;

        /// <summary>
        /// Stores only the alert state-change time, in a child scope named after this class, so the
        /// timeout properties resume from the same moment after a restore.
        /// </summary>
        public override void Save(
            [NotNull] IViewModelState state)
        {
            state = state.Child(nameof(MainViewModel));
            state.Set("_lastStateChange", _lastStateChange.Ticks);
        }

        public override void Restore(
            [NotNull] IViewModelState state)
        {
            state = state.Child(nameof(MainViewModel));
            // If no value is stored, the current ticks are kept. The three timeout properties are
            // re-announced afterwards because their values come from _lastStateChange.
            _lastStateChange = new TimePoint(state.GetInt64("_lastStateChange") ?? _lastStateChange.Ticks);

            UIHelper.OnPropertyChanged(nameof(AlertAcknowledgeTimedOut));
            UIHelper.OnPropertyChanged(nameof(AlertLocationTimedOut));
            UIHelper.OnPropertyChanged(nameof(AlertSendTimedOut));
        }

        /// <summary>
        /// Rebuilds the button only when the factory says the current mode would produce a
        /// different ButtonType than the one held. A mode change that yields the same type keeps
        /// the instance. Every built button is added to Disposable, so a replaced button lives
        /// until the view model itself is disposed.
        /// </summary>
        public ActionButton ActionButton1
        {
            get
            {
                var buildType = _actionButtonFactory.GetTypeThatWillBeBuilt(_settings.FeatureConfigService.ActionButton1Mode);
                if (_actionButton1?.ButtonType != buildType)
                {
                    _actionButton1 = _actionButtonFactory.Build(_settings.FeatureConfigService.ActionButton1Mode);
                    Disposable.Add(_actionButton1);
                }
                return _actionButton1;
            }
        }
        
        /// <summary>
        /// Countdown length for ordinary alert presses. It is applied in OnAlertButtonPressed, so a
        /// change takes effect on the next press.
        /// </summary>
        public TimeSpan DefaultAlertCountdownDuration { get; set; } = TimeSpan.FromSeconds(5);
        
        /// <summary>
        /// True once more than the settings' acknowledge timeout has passed since the last
        /// AlertState change. With a 30 s timeout, it flips on the first one-second refresh tick
        /// after 30 s in the Sent state.
        /// </summary>
        private bool AlertAcknowledgeTimedOut => TimePoint.Now - _lastStateChange > _settings.AlertService.AlertSettings.AcknowledgeTimeout;
        public AlertProgressIconState AlertAwaitingAcknowledgementIconState
        {
            get => _alertAwaitingAcknowledgementIconState;
            private set => UIHelper.Set(ref _alertAwaitingAcknowledgementIconState, value);
        }
        /// <summary>
        /// Views animate the button for the remaining whole seconds of the countdown, or for zero
        /// when no countdown runs.
        /// </summary>
        public TimeSpan AlertButtonAnimationTime => RemainingCountdownDuration;

        /// <summary>
        /// Shows the responder-specific call label when the responder phone number can be dialled,
        /// and the unavailable label otherwise.
        /// </summary>
        public string AlertCallButtonText
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;

                if (_settings.TelephonyService.CanCallNumber(settings.PhoneNumber))
                {
                    return GetCallResponderButtonText(settings.ResponderTerm);
                }
                else
                {
                    return _settings.I18nService.AlertCallUnavailableButton;
                }
            }
        }

        /// <summary>
        /// Null when the responder number cannot be dialled. CallNumber then does nothing.
        /// </summary>
        private string? AlertCallNumber
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;
                if (_settings.TelephonyService.CanCallNumber(settings.PhoneNumber))
                {
                    return settings.PhoneNumber;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Read by the IsAlertCountingDown setter to size background execution, and by
        /// RemainingCountdownDuration as the upper bound of the clamp.
        /// </summary>
        public TimeSpan AlertCountdownDuration
        {
            get => _alertCountdownDuration;
            private set => UIHelper.Set(ref _alertCountdownDuration, value);
        }

        /// <summary>
        /// Embeds the emergency number in the localized template when it can be dialled.
        /// </summary>
        public string AlertEmergencyCallButtonText
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;

                if (_settings.TelephonyService.CanCallNumber(settings.EmergencyNumber))
                {
                    return _settings.I18nService.AlertCallEmergencyButton.FormatInvariant(settings.EmergencyNumber);
                }
                else
                {
                    return _settings.I18nService.AlertCallUnavailableButton;
                }
            }
        }

        private string? AlertEmergencyCallNumber
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;
                if (_settings.TelephonyService.CanCallNumber(settings.EmergencyNumber))
                {
                    return settings.EmergencyNumber;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Uses the same priority as AlertFailedCallNumber: the responder number when the failure
        /// still allows calling it and it can be dialled, else the emergency number, else the
        /// unavailable label. This keeps the label in step with what OnAlertFailedCallButtonPressed
        /// dials.
        /// </summary>
        public string AlertFailedCallButtonText
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;

                if (IsAlertFailedCallSecurityAllowed && _settings.TelephonyService.CanCallNumber(settings.PhoneNumber))
                {
                    return GetCallResponderButtonText(settings.ResponderTerm);
                }
                else if (_settings.TelephonyService.CanCallNumber(settings.EmergencyNumber))
                {
                    return _settings.I18nService.AlertCallEmergencyButton.FormatInvariant(settings.EmergencyNumber);
                }
                else
                {
                    return _settings.I18nService.AlertCallUnavailableButton;
                }
            }
        }

        /// <summary>
        /// Null when neither number applies. The failure text then uses the variant without a call
        /// button.
        /// </summary>
        private string? AlertFailedCallNumber
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;
                if (IsAlertFailedCallSecurityAllowed && _settings.TelephonyService.CanCallNumber(settings.PhoneNumber))
                {
                    return settings.PhoneNumber;
                }
                else if (_settings.TelephonyService.CanCallNumber(settings.EmergencyNumber))
                {
                    return settings.EmergencyNumber;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Written only by CheckAlertServiceState when ActivateError is set.
        /// </summary>
        public string AlertFailedDescriptionLabelText
        {
            get => _alertFailureDescriptionLabelText;
            private set => UIHelper.Set(ref _alertFailureDescriptionLabelText, value);
        }

        public AlertProgressIconState AlertGettingLocationIconState
        {
            get => _alertGettingLocationIconState;
            private set => UIHelper.Set(ref _alertGettingLocationIconState, value);
        }

        /// <summary>
        /// Rounds each coordinate to four decimals; for example, a latitude of 51.507351 shows as
        /// 51.5074. Without a current fix, the label is empty.
        /// </summary>
        public string AlertLocationLabelText
        {
            get
            {
                var location = _settings.GeoLocationProviderService.Provider.Current;
                if (location != null)
                {
                    return $"{Math.Round(location.Latitude, 4):F4}, {Math.Round(location.Longitude, 4):F4}";
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Shown for alert states that come after Getting in the enum order, that is, once a
        /// location has been obtained.
        /// </summary>
        public bool AlertLocationLabelVisible =>
            _settings.AlertService.AlertState > SafeZoneAlertState.Getting;

        private bool AlertLocationTimedOut => TimePoint.Now - _lastStateChange > _settings.AlertService.AlertSettings.LocationTimeout;

        /// <summary>
        /// Each in-flight stage checks its own timeout first: Getting uses the location timeout,
        /// Sending the send timeout, and Sent the acknowledge timeout, all measured from the last
        /// state change. Test alerts get their own sending and sent texts. An unlisted state gives
        /// an empty string.
        /// </summary>
        public string AlertProgressLabelText
        {
            get
            {
                var state = _settings.AlertService.AlertState;
                var settings = _settings.AlertService.AlertSettings;

                switch (state)
                {
                    case SafeZoneAlertState.Getting:
                        return AlertLocationTimedOut ? _settings.I18nService.AlertProgressTimeout : _settings.I18nService.AlertProgressGettingLocation;
                    case SafeZoneAlertState.Sending:
                        return AlertSendTimedOut ? _settings.I18nService.AlertProgressTimeout : (settings.IsTest ? _settings.I18nService.AlertProgressSendingTest : _settings.I18nService.AlertProgressSending);
                    case SafeZoneAlertState.Sent:
                        return AlertAcknowledgeTimedOut ? _settings.I18nService.AlertProgressTimeout : (settings.IsTest ? _settings.I18nService.AlertProgressSentTest : _settings.I18nService.AlertProgressSent);
                    case SafeZoneAlertState.Acknowledged:
                        return _settings.I18nService.AlertProgressAcknowledged;
                    case SafeZoneAlertState.Resolved:
                        return _settings.I18nService.AlertProgressResolved;
                    case SafeZoneAlertState.Canceling:
                        return _settings.I18nService.AlertProgressCanceling;
                    case SafeZoneAlertState.Inactive:
                        return _settings.I18nService.AlertProgressInactive;
                    default:
                        return string.Empty;
                }
            }
        }

        public AlertProgressIconState AlertSendingLocationIconState
        {
            get => _alertSendingLocationIconState;
            private set => UIHelper.Set(ref _alertSendingLocationIconState, value);
        }

        /// <summary>
        /// True once the send timeout has passed since the last AlertState change. SetProgressIcons
        /// uses it for both the Getting and Sending stages.
        /// </summary>
        private bool AlertSendTimedOut => TimePoint.Now - _lastStateChange > _settings.AlertService.AlertSettings.SendTimeout;
        
        /// <summary>
        /// Only the CheckedOut and CheckingOut states get the disabled icon.
        /// </summary>
        public NImage CheckInButtonImage =>
            CheckInButtonState switch
            {
                CheckInButtonState.CheckedOut or CheckInButtonState.CheckingOut => _settings.ImageService.CheckInDisabledIcon,
                _ => _settings.ImageService.CheckInEnabledIcon
            };

        /// <summary>
        /// Checks the flags in the order CheckedIn, CheckingIn, CheckingOut, so a state carrying
        /// several flags maps to the first match. A state with none of these flags falls back to
        /// CheckedOut.
        /// </summary>
        public CheckInButtonState CheckInButtonState
        {
            get
            {
                if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckedIn))
                {
                    return CheckInButtonState.CheckedIn;
                }
                else if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckingIn))
                {
                    return CheckInButtonState.CheckingIn;
                }
                else if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckingOut))
                {
                    return CheckInButtonState.CheckingOut;
                }
                else
                {
                    return CheckInButtonState.CheckedOut;
                }
            }
        }

        /// <summary>
        /// While checking in or checked in, the label is Cancel Timer if a timer is running and
        /// Check Out otherwise. In every other state it is Check In.
        /// </summary>
        public string CheckInButtonText
        {
            get => 
                CheckInButtonState switch
                {
                    CheckInButtonState.CheckingIn or CheckInButtonState.CheckedIn =>
                        CheckInTimerButtonState != CheckInTimerButtonState.SetTime 
                            ? _settings.I18nService.CheckOutButton
                            : _settings.I18nService.CancelTimerButton,
                    _ => _settings.I18nService.CheckInButton
                };
        }

        /// <summary>
        /// Every state except CheckedOut gets the enabled text color.
        /// </summary>
        public NColor CheckInButtonTextColor =>
            CheckInButtonState switch
            {
                CheckInButtonState.CheckedIn or CheckInButtonState.CheckingIn or CheckInButtonState.CheckingOut =>
                    _settings.ColorService.CheckInButtonTextEnabled,
                _ => _settings.ColorService.CheckInButtonTextDisabled
            };

        public NImage CheckInTimerButtonImage => _settings.ImageService.CheckInTimerIcon;
        
        /// <summary>
        /// SetTime means a check-in timer is running: the state is not CheckedOut and the
        /// escalation time is still in the future. A CheckedOut flag, a missing timestamp or a
        /// timestamp already past all give CheckInTimer.
        /// </summary>
        public CheckInTimerButtonState CheckInTimerButtonState
        {
            get
            {
                if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckedOut))
                    return CheckInTimerButtonState.CheckInTimer;

                if (_settings.CheckInService.EscalateTimestamp != null &&
                    _settings.CheckInService.EscalateTimestamp > Time.UtcNow)
                    return CheckInTimerButtonState.SetTime;

                return CheckInTimerButtonState.CheckInTimer;
            }
        }

        public string CheckInTimerButtonText => 
            CheckInTimerButtonState == CheckInTimerButtonState.SetTime 
                ? _settings.I18nService.SetTimeButton
                : _settings.I18nService.CheckInTimerButton;

        public string CheckInTimerLabelDescriptionText => 
            IsDirectTimeInputSelected 
                ? _settings.I18nService.CheckInTimerDirectDescription
                : _settings.I18nService.CheckInTimerDescription;

        /// <summary>
        /// Splits the maximum into whole hours and leftover minutes, and uses the extended message
        /// only when minutes remain. For example, 2 h 30 m gives (2, 30) in the extended text,
        /// while 4 h gives the short text with 4. Seconds are dropped.
        /// </summary>
        public string CheckInTimerLabelDescriptionWarningText 
        {
            get
            {
                var totalHours = (int)MaxCheckInTimer.TotalHours;
                var totalMinutesRemainder = (int)(MaxCheckInTimer.TotalMinutes - totalHours * 60);
                var maxCheckInTimer = totalMinutesRemainder > 0
                    ? _settings.I18nService.CheckInTimerDescriptionWarningExtended.FormatInvariant(
                        totalHours,
                        totalMinutesRemainder)
                    : _settings.I18nService.CheckInTimerDescriptionWarning.FormatInvariant(
                        totalHours);
                return maxCheckInTimer;
            }
        }
        
        public string CheckInTimerDirectTimeInputLabel => _settings.I18nService.CheckInTimerDirectTimeInput;

        /// <summary>
        /// Set to the running timer's expiry when reopening the dialog, and reset to null after
        /// confirm or cancel. Confirm copies it into EscalateTimestamp.
        /// </summary>
        public DateTimeOffset? CheckInTimerConfigurationExpiry
        {
            get => _checkInTimerConfigurationExpiry;
            set => UIHelper.Set(ref _checkInTimerConfigurationExpiry, value);
        }

        public bool CheckInTimerConfigurationVisible
        {
            get => _checkInTimerConfigurationVisible;
            private set => UIHelper.Set(ref _checkInTimerConfigurationVisible, value);
        }

        /// <summary>
        /// Time until escalation, floored at zero, so a past timestamp reads as 00:00:00 instead of
        /// a negative span.
        /// </summary>
        private TimeSpan CheckInTimerCountDownRemaining
        {
            get
            {
                if (_settings.CheckInService.EscalateTimestamp == null)
                    return TimeSpan.Zero;

                var delta = (_settings.CheckInService.EscalateTimestamp.Value - Time.UtcNow);
                if (delta < TimeSpan.Zero)
                    return TimeSpan.Zero;

                return delta;
            }
        }

        /// <summary>
        /// Empty when there is no timestamp or the user is checked out. Otherwise, a remaining time
        /// of 1 h 2 m 3.7 s gives TotalHours 1, minutes (62.06 − 60) = 2 and seconds (3723.7 − 3600
        /// − 120) = 3, shown as "01:02:03". Hours above 99 print with more digits.
        /// </summary>
        public string CheckInTimerCountDownText
        {
            get
            {
                if (_settings.CheckInService.EscalateTimestamp == null)
                    return string.Empty;

                if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckedOut))
                    return string.Empty;

                var remainingTimeSpan = CheckInTimerCountDownRemaining;

                var totalHours = (int)remainingTimeSpan.TotalHours;
                var remainingMinutes = (int)(remainingTimeSpan.TotalMinutes - totalHours * 60);
                var remainingSeconds = (int)(remainingTimeSpan.TotalSeconds - totalHours * 3600 - remainingMinutes * 60);
                return Culture.Invariant($"{totalHours:D2}:{remainingMinutes:D2}:{remainingSeconds:D2}");
            }
        }

        public NImage CheckInTimerNoteCollapseImage => _settings.ImageService.ChevronRight;

        /// <summary>
        /// The getter turns a null note into an empty string, so the chained null assignments
        /// during check-out still show an empty field.
        /// </summary>
        public string CheckInTimerUserNoteText
        {
            get => _checkInTimerUserNoteText ?? string.Empty;
            set => UIHelper.Set(ref _checkInTimerUserNoteText, value);
        }

        /// <summary>
        /// Upper bound used by ExpiryByLocalTime and the warning text; it is read live from the
        /// check-in service.
        /// </summary>
        public TimeSpan MaxCheckInTimer => _settings.CheckInService.MaxCheckinTimer;

        /// <summary>
        /// Builds the settings for the Emergency button's type and disables the desktop button when
        /// that type's mode is "call" or "emergency".
        /// </summary>
        public bool DesktopAlertButtonEnabled
        {
            get
            {
                var type = GetAlertType(AlertButton.Emergency);
                var alertSettings = _settings.AlertSettingsService.Create(type);
                var mode = alertSettings.Mode;
                return mode switch
                {
                    "call" => false,
                    "emergency" => false,
                    _ => true
                };
            }
        }
        /// <summary>
        /// Formats the remaining countdown seconds into the localized countdown template, using the
        /// current culture.
        /// </summary>
        public string DesktopAlertCountdownText => string.Format(
            System.Globalization.CultureInfo.CurrentCulture,
            _settings.I18nService.AlertProgressCountdownText,
            RemainingCountdownDuration.ToStringCurrent("%s")
        );

        /// <summary>
        /// Shows the unavailable label when the desktop button is disabled. It shows the cancel
        /// label during a countdown, while the emergency button animates, or while an alert is
        /// active. Otherwise it shows the default emergency label.
        /// </summary>
        public string DesktopEmergencyButtonText
        {
            get
            {
                if (!DesktopAlertButtonEnabled)
                {
                    return _settings.I18nService.AlertUnavailableButton;
                }
                else if (IsAlertCountingDown || EmergencyButtonState == AlertButtonState.Animating || _settings.AlertService.AlertState != SafeZoneAlertState.Inactive)
                {
                    return _settings.I18nService.AlertCancelButton;
                }
                else
                {
                    return _settings.I18nService.AlertDefaultEmergencyButton;
                }
            }
        }

        /// <summary>
        /// The activating icon is shown only while this button's countdown animates.
        /// </summary>
        public NImage EmergencyButtonImage
        {
            get
            {
                var localState = EmergencyButtonState;
                if (localState == AlertButtonState.Animating)
                    return _settings.ImageService.EmergencyActivatingIcon;
                else
                    return _settings.ImageService.EmergencyIcon;
            }
        }
        public AlertButtonState EmergencyButtonState
        {
            get => _emergencyButtonState;
            private set => UIHelper.Set(ref _emergencyButtonState, value);
        }
        /// <summary>
        /// Shows the cancel label while animating or while any alert is active; otherwise it shows
        /// the configured text, falling back to the localized default when the config gives null.
        /// </summary>
        public string EmergencyButtonText
        {
            get
            {
                if (EmergencyButtonState == AlertButtonState.Animating || _settings.AlertService.AlertState != SafeZoneAlertState.Inactive)
                {
                    return _settings.I18nService.AlertCancelButton;
                }
                else
                {
                    return _settings.FeatureConfigService.EmergencyButtonText ?? _settings.I18nService.AlertDefaultEmergencyButton;
                }
            }
        }

        public NImage FirstAidButtonImage
        {
            get 
            {
                var localState = FirstAidButtonState;
                if (localState == AlertButtonState.Animating)
                    return _settings.ImageService.FirstAidActivatingIcon;
                else
                    return _settings.ImageService.FirstAidIcon;
            }
        }
        public AlertButtonState FirstAidButtonState
        {
            get => _firstAidButtonState;
            private set => UIHelper.Set(ref _firstAidButtonState, value);
        }
        /// <summary>
        /// Same rule as EmergencyButtonText, with the first-aid config text and default.
        /// </summary>
        public string FirstAidButtonText
        {
            get
            {
                if (FirstAidButtonState == AlertButtonState.Animating || _settings.AlertService.AlertState != SafeZoneAlertState.Inactive)
                {
                    return _settings.I18nService.AlertCancelButton;
                }
                else
                {
                    return _settings.FeatureConfigService.FirstAidButtonText ?? _settings.I18nService.AlertDefaultFirstAidButton;
                }
            }
        }

        public NImage HelpButtonImage
        {
            get 
            {
                var localState = HelpButtonState;
                if (localState == AlertButtonState.Animating)
                    return _settings.ImageService.HelpActivatingIcon;
                else
                    return _settings.ImageService.HelpIcon;
            }
        }
        public AlertButtonState HelpButtonState
        {
            get => _helpButtonState;
            private set => UIHelper.Set(ref _helpButtonState, value);
        }
        /// <summary>
        /// Same rule as EmergencyButtonText, with the help config text and default.
        /// </summary>
        public string HelpButtonText
        {
            get
            {
                if (HelpButtonState == AlertButtonState.Animating || _settings.AlertService.AlertState != SafeZoneAlertState.Inactive)
                {
                    return _settings.I18nService.AlertCancelButton;
                }
                else
                {
                    return _settings.FeatureConfigService.HelpButtonText ?? _settings.I18nService.AlertDefaultHelpButton;
                }
            }
        }

        /// <summary>
        /// Uses the same test as CheckInTimerButtonState: the countdown panel appears only while a
        /// future escalation time exists and the user is not checked out.
        /// </summary>
        public InformationPanelView InformationPanelView
        {
            get
            {
                if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckedOut))
                    return InformationPanelView.SafeZoneInformation;

                if (_settings.CheckInService.EscalateTimestamp != null &&
                    _settings.CheckInService.EscalateTimestamp > Time.UtcNow)
                    return InformationPanelView.CheckInTimerCountDown;

                return InformationPanelView.SafeZoneInformation;
            }
        }
        public bool IsAlertCallButtonEnabled
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;
                if (_settings.TelephonyService.CanCallNumber(settings.PhoneNumber))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Disabled while a cancel is already in progress, so the cancel request is not sent twice.
        /// </summary>
        public bool IsAlertCancelButtonEnabled => _settings.AlertService.AlertState != SafeZoneAlertState.Canceling;
        public bool IsAlertChatButtonEnabled => IsAlertChatButtonVisible;
        public bool IsAlertChatButtonVisible => !_settings.MessageService.IsDisabled;

        /// <summary>
        /// The setter disposes any earlier background-execution handle. When starting, it stamps
        /// the start time and requests background execution for one second longer than
        /// AlertCountdownDuration, so AlertCountdownDuration must be set before this becomes true.
        /// The field is written last, so the change is announced only after the start time exists.
        /// </summary>
        public bool IsAlertCountingDown
        {
            get => _isAlertCountingDown;
            private set
            {
                _alertCountDownBackgroundExecution?.Dispose();

                if (value)
                {
                    _alertCountdownStarted = TimePoint.Now;
                    _alertCountDownBackgroundExecution = _settings.BackgroundService.EnableBackgroundExecution(AlertCountdownDuration + TimeSpan.FromSeconds(1));
                }

                UIHelper.Set(ref _isAlertCountingDown, value);
            }
        }

        public bool IsAlertEmergencyCallButtonEnabled
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;

                if (_settings.TelephonyService.CanCallNumber(settings.EmergencyNumber))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// The responder number is tried first, and only while the failure allows it. The emergency
        /// number is the fallback.
        /// </summary>
        public bool IsAlertFailedCallButtonEnabled
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;

                if (IsAlertFailedCallSecurityAllowed && _settings.TelephonyService.CanCallNumber(settings.PhoneNumber))
                {
                    return true;
                }
                else if (_settings.TelephonyService.CanCallNumber(settings.EmergencyNumber))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Both flags are reset at the start of each CheckAlertServiceState run and then narrowed
        /// by the error kind.
        /// </summary>
        private bool IsAlertFailedCallSecurityAllowed
        {
            get => _isAlertFailedCallSecurityAllowed;
            set => UIHelper.Set(ref _isAlertFailedCallSecurityAllowed, value);
        }
        private bool IsAlertFailedOutOfBounds
        {
            get => _isAlertFailedOutOfBounds;
            set => UIHelper.Set(ref _isAlertFailedOutOfBounds, value);
        }

        /// <summary>
        /// A running timer always leaves the button enabled. Otherwise the button is disabled only
        /// when the user is checking in or checked in, is inside an auto region, and check-in there
        /// is auto-forced.
        /// </summary>
        public bool IsCheckInButtonEnabled
        {
            get
            {
                if (CheckInTimerButtonState == CheckInTimerButtonState.SetTime)
                    return true;

                var state = _settings.CheckInService.State;
                var isInsideMonitoredRegion = _settings.CheckInService.IsInsideAutoRegion;

                var isClosingFlag =
                    state.HasFlag(SafeZoneCheckInState.CheckingIn)
                    || state.HasFlag(SafeZoneCheckInState.CheckedIn);
                var isClosedState =
                    isInsideMonitoredRegion
                    && _settings.CheckInService.IsAutoForced;

                if (isClosingFlag && isClosedState)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Desktop version of OnCheckInButtonPressed. Checking in keeps any EscalateTimestamp and
        /// UserNote already on the service, and checking out always passes false to CheckOut.
        /// </summary>
        public async void OnDesktopCheckInButtonPressed()
        {
            _settings.TelemetryService.OnMainCheckInPressed();

            if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckedOut) ||
                _settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckingOut))
            {
                var requestResult = await _settings.AppDevicePermissionsService.RequestCheckInPermissionsAsync();

                // The await can finish after the screen has gone away; IsAlive keeps the method
                // from touching a disposed view model.
                if (!IsAlive) return;

                if (requestResult != DevicePermissionRequestResult.Granted)
                {
                    _settings.TelemetryService.OnMainCheckInPermissionsDenied();
                }
                else
                {
                    _settings.TelemetryService.OnMainCheckInStarted();
                    _settings.CheckInService.CheckIn();
                }
            }
            else if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckedIn) ||
                     _settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckingIn))
            {
                _settings.TelemetryService.OnMainCheckInStopped();
                if (!IsSaveCheckInTimerUserNoteChecked)
                {
                    // Unless saving is ticked, the chained assignment clears the persisted note
                    // and the panel text together.
                    CheckInTimerUserNoteText = _settings.ConfigService.CheckInTimerUserNote = null;
                }
                _settings.CheckInService.CheckOut(false);
            }
        }

        public bool IsNotePanelExpanded
        {
            get => _isNotePanelExpanded;
            private set => UIHelper.Set(ref _isNotePanelExpanded, value);
        }

        /// <summary>
        /// The setter picks AllEnabled or AllDisabled for the device mode and announces the change
        /// itself, because it does not go through UIHelper.Set. The timer dialog's cancel and
        /// confirm later roll back or commit this selection.
        /// </summary>
        public bool IncapacityDetectionEnabled 
        {
            get => _settings.IncapacityDetectionService.SelectedMode.IsDisabled == false;
            set
            {
                _settings.IncapacityDetectionService.SelectedMode = 
                    value ? 
                        SafeZoneIncapacityDetectionMultiDeviceMode.AllEnabled :
                        SafeZoneIncapacityDetectionMultiDeviceMode.AllDisabled;
                
                OnPropertyChanged(nameof(IncapacityDetectionEnabled));
            }
        }

        /// <summary>
        /// Menu panning is blocked during a countdown so the alert screen stays in place.
        /// </summary>
        public bool IsMenuPanningAllowed =>
            !IsAlertCountingDown;

        /// <summary>
        /// Only "call" mode needs a dialable responder number; every other mode can send the alert.
        /// </summary>
        public bool IsRecommendEmergencyAlertSecurityButtonEnabled
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;
                if (settings.Mode != "call")
                    return true;

                if (_settings.TelephonyService.CanCallNumber(settings.PhoneNumber))
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsRecommendEmergencyCallEmergencyButtonEnabled
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;

                if (_settings.TelephonyService.CanCallNumber(settings.EmergencyNumber))
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsSaveCheckInTimerUserNoteChecked
        {
            get => _isSaveCheckInTimerUserNoteChecked;
            set => UIHelper.Set(ref _isSaveCheckInTimerUserNoteChecked, value);
        }

        /// <summary>
        /// Passes straight through to ConfigService, so the choice persists. Its change is
        /// announced through the ConfigService link in the constructor.
        /// </summary>
        public bool IsDirectTimeInputSelected
        {
            get => _settings.ConfigService.IsCheckInDirectTimeModeEnabled;
            set => _settings.ConfigService.IsCheckInDirectTimeModeEnabled = value;
        }

        public MainAlertView MainAlertView
        {
            get => _mainAlertView;
            private set => UIHelper.Set(ref _mainAlertView, value);
        }

        /// <summary>
        /// In "call" mode the button calls the responder when possible, or shows the unavailable
        /// label. In other modes it offers to send an alert.
        /// </summary>
        public string RecommendEmergencyAlertSecurityButtonText
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;
                
                if (settings.Mode == "call")
                {
                    if (_settings.TelephonyService.CanCallNumber(settings.PhoneNumber))
                    {
                        return GetCallResponderButtonText(settings.ResponderTerm);
                    }
                    else
                    {
                        return _settings.I18nService.AlertCallUnavailableButton;
                    }
                }
                else
                {
                    return _settings.I18nService.RecommendEmergencySendAlertButton;
                }
            }
        }

        public string RecommendEmergencyCallEmergencyButtonText
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;
                
                if (_settings.TelephonyService.CanCallNumber(settings.EmergencyNumber))
                {
                    return _settings.I18nService.AlertCallEmergencyButton.FormatInvariant(settings.EmergencyNumber);
                }
                else
                {
                    return _settings.I18nService.AlertCallUnavailableButton;
                }
            }
        }

        /// <summary>
        /// Picks the ambulance or police template by alert type, filled with the emergency number
        /// and the secondary option. For example, Type "firstaid" with Mode "call" and
        /// ResponderTerm "police" gives the ambulance text naming the emergency number and the
        /// call-police label.
        /// </summary>
        public string RecommendEmergencyLabelText
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;
                var subOption = _settings.I18nService.RecommendEmergencySendAlertButton;

                if (settings.Mode == "call")
                {
                    subOption = GetCallResponderButtonText(settings.ResponderTerm);
                }
                
                if (settings.Type == "firstaid")
                {
                    return _settings.I18nService.RecommendEmergencyAmbulance.FormatInvariant(settings.EmergencyNumber, subOption);
                }
                else
                {
                    return _settings.I18nService.RecommendEmergencyPolice.FormatInvariant(settings.EmergencyNumber, subOption);
                }
            }
        }

        /// <summary>
        /// During a countdown, shows just the seconds left. Otherwise, with a geocoded address,
        /// "locality" falls back to the administrative area and then the region name,
        /// "administrative_area" falls back to the region name, and other options use the region
        /// name.
        /// </summary>
        public string RegionNameLabelText
        {
            get
            {
                if (IsAlertCountingDown)
                {
                    return RemainingCountdownDuration.ToStringCurrent("%s");
                }
                else if (_settings.ReverseGeocodingService.LastAddress is GeoAddress address)
                {
                    var regionNameDisplayOption = _settings.SafeZoneService.RegionNameDisplayOption;
                    if (regionNameDisplayOption == "locality")
                    {
                        return address.Locality ?? address.AdministativeArea ?? _settings.SafeZoneService.RegionName;
                    }
                    else if (regionNameDisplayOption == "administrative_area")
                    {
                        return address.AdministativeArea ?? _settings.SafeZoneService.RegionName;
                    }
                    else
                    {
                        return _settings.SafeZoneService.RegionName;
                    }
                }
                else
                {
                    return _settings.SafeZoneService.RegionName;
                }
            }
        }
        
        /// <summary>
        /// Whole seconds left, rounded up after clamping into [0, duration]. For example, a 5 s
        /// countdown at 1.2 s elapsed gives ceil(3.8) = 4 s, and at 6 s elapsed it gives 0.
        /// </summary>
        private TimeSpan RemainingCountdownDuration
        {
            get
            {
                if (!IsAlertCountingDown)
                {
                    return TimeSpan.Zero;
                    
                }
                var elapsed = TimePoint.Now - _alertCountdownStarted;
                
                return TimeSpan.FromSeconds(Math.Ceiling(
                    Compare.Bound(AlertCountdownDuration - elapsed, TimeSpan.Zero, AlertCountdownDuration)
                        .TotalSeconds));
            }
        }

        /// <summary>
        /// Returns false when the server has sent no modes. Otherwise the server must be enabled
        /// with some mode and some method, and its methods must include this platform's method, or
        /// be cloud-based while a device with incapacity detection is connected.
        /// </summary>
        public bool ShouldShowIncapacityDetectionOptions()
        {
            var serverModes = _settings.IncapacityDetectionFeaturesService.IncapacityDetectionServerModes;

            if (serverModes == null)
                return false;

            bool HasMultipleIncapacityDetectionDevicesSelected =
                _settings.IncapacityDetectionService.ConnectedDeviceWithIncapacityDetection != null;

            // A platform flag of None is treated as an invalid setup and throws instead of
            // returning false. The check runs only after server modes exist.
            if (_settings.IncapacityDetectionPlatformInformationService.PlatformFlag ==
                SafeZoneIncapacityDetectionMethod.None)
                throw new ArgumentException($"PlatformFlag was 'None'");

            var serverEnabledModes = serverModes.EnabledModes;
            var supportedMethodsOnServer = serverModes.EnabledMethods;

            return
                serverModes.IsEnabled &&
                       serverEnabledModes != SafeZoneIncapacityDetectionMode.None &&
                       supportedMethodsOnServer != SafeZoneIncapacityDetectionMethod.None &&
                       (supportedMethodsOnServer.HasFlag(_settings.IncapacityDetectionPlatformInformationService
                           .PlatformFlag)
                        || (supportedMethodsOnServer.HasFlag(SafeZoneIncapacityDetectionMethod.CloudBased) &&
                            HasMultipleIncapacityDetectionDevicesSelected));
        }

        /// <summary>
        /// Outside-zone information is offered when an outside-zone URL is configured and
        /// ActionButton1 is not already an Info button.
        /// </summary>
        private bool ShouldShowInformationOutsideZone()
        {
            return ActionButton1.ButtonType != SolteLio.Applications.SafeZoneApp.Screens.Main.ActionButton.Type.Info && _settings.FeatureConfigService.OutsideZoneInformationUrl != null;
        }
        /// <summary>
        /// The countdown text wins, then outside-zone information when no zone is entered. After
        /// that, the rotation position decides: "test" shows the test-area text inside a test
        /// region, and "info" shows the information text unless a screen reader is active. Anything
        /// else shows the zone name.
        /// </summary>
        public string SafeZoneNameLabelText
        {
            get
            {
                if (IsAlertCountingDown)
                {
                    return AlertCountDownText;
                }
                else if (_settings.SafeZoneService.TransitionMonitor.Inside.IsEmpty() && ShouldShowInformationOutsideZone())
                {
                    return _settings.I18nService.InformationSafeZoneNameLabelText;
                }
                else if (_safeZoneNameLabelTextEnumerator.Current == "test" &&
                         _settings.SafeZoneService.IsInsideTestRegion)
                {
                    return _settings.I18nService.TestAreaSafeZoneNameLabelText;
                }
                else if (_safeZoneNameLabelTextEnumerator.Current == "info" &&
                         _settings.FeatureConfigService.InformationUrl != null &&
                         ActionButton1.ButtonType !=
                         SolteLio.Applications.SafeZoneApp.Screens.Main.ActionButton.Type.Info &&
                         !_settings.AccessibilityService.IsScreenReaderActive)
                {
                    return _settings.I18nService.InformationSafeZoneNameLabelText;
                }
                else
                {
                    return _settings.SafeZoneService.SafeZoneName;
                }
            }
        }
        
        public string IncapacityDetectionOptionLabel =>
            _settings.I18nService.CheckInTimerIncapacityDetectionOptionLabel;

        public string CheckInTimerInputCountdownLabel =>
            _settings.I18nService.CheckInTimerInputCountdownLabel;

        public string CheckInTimerInputTimeOfDayLabel =>
            _settings.I18nService.CheckInTimerInputTimeOfDayLabel;

        /// <summary>
        /// Without the rotation: when a screen reader is active and information is available, the
        /// zone name and the information text are read together, since the visual label only shows
        /// them one after the other.
        /// </summary>
        public string SafeZoneNameLabelAccessibleText
        {
            get
            {
                if (IsAlertCountingDown)
                {
                    return AlertCountDownText;
                }
                else if (_settings.SafeZoneService.TransitionMonitor.Inside.IsEmpty() && ShouldShowInformationOutsideZone())
                {
                    return _settings.I18nService.InformationSafeZoneNameLabelText;
                }
                else if (_settings.FeatureConfigService.InformationUrl != null &&
                         ActionButton1.ButtonType != SolteLio.Applications.SafeZoneApp.Screens.Main.ActionButton.Type.Info &&
                         _settings.AccessibilityService.IsScreenReaderActive)
                {
                    return _settings.SafeZoneService.SafeZoneName + " " +
                           _settings.I18nService.InformationSafeZoneNameLabelText;
                }
                
            
                return _settings.SafeZoneService.SafeZoneName;
            }
        }

        /// <summary>
        /// Priority order: the countdown color, then the test-region color, then the outside-zone
        /// color when no zone is entered and no outside information is offered, then the normal
        /// color.
        /// </summary>
        public NColor SafeZoneNameViewBackgroundColor
        {
            get
            {
                if (IsAlertCountingDown)
                {
                    return _settings.ColorService.SafeZoneNameViewAlertActivatingBackgroundColor;
                }
                else if (_settings.SafeZoneService.IsInsideTestRegion)
                {
                    return _settings.ColorService.SafeZoneNameViewTestBackgroundColor;
                }
                else if (!_settings.SafeZoneService.TransitionMonitor.Inside.Any() && !ShouldShowInformationOutsideZone())
                {
                    return _settings.ColorService.SafeZoneNameViewOutsideZoneBackgroundColor;
                }
                else
                {
                    return _settings.ColorService.SafeZoneNameViewNormalBackgroundColor;
                }
            }
        }

        public NImage WhitelabelBannerImage => _settings.FeatureConfigService.BannerImage;
        /// <summary>
        /// True only when the config flag equals false.
        /// </summary>
        public bool IsWellbeingFeatureEnabled => _settings.FeatureConfigService.IsWellbeingAssistanceDisabled == false;
        
        /// <summary>
        /// "emergency" and "call" modes announce a call; every other mode announces an alert. Each
        /// mode has a test variant.
        /// </summary>
        private string AlertCountDownText
        {
            get
            {
                var settings = _settings.AlertService.AlertSettings;
                string mode = settings.Mode;
                if (mode == "emergency" || mode == "call")
                {
                    return settings.IsTest ? _settings.I18nService.TestCallActivatingSafeZoneNameLabelText : _settings.I18nService.CallActivatingSafeZoneNameLabelText;
                }
                else
                {
                    return settings.IsTest ? _settings.I18nService.TestAlertActivatingSafeZoneNameLabelText : _settings.I18nService.AlertActivatingSafeZoneNameLabelText;
                }
            }
        }

        /// <summary>
        /// Ends a countdown by raising the alert. It runs when the activation timer fires, on panic
        /// activation and from the recommend-emergency screen. It reads AlertSettings once at the
        /// start, so callers must set the settings before calling it.
        /// </summary>
        private async void ActivateAlert()
        {
            var alertSettings = _settings.AlertService.AlertSettings;

            if (alertSettings.Mode == "alert")
            {
                var requestResult = await _settings.AppDevicePermissionsService.RequestRaiseAlertPermissionsAsync();
                if (!IsAlive)
                    return;

                // A denied permission is only recorded in telemetry; activation below still goes
                // ahead.
                if (requestResult != DevicePermissionRequestResult.Granted)
                {
                    _settings.TelemetryService.OnMainAlertPermissionsDenied();
                }
            }

            FirstAidButtonState = AlertButtonState.Enabled;
            HelpButtonState = AlertButtonState.Enabled;
            EmergencyButtonState = AlertButtonState.Enabled;
            _pendingActivateAlertButton = null;
            _panicAlertButtonPressCount = 0;


            _settings.TelemetryService.OnMainAlertActivated();

            // "emergency" mode goes through ActivateEmergencyCall instead of the alert service.
            // ActivateEmergencyCall may switch the settings and call back into this method.
            if (alertSettings.Mode == "emergency")
            {
                ActivateEmergencyCall();
            }
            else
            {
                _settings.AlertService.Activate();
            }

            // Only "alert" mode opens the Alert panel here; other modes leave the panel to
            // CheckAlertServiceState or to ActivateEmergencyCall.
            if (alertSettings.Mode == "alert")
            {
                MainAlertView = MainAlertView.Alert;
            }

            // Stopping the countdown, cancelling the shared token and releasing prompt suppression
            // end the pending state, so the label timers stop and no second activation fires.
            IsAlertCountingDown = false;

            _pendingActivateCts.Cancel();

            _suppressNonCriticalPromptsSubscription?.Dispose();
            _suppressNonCriticalPromptsSubscription = null;

        }

        /// <summary>
        /// Dials only numbers the telephony service accepts, and only after phone-call permission
        /// is granted and the view model is still alive. A null number does nothing.
        /// </summary>
        private async void CallNumber(string? number)
        {
            if (_settings.TelephonyService.CanCallNumber(number))
            {
                var requestResult = await _settings.DevicePermissionsService.RequestPhoneCallPermissionAsync();

                if (requestResult != DevicePermissionRequestResult.Granted)
                    return;
                
                if (!IsAlive) return;

                _settings.TelephonyService.CallNumber(number);
            }
        }

        /// <summary>
        /// When the settings allow a global emergency alert, it swaps in ambulance settings for
        /// first-aid or police settings otherwise, and raises that alert. Otherwise it returns to
        /// the buttons panel and clears the pending state. In both cases it then dials the
        /// emergency number taken from the settings read at the start.
        /// </summary>
        private async void ActivateEmergencyCall()
        {
            var settings = _settings.AlertService.AlertSettings;

            if (settings.CanRaiseGlobalEmergencyAlert)
            {
                // The new settings replace AlertService.AlertSettings before ActivateAlert runs,
                // so ActivateAlert reads the ambulance or police mode.
                _settings.AlertService.AlertSettings = settings.Type == "firstaid" 
                    ? _settings.AlertSettingsService.Create("ambulance")
                    : _settings.AlertSettingsService.Create("police");
                ActivateAlert();
            }
            else
            {
                MainAlertView = MainAlertView.Buttons;

                _settings.AlertService.ClearActivateError();

                IsAlertCountingDown = false;

                _pendingActivateCts.Cancel();

                _suppressNonCriticalPromptsSubscription?.Dispose();
                _suppressNonCriticalPromptsSubscription = null;
            }

            if (_settings.TelephonyService.CanCallNumber(settings.EmergencyNumber))
            {
                var requestResult = await _settings.DevicePermissionsService.RequestPhoneCallPermissionAsync();

                if (requestResult != DevicePermissionRequestResult.Granted)
                    return;
                
                if (!IsAlive)
                    return;

                _settings.TelephonyService.CallNumber(settings.EmergencyNumber);
                
                // After dialling, waits for the telephony state to reach Offhook and then cancels
                // the alert through AlertService.Cancel.
                _settings.TelephonyService.ToObservable(x => x.State, true)
                    .When(CallState.Offhook)
                    .NextAsync()
                    .OnCompleted(_ =>
                    {
                        _settings.AlertService.Cancel();
                    });
            }
        }

        /// <summary>
        /// Maps the service outcome to a panel. Any ActivateError shows AlertFailed with a
        /// description that depends on the error kind and on whether a call number exists. Without
        /// an error, an Inactive service returns from AlertFailed or Alert to Buttons, and any
        /// other state moves Buttons, RecommendEmergency or AlertFailed to Alert.
        /// </summary>
        private void CheckAlertServiceState()
        {
            var activateError = _settings.AlertService.ActivateError;

            IsAlertFailedOutOfBounds = false;
            // Reset first so a previous error's restrictions do not carry over to this one.
            IsAlertFailedCallSecurityAllowed = true;

            if (activateError != null)
            {
                if (activateError is XStanzaErrorException stanzaError && stanzaError.StanzaError.ConditionEquals(XSafeZoneErrors.OutOfBounds))
                {
                    // Out-of-bounds blocks calling the responder, so the flags are set before
                    // AlertFailedCallNumber is read. The description then depends only on whether
                    // the emergency number can be dialled.
                    IsAlertFailedOutOfBounds = true;
                    IsAlertFailedCallSecurityAllowed = false;
                    AlertFailedDescriptionLabelText = AlertFailedCallNumber switch
                    {
                        not null => _settings.I18nService.AlertErrorOutOfBoundsWithCallButton,
                        _ => _settings.I18nService.AlertErrorOutOfBounds
                    };
                }
                else if (activateError is XStanzaErrorException stanza && stanza.StanzaError.ConditionEquals(XStanzaErrors.RegistrationRequired))
                {
                    AlertFailedDescriptionLabelText = AlertFailedCallNumber switch
                    {
                        not null => _settings.I18nService.AlertErrorRegistrationRequiredWithCallButton,
                        _ => _settings.I18nService.AlertErrorRegistrationRequired
                    };
                }
                else if (activateError is XStanzaErrorException stanzaerror && stanzaerror.StanzaError.ConditionEquals(XStanzaErrors.FeatureNotImplemented))
                {
                    // Here the description is chosen while calling the responder is still allowed,
                    // and the flag is cleared afterwards. The description may therefore count the
                    // responder number, while the call button uses only the emergency number.
                    AlertFailedDescriptionLabelText = AlertFailedCallNumber switch
                    {
                        not null => _settings.I18nService.AlertErrorFeatureNotImplementedWithCallButton,
                        _ => _settings.I18nService.AlertErrorFeatureNotImplemented
                    };
                    IsAlertFailedCallSecurityAllowed = false;
                }
                else
                {
                    AlertFailedDescriptionLabelText = AlertFailedCallNumber switch
                    {
                        not null => _settings.I18nService.AlertErrorGenericWithCallButton,
                        _ => _settings.I18nService.AlertErrorGeneric
                    };
                }

                // Every error kind ends on the AlertFailed panel.
                MainAlertView = MainAlertView.AlertFailed;
            }
            else
            {
                var alertServiceState = _settings.AlertService.State;

                if (alertServiceState == AlertServiceState.Inactive)
                {
                    // Only the failure and progress panels go back to Buttons when the service
                    // turns inactive; the RecommendEmergency panel is left as it is.
                    if (MainAlertView is MainAlertView.AlertFailed or MainAlertView.Alert)
                    {
                        MainAlertView = MainAlertView.Buttons;
                    }
                }
                else if (MainAlertView == MainAlertView.Buttons || MainAlertView == MainAlertView.RecommendEmergency || MainAlertView == MainAlertView.AlertFailed)
                {
                    MainAlertView = MainAlertView.Alert;
                }
            }
        }

        /// <summary>
        /// Counts presses that come close together. A first press after a long pause yields 1;
        /// presses 100 ms apart then give 2, 3, 4 and 5, and the fifth returns true and resets the
        /// count to 0.
        /// </summary>
        private bool CheckForPanicAlertActivation()
        {
            var now = TimePoint.Now;

            if (now - _lastAlertButtonPress <= PanicAlertButtonPressExpiry)
            {
                _panicAlertButtonPressCount++;
            }
            else
            {
                // A slow gap lowers the count by the number of whole 500 ms steps in it, at least
                // one. For example, a count of 4 after a 1200 ms gap drops by 2 to 2; after a 600
                // ms gap it drops by 1. The floor below keeps the result at 1 or more.
                _panicAlertButtonPressCount -= Compare.Max(
                    1, 
                    (int) ((now - _lastAlertButtonPress).TotalMilliseconds / 
                            PanicAlertButtonPressExpiry.TotalMilliseconds));
            }

            _panicAlertButtonPressCount = Math.Max(_panicAlertButtonPressCount, 1);

            if (_panicAlertButtonPressCount >= PanicAlertButtonPressCount)
            {
                _panicAlertButtonPressCount = 0;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Mode string of the settings that the given button would create, for views that style
        /// buttons by mode.
        /// </summary>
        public string GetAlertButtonMode(AlertButton button)
        {
            return _settings.AlertSettingsService.Create(GetAlertType(button)).Mode;
        }

        /// <summary>
        /// Unknown responder terms fall back to the generic security call label.
        /// </summary>
        private string GetCallResponderButtonText(string responderTerm)
        {
            return responderTerm switch
            {
                "ambulance" => _settings.I18nService.AlertCallAmbulanceButton,
                "operator" => _settings.I18nService.AlertCallOperatorButton,
                "paramedics" => _settings.I18nService.AlertCallParamedicsButton,
                "police" => _settings.I18nService.AlertCallPoliceButton,
                "quasarel-firstaid" => _settings.I18nService.AlertCallQuasarelFirstAidButton,
                "quasarel-security" => _settings.I18nService.AlertCallQuasarelSecurityButton,
                _ => _settings.I18nService.AlertCallSecurityButton
            };
        }

        /// <summary>
        /// FirstAid and Help map to their own types; Emergency and every other value map to
        /// "duress".
        /// </summary>
        private static string GetAlertType(AlertButton alertButton) =>
            alertButton switch
            {
                AlertButton.FirstAid => "firstaid",
                AlertButton.Help => "help",
                _ => "duress"
            };

        /// <summary>
        /// A panic burst raises a duress alert at once. Otherwise each press first clears any
        /// running countdown and its timers. A repeat press of the pending button just cancels. A
        /// new press loads its type's settings and starts either a recommend-emergency countdown or
        /// an ordinary animated countdown, then schedules ActivateAlert when the countdown ends.
        /// </summary>
        public void OnAlertButtonPressed(AlertButton button)
        {
            _settings.TelemetryService.OnMainAlertButtonPressed(GetAlertType(button));
            CheckInTimerConfigurationVisible = false;

            if (CheckForPanicAlertActivation())
            {
                _settings.TelemetryService.OnMainAlertPanicActivation();
                _settings.AlertService.AlertSettings = _settings.AlertSettingsService.Create("duress");
                ActivateAlert();
                return;
            }

            // Recorded only for presses that did not trigger a panic alert, so the next press
            // measures its gap from here.
            _lastAlertButtonPress = TimePoint.Now;

            // Cancels any timers from a previous countdown before deciding whether to start a new
            // one.
            _pendingActivateCts.Cancel();

            _suppressNonCriticalPromptsSubscription?.Dispose();
            _suppressNonCriticalPromptsSubscription = null;

            FirstAidButtonState = AlertButtonState.Enabled;
            HelpButtonState = AlertButtonState.Enabled;
            EmergencyButtonState = AlertButtonState.Enabled;

            // A second press of the pending button cancels its countdown. All buttons are already
            // back to Enabled at this point.
            if (button == _pendingActivateAlertButton)
            {
                _settings.TelemetryService.OnMainAlertCountdownCanceled();
                _pendingActivateAlertButton = null;
                IsAlertCountingDown = false;
                return;
            }

            var type = GetAlertType(button);
            var settings = _settings.AlertSettingsService.Create(type);
            _settings.AlertService.AlertSettings = settings;
            
            // Recommend-emergency flows count down with their own timeout and show the
            // recommendation panel. The pending button stays null, so a repeat press restarts
            // rather than cancels.
            if (settings.ShouldRecommendEmergency)
            {
                AlertCountdownDuration = settings.RecommendEmergencyTimeout;
                IsAlertCountingDown = true;
                MainAlertView = MainAlertView.RecommendEmergency;
                _pendingActivateAlertButton = null;
            }
            else
            {
                _settings.TelemetryService.OnMainAlertCountdownStarted();

                // The duration is set before IsAlertCountingDown, because the setter sizes
                // background execution from it.
                AlertCountdownDuration = DefaultAlertCountdownDuration;
                IsAlertCountingDown = true;
                SetAlertButtonAnimating(button);
                _pendingActivateAlertButton = button;
            }

            // Suppression is taken only if not already held; the cancel paths and ActivateAlert
            // release it.
            if (_suppressNonCriticalPromptsSubscription == null)
            {
                _suppressNonCriticalPromptsSubscription = _settings.UISuppressionService.SuppressNonCriticalPrompts();
            }

            // Read just after the countdown started, RemainingCountdownDuration is the full
            // duration rounded up, for example 5 s, so ActivateAlert fires when the countdown ends
            // unless the shared token is cancelled first.
            UIHelper.Timer(
                callback: ActivateAlert,
                due: RemainingCountdownDuration,
                every: TimeSpan.Zero,
                ct: _pendingActivateCts.Token);

            // Four times a second, re-announces the region label so it shows the seconds left. The
            // remaining duration is also passed to the timer, and it stops when the shared token
            // is cancelled.
            UIHelper.Timer(
                callback: () => UIHelper.OnPropertyChanged(nameof(RegionNameLabelText)),
                due: TimeSpan.Zero,
                every: TimeSpan.FromSeconds(0.25),
                RemainingCountdownDuration,
                ct: _pendingActivateCts.Token);

            // Same cadence for the desktop countdown text, which in turn refreshes the desktop
            // button label.
            UIHelper.Timer(
                callback: () => UIHelper.OnPropertyChanged(nameof(DesktopAlertCountdownText)),
                due: TimeSpan.Zero,
                every: TimeSpan.FromSeconds(0.25),
                RemainingCountdownDuration,
                ct: _pendingActivateCts.Token);
        }

        public void OnAlertCallButtonPressed()
        {
            _settings.TelemetryService.OnAlertCallPressed();

            CallNumber(AlertCallNumber);
        }

        public void OnAlertCancelButtonPressed()
        {
            _settings.TelemetryService.OnAlertCancelPressed();

            _settings.AlertService.Cancel();
        }

        public void OnAlertChatButtonPressed()
        {
            _settings.TelemetryService.OnAlertChatPressed();
        }

        public void OnAlertEmergencyCallButtonPressed()
        {
            CallNumber(AlertEmergencyCallNumber);
        }

        public void OnAlertFailedCallButtonPressed()
        {
            _settings.TelemetryService.OnAlertFailedCallPressed();

            // Out-of-bounds failures go through the emergency-call flow instead of dialling
            // directly. Other failures clear the error and dial the number chosen by
            // AlertFailedCallNumber.
            if (IsAlertFailedOutOfBounds)
            {
                ActivateEmergencyCall();
            }
            else
            {
                _settings.AlertService.ClearActivateError();

                CallNumber(AlertFailedCallNumber);
            }
        }

        public void OnAlertFailedCancelButtonPressed()
        {
            _settings.TelemetryService.OnAlertFailedCancelPressed();

            // Clearing the error leads CheckAlertServiceState to leave the failure panel.
            _settings.AlertService.ClearActivateError();
        }

        public void OnAlertFailedRetryButtonPressed()
        {
            _settings.TelemetryService.OnAlertFailedRetryPressed();

            // Retries with whatever AlertSettings the service already holds.
            _settings.AlertService.Activate();
        }

        /// <summary>
        /// When checked out or checking out, it checks in after the permission request is granted.
        /// When checked in or checking in, it checks out, telling CheckOut whether a timer was
        /// running.
        /// </summary>
        public async void OnCheckInButtonPressed()
        {
            _settings.TelemetryService.OnMainCheckInPressed();

            if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckedOut) ||
                _settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckingOut))
            {
                var requestResult = await _settings.AppDevicePermissionsService.RequestCheckInPermissionsAsync();

                if (!IsAlive) return;

                if (requestResult != DevicePermissionRequestResult.Granted)
                {
                    _settings.TelemetryService.OnMainCheckInPermissionsDenied();
                }
                else
                {
                    _settings.TelemetryService.OnMainCheckInStarted();

                    // A plain check-in clears any timer expiry and note left on the service, so it
                    // does not start as a timed check-in.
                    _settings.CheckInService.EscalateTimestamp = null;
                    _settings.CheckInService.UserNote = null;

                    _settings.CheckInService.CheckIn();

                }
            }
            else if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckedIn) ||
                     _settings.CheckInService.State.HasFlag(SafeZoneCheckInState.CheckingIn))
            {
                _settings.TelemetryService.OnMainCheckInStopped();
                if (!IsSaveCheckInTimerUserNoteChecked)
                {
                    CheckInTimerUserNoteText = _settings.ConfigService.CheckInTimerUserNote = null;
                }                
                // Passes true when a future escalation time exists, so the service can tell that a
                // timer was cancelled rather than an ordinary check-out.
                _settings.CheckInService.CheckOut(CheckInTimerButtonState == CheckInTimerButtonState.SetTime);
            }
        }

        /// <summary>
        /// Snapshots the note fields for cancel. It then either opens the timer dialog after the
        /// permission request is granted, or, while a timer runs, reopens it with the current
        /// expiry filled in.
        /// </summary>
        public async void OnCheckInTimerButtonPressed()
        {
            _lastIsSaveCheckInTimerUserNoteChecked = IsSaveCheckInTimerUserNoteChecked;
            _lastCheckInTimerUserNoteText = CheckInTimerUserNoteText;
            
            _settings.TelemetryService.OnMainCheckInTimerPressed();

            if (CheckInTimerButtonState == CheckInTimerButtonState.CheckInTimer)
            {
                var requestResult = await _settings.AppDevicePermissionsService.RequestCheckInPermissionsAsync();

                if (!IsAlive) return;

                if (requestResult != DevicePermissionRequestResult.Granted)
                {
                    _settings.TelemetryService.OnMainCheckInTimerNeedsBackgroundLocation();
                }
                else
                {
                    CheckInTimerConfigurationVisible = true;
                }
            }
            else
            {
                CheckInTimerConfigurationExpiry = _settings.CheckInService.EscalateTimestamp;
                CheckInTimerConfigurationVisible = true;
            }
        }

        public void OnCheckInTimerConfigurationCancelPressed()
        {
            _settings.TelemetryService.OnMainCheckInTimerCanceled();
            // Cancel rolls back the incapacity selection and the note edits, then clears the
            // dialog's expiry.
            _settings.IncapacityDetectionService.RollbackSelectedMode();
            IsSaveCheckInTimerUserNoteChecked = _lastIsSaveCheckInTimerUserNoteChecked;
            CheckInTimerUserNoteText = _lastCheckInTimerUserNoteText;
            CheckInTimerConfigurationExpiry = null;
            CheckInTimerConfigurationVisible = false;
        }

        /// <summary>
        /// Commits the incapacity selection, persists the save flag and the note (or null when
        /// saving is off), and checks in with the configured expiry and note. The dialog is then
        /// reset.
        /// </summary>
        public void OnCheckInTimerConfigurationConfirmPressed()
        {
            _settings.TelemetryService.OnMainCheckInTimerConfirmed();
            _settings.IncapacityDetectionService.CommitSelectedMode();
            _settings.ConfigService.SaveCheckInTimerUserNote = IsSaveCheckInTimerUserNoteChecked;
            if (IsSaveCheckInTimerUserNoteChecked)
            {
                _settings.ConfigService.CheckInTimerUserNote = CheckInTimerUserNoteText;
            }
            else
            {
                _settings.ConfigService.CheckInTimerUserNote = null;
            }
            // An empty note is sent as null rather than as an empty string.
            _settings.CheckInService.UserNote = string.IsNullOrEmpty(CheckInTimerUserNoteText) ? null : CheckInTimerUserNoteText;
            // A null expiry here checks in without a timer.
            _settings.CheckInService.EscalateTimestamp = CheckInTimerConfigurationExpiry;
            _settings.CheckInService.CheckIn();
            CheckInTimerConfigurationExpiry = null;
            CheckInTimerConfigurationVisible = false;
        }

        /// <summary>
        /// Action values other than these two are ignored.
        /// </summary>
        public void OnCheckInTimerNoteExpander(CheckInTimerExpanderAction action)
        {
            switch (action)
            {
                case CheckInTimerExpanderAction.ToggleNote:
                    IsNotePanelExpanded = !IsNotePanelExpanded;
                    break;
                case CheckInTimerExpanderAction.Collapse:
                    IsNotePanelExpanded = false;
                    break;
            }
        }

        /// <summary>
        /// During a recommend-emergency countdown the desktop button cancels it. Otherwise it
        /// starts an alert when none is active and cancels the active alert when one is.
        /// </summary>
        public void OnDesktopAlertButtonPressed(AlertButton button)
        {
            if (_settings.AlertService.AlertSettings.ShouldRecommendEmergency && IsAlertCountingDown)
            {
                OnRecommendEmergencyCancelButtonPressed();
            }
            else
            {
                if (_settings.AlertService.AlertState == SafeZoneAlertState.Inactive)
                {
                    OnAlertButtonPressed(button);
                }
                else
                {
                    OnAlertCancelButtonPressed();
                }
            }
        }

        public void OnInformationButtonPressed()
        {
            _settings.TelemetryService.OnMainInformationPressed();

            // Ignored during a countdown. Inside any zone the information URL is used, and outside
            // the zone the outside-zone URL is used; a null URL does nothing.
            if (!IsAlertCountingDown)
            {
                var isInside = _settings.SafeZoneService.TransitionMonitor.Inside.Any();

                var url = isInside ?
                    _settings.FeatureConfigService.InformationUrl :
                    _settings.FeatureConfigService.OutsideZoneInformationUrl;
                if (url != null)
                {
                    Navigate(new InformationSelected(url));
                }
            }
        }

        public void OnRecommendEmergencyAlertSecurityButtonPressed()
        {
            _settings.TelemetryService.OnRecommendEmergencyAlertSecurityPressed();
            ActivateAlert();
        }

        public void OnRecommendEmergencyCallEmergencyButtonPressed()
        {
            _settings.TelemetryService.OnRecommendEmergencyCallEmergencyPressed();
            ActivateEmergencyCall();
        }

        public void OnRecommendEmergencyCancelButtonPressed()
        {
            _settings.TelemetryService.OnRecommendEmergencyCancelPressed();

            MainAlertView = MainAlertView.Buttons;
            IsAlertCountingDown = false;

            _pendingActivateCts.Cancel();

            _suppressNonCriticalPromptsSubscription?.Dispose();
            _suppressNonCriticalPromptsSubscription = null;
        }

        /// <summary>
        /// Steps the rotation until it lands on an entry that applies or comes back to "name". For
        /// example, outside a test region with an information URL and a non-Info action button,
        /// "name" steps past "test" and stops on "info", and the next tick moves on to "name".
        /// </summary>
        private void OnRefreshSafeZoneNameLabelText()
        {
            do
            {
                _safeZoneNameLabelTextEnumerator.MoveNext();

                if ((_safeZoneNameLabelTextEnumerator.Current == "test" && _settings.SafeZoneService.IsInsideTestRegion) ||
                    (_safeZoneNameLabelTextEnumerator.Current == "info" && _settings.FeatureConfigService.InformationUrl != null && ActionButton1.ButtonType != SolteLio.Applications.SafeZoneApp.Screens.Main.ActionButton.Type.Info))
                {
                    break;
                }
            } while (_safeZoneNameLabelTextEnumerator.Current != "name");

            UIHelper.OnPropertyChanged(nameof(SafeZoneNameLabelText));
        }

        /// <summary>
        /// Reloads the note panel and asks for the first permissions without awaiting the request.
        /// </summary>
        public void OnViewAppeared()
        {
            LoadInitialCheckInTimerPanelContents();
            _settings.AppDevicePermissionsService.RequestInitialPermissionsAsync().Ignore();
        }

        /// <summary>
        /// ActionButton1 is announced together with its icon, text and color, so the getter's
        /// rebuild and the derived values reach the view at the same time.
        /// </summary>
        private void RefreshMainActionButtons()
        {
            UIHelper.OnPropertiesChanged(
                nameof(ActionButton1),
                nameof(ActionButton1Icon),
                nameof(ActionButton1Text),
                nameof(ActionButton1TextColor));
        }

        /// <summary>
        /// Emergency and any other value animate the emergency button.
        /// </summary>
        private void SetAlertButtonAnimating(AlertButton button)
        {
            switch (button)
            {
                case AlertButton.FirstAid:
                    FirstAidButtonState = AlertButtonState.Animating;
                    break;
                case AlertButton.Help:
                    HelpButtonState = AlertButtonState.Animating;
                    break;
                default:
                    EmergencyButtonState = AlertButtonState.Animating;
                    break;
            }
        }

        /// <summary>
        /// In the Error state, any icon still in Process turns PartDoneFail and finished icons keep
        /// their state. Otherwise the icons follow AlertState: earlier stages show success, the
        /// current stage shows Process or PartDoneFail after its timeout, and later stages show
        /// BeforeProcess. States not listed leave the icons unchanged.
        /// </summary>
        private void SetProgressIcons()
        {
            if (_settings.AlertService.State == AlertServiceState.Error)
            {
                if (AlertGettingLocationIconState == AlertProgressIconState.Process)
                {
                    AlertGettingLocationIconState = AlertProgressIconState.PartDoneFail;
                }
                if (AlertSendingLocationIconState == AlertProgressIconState.Process)
                {
                    AlertSendingLocationIconState = AlertProgressIconState.PartDoneFail;
                }
                if (AlertAwaitingAcknowledgementIconState == AlertProgressIconState.Process)
                {
                    AlertAwaitingAcknowledgementIconState = AlertProgressIconState.PartDoneFail;
                }

                return;
            }

            switch (_settings.AlertService.AlertState)
            {
                case SafeZoneAlertState.Getting:
                    // The getting-location icon fails on the send timeout, while the progress
                    // label for the same stage uses the location timeout.
                    AlertGettingLocationIconState = AlertSendTimedOut ? AlertProgressIconState.PartDoneFail : AlertProgressIconState.Process;
                    AlertSendingLocationIconState = AlertProgressIconState.BeforeProcess;
                    AlertAwaitingAcknowledgementIconState = AlertProgressIconState.BeforeProcess;
                    break;
                case SafeZoneAlertState.Sending:
                    AlertGettingLocationIconState = AlertProgressIconState.PartDoneSuccess;
                    AlertSendingLocationIconState = AlertSendTimedOut ? AlertProgressIconState.PartDoneFail : AlertProgressIconState.Process;
                    AlertAwaitingAcknowledgementIconState = AlertProgressIconState.BeforeProcess;
                    break;
                case SafeZoneAlertState.Sent:
                    AlertGettingLocationIconState = AlertProgressIconState.PartDoneSuccess;
                    AlertSendingLocationIconState = AlertProgressIconState.PartDoneSuccess;
                    AlertAwaitingAcknowledgementIconState = AlertAcknowledgeTimedOut ? AlertProgressIconState.PartDoneFail : AlertProgressIconState.Process;
                    break;
                case SafeZoneAlertState.Acknowledged:
                case SafeZoneAlertState.Resolved:
                    AlertGettingLocationIconState = AlertProgressIconState.PartDoneSuccess;
                    AlertSendingLocationIconState = AlertProgressIconState.PartDoneSuccess;
                    AlertAwaitingAcknowledgementIconState = AlertProgressIconState.PartDoneSuccess;
                    break;
            }
        }
    }
}
