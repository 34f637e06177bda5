/*
 * Exposes nearly four hundred read-only UI text properties, and every getter ends in the one
 * abstract lookup, GetLocalizedString, either directly or through another property. A concrete
 * subclass decides where the text comes from. Each direct getter calls the lookup with no
 * argument, so CallerMemberName makes the compiler pass the getter's own property name as the key:
 * reading AlertCancelButton asks for "AlertCancelButton". Five getters instead return another
 * property, so their text is looked up under that other property's name. The class declares no
 * fields and stores no results, so each read performs a fresh lookup.
 */
using System.Runtime.CompilerServices;

using SolteLio.Applications.Services;
using SolteLio.Telephony;
using SolteLio.UI;
using SolteLio.Threading.Tasks;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    /// <summary>
    /// The attribute's arguments pick members by the pattern ^.+Async$ and parameters named exactly
    /// cancellationToken or asyncOptions. Because of the anchors and the .+, a member named
    /// LoadAsync matches, while one named just Async or AsyncLoad does not. A parameter named token
    /// is not matched either.
    /// </summary>
    [CancelAsync(AttributeTargetMembers = "regex:^.+Async$", AttributeTargetParameters = "regex:^(cancellationToken|asyncOptions)$")]
    public abstract class SafeZoneAppI18nService
        : Service
        , ISafeZoneAppI18nService
    {
        /// <summary>
        /// When a caller leaves out the argument, the compiler fills in the name of the calling
        /// member, so a call inside the AlertViewOkButton getter passes "AlertViewOkButton". A call
        /// from an ordinary method in a subclass would pass that method's name instead. An explicit
        /// argument, including an explicit null, is passed through unchanged.
        /// </summary>
        protected abstract string GetLocalizedString([CallerMemberName] string propertyName = null);

        /// <summary>
        /// The lookup key is the identifier itself. Renaming this property, for example to
        /// EmptyValidationAlertTitle, changes the string sent to GetLocalizedString, so the
        /// subclass's source then needs an entry under the new name. Its place ahead of the
        /// alphabetical Account entries has no effect at runtime, because no key depends on
        /// declaration order.
        /// </summary>
        public string AlertTitleEmptyValidation { get { return GetLocalizedString(); } }
        /// <summary>
        /// The message and the title of one dialog are separate keys. A dialog built from
        /// AccountCancelVerificationAlertViewMessage and AccountCancelVerificationAlertViewTitle
        /// therefore makes two GetLocalizedString calls, one per property read.
        /// </summary>
        public string AccountCancelVerificationAlertViewMessage { get { return GetLocalizedString(); } }
        public string AccountCancelVerificationAlertViewTitle { get { return GetLocalizedString(); } }
        /// <summary>
        /// Nothing is kept between reads, so this property returns whatever the subclass produces
        /// at the moment it is read. If that implementation's result changes between two reads, the
        /// second read reflects the change without any reset here.
        /// </summary>
        public string AccountCheckingOperationDescription { get { return GetLocalizedString(); } }
        public string AccountNotAuthorizedAlertViewMessage { get { return GetLocalizedString(); } }
        public string AccountNotAuthorizedAlertViewTitle { get { return GetLocalizedString(); } }
        public string AccountNotRegisteredAlertViewMessage { get { return GetLocalizedString(); } }
        public string AccountNotRegisteredAlertViewTitle { get { return GetLocalizedString(); } }
        public string AccountPendingAlertViewMessage { get { return GetLocalizedString(); } }
        public string AccountPendingAlertViewTitle { get { return GetLocalizedString(); } }
        public string AccountSendingVerificationEmailOperationDescription { get { return GetLocalizedString(); } }
        public string AlertActivatingSafeZoneNameLabelText { get { return GetLocalizedString(); } }
        public string AlertActivatingTile { get { return GetLocalizedString(); } }
        public string AlertActiveNotificationContent { get { return GetLocalizedString(); } }
        public string AlertActiveNotificationTicker { get { return GetLocalizedString(); } }
        public string AlertActiveNotificationTitle { get { return GetLocalizedString(); } }
        public string AlertActiveTile { get { return GetLocalizedString(); } }
        /// <summary>
        /// Each call-button label resolves on its own. AlertCallUnavailableButton here and
        /// AlertUnavailableButton further down are different keys, even though both name an
        /// unavailable state, so changing one text leaves the other as it is.
        /// </summary>
        public string AlertCallAmbulanceButton { get { return GetLocalizedString(); } }
        public string AlertCallEmergencyButton { get { return GetLocalizedString(); } }
        public string AlertCallOperatorButton { get { return GetLocalizedString(); } }
        public string AlertCallParamedicsButton { get { return GetLocalizedString(); } }
        public string AlertCallPoliceButton { get { return GetLocalizedString(); } }
        public string AlertCallSecurityButton { get { return GetLocalizedString(); } }
        public string AlertCallUnavailableButton { get { return GetLocalizedString(); } }
        public string AlertCallQuasarelFirstAidButton { get { return GetLocalizedString(); } }
        public string AlertCallQuasarelSecurityButton { get { return GetLocalizedString(); } }
        public string AlertCancelAlertViewMessage { get { return GetLocalizedString(); } }
        public string AlertCancelAlertViewTitle { get { return GetLocalizedString(); } }
        public string AlertCancelButton { get { return GetLocalizedString(); } }
        public string AlertCurrentlyActiveLocalNotificationAlertBody { get { return GetLocalizedString(); } }
        public string AlertDefaultEmergencyButton { get { return GetLocalizedString(); } }
        public string AlertDefaultFirstAidButton { get { return GetLocalizedString(); } }
        public string AlertDefaultHelpButton { get { return GetLocalizedString(); } }
        /// <summary>
        /// The tile texts, AlertActivatingTile, AlertActiveTile, AlertDefaultTile,
        /// AlertInactiveTile and AlertUnavailableTile, are scattered by their names. This class
        /// enforces no relation between them; each is a separate lookup.
        /// </summary>
        public string AlertDefaultTile { get { return GetLocalizedString(); } }
        /// <summary>
        /// Unlike its neighbours, this getter does not call GetLocalizedString itself. It returns
        /// LocalNotificationActionLaunch, whose getter makes the call, so CallerMemberName supplies
        /// "LocalNotificationActionLaunch" rather than "AlertDeviceConnectedLaunchAction". Its text
        /// therefore comes from that shared key.
        /// </summary>
        public string AlertDeviceConnectedLaunchAction { get { return LocalNotificationActionLaunch; } }
        /// <summary>
        /// The connected notification has four separate texts, AlertBody, Content, Ticker and
        /// Title, each under its own key. The disconnected set below repeats the same four-way
        /// split with its own four keys.
        /// </summary>
        public string AlertDeviceConnectedNotificationAlertBody { get { return GetLocalizedString(); } }
        public string AlertDeviceConnectedNotificationContent { get { return GetLocalizedString(); } }
        public string AlertDeviceConnectedNotificationTicker { get { return GetLocalizedString(); } }
        public string AlertDeviceConnectedNotificationTitle { get { return GetLocalizedString(); } }
        /// <summary>
        /// This is the same delegation as the connected case: reading this property looks up
        /// "LocalNotificationActionLaunch". Editing that one entry changes the connected,
        /// disconnected and low-battery launch actions together.
        /// </summary>
        public string AlertDeviceDisconnectedLaunchAction { get { return LocalNotificationActionLaunch; } }
        public string AlertDeviceDisconnectedNotificationAlertBody { get { return GetLocalizedString(); } }
        public string AlertDeviceDisconnectedNotificationContent { get { return GetLocalizedString(); } }
        public string AlertDeviceDisconnectedNotificationTicker { get { return GetLocalizedString(); } }
        public string AlertDeviceDisconnectedNotificationTitle { get { return GetLocalizedString(); } }
        /// <summary>
        /// This is the third property that shares the LocalNotificationActionLaunch key. To give it
        /// separate text, its getter would have to call GetLocalizedString() directly, so that the
        /// compiler passes this property's own name.
        /// </summary>
        public string AlertDeviceLowBatteryLaunchAction { get { return LocalNotificationActionLaunch; } }
        /// <summary>
        /// The low-battery keys use the word Warning where the connected and disconnected sets use
        /// Notification, as in AlertDeviceLowBatteryWarningTitle. CallerMemberName copies the
        /// identifier exactly, so the text is requested under that spelling.
        /// </summary>
        public string AlertDeviceLowBatteryWarningAlertBody { get { return GetLocalizedString(); } }
        public string AlertDeviceLowBatteryWarningContent { get { return GetLocalizedString(); } }
        public string AlertDeviceLowBatteryWarningTicker { get { return GetLocalizedString(); } }
        public string AlertDeviceLowBatteryWarningTitle { get { return GetLocalizedString(); } }
        /// <summary>
        /// The searching set has only three texts, Content, Ticker and Title. It has no AlertBody
        /// and no launch-action property of its own.
        /// </summary>
        public string AlertDeviceSearchingNotificationContent { get { return GetLocalizedString(); } }
        public string AlertDeviceSearchingNotificationTicker { get { return GetLocalizedString(); } }
        public string AlertDeviceSearchingNotificationTitle { get { return GetLocalizedString(); } }
        public string AlertDevicesAvailableHeading { get { return GetLocalizedString(); } }
        public string AlertDevicesCancel { get { return GetLocalizedString(); } }
        public string AlertDevicesConnect { get { return GetLocalizedString(); } }
        /// <summary>
        /// The connected, connecting, disconnecting and not-connected descriptions are four
        /// independent keys. Nothing here chooses among them by device state; the code reading them
        /// makes that choice.
        /// </summary>
        public string AlertDevicesConnectedDescription { get { return GetLocalizedString(); } }
        public string AlertDevicesConnectedHeading { get { return GetLocalizedString(); } }
        public string AlertDevicesConnectingDescription { get { return GetLocalizedString(); } }
        public string AlertDevicesDisconnect { get { return GetLocalizedString(); } }
        public string AlertDevicesDisconnectingDescription { get { return GetLocalizedString(); } }
        public string AlertDevicesNotConnectedDescription { get { return GetLocalizedString(); } }
        /// <summary>
        /// Each error text comes in a plain form and a WithCallButton form, for example
        /// AlertErrorOutOfBounds and AlertErrorOutOfBoundsWithCallButton. The two are looked up
        /// under different keys and neither is built from the other, so each needs its own entry in
        /// the subclass's source.
        /// </summary>
        public string AlertErrorFeatureNotImplemented { get { return GetLocalizedString(); } }
        public string AlertErrorFeatureNotImplementedWithCallButton { get { return GetLocalizedString(); } }
        public string AlertErrorGeneric { get { return GetLocalizedString(); } }
        public string AlertErrorGenericWithCallButton { get { return GetLocalizedString(); } }
        public string AlertErrorOutOfBounds { get { return GetLocalizedString(); } }
        public string AlertErrorOutOfBoundsWithCallButton { get { return GetLocalizedString(); } }
        public string AlertErrorRegistrationRequired { get { return GetLocalizedString(); } }
        public string AlertErrorRegistrationRequiredWithCallButton { get { return GetLocalizedString(); } }
        public string AlertFeedbackAcknowledgedBody { get { return GetLocalizedString(); } }
        public string AlertFeedbackAwaitingAcknowledgementBody { get { return GetLocalizedString(); } }
        public string AlertFeedbackFailedBody { get { return GetLocalizedString(); } }
        public string AlertFeedbackOpen { get { return GetLocalizedString(); } }
        public string AlertFeedbackTitle { get { return GetLocalizedString(); } }
        public string AlertInactiveTile { get { return GetLocalizedString(); } }
        /// <summary>
        /// The progress texts cover getting location, sending, sent, acknowledged, resolved,
        /// timeout, canceling and inactive. Separate Test variants exist only for sending and sent,
        /// in AlertProgressSendingTest and AlertProgressSentTest.
        /// </summary>
        public string AlertProgressAcknowledged { get { return GetLocalizedString(); } }
        public string AlertProgressCanceling { get { return GetLocalizedString(); } }
        public string AlertProgressCountdownText { get { return GetLocalizedString(); } }
        public string AlertProgressGettingLocation { get { return GetLocalizedString(); } }
        public string AlertProgressInactive { get { return GetLocalizedString(); } }
        public string AlertProgressResolved { get { return GetLocalizedString(); } }
        public string AlertProgressSending { get { return GetLocalizedString(); } }
        public string AlertProgressSendingTest { get { return GetLocalizedString(); } }
        public string AlertProgressSent { get { return GetLocalizedString(); } }
        public string AlertProgressSentTest { get { return GetLocalizedString(); } }
        public string AlertProgressTimeout { get { return GetLocalizedString(); } }
        public string AlertUnavailableButton { get { return GetLocalizedString(); } }
        public string AlertUnavailableTile { get { return GetLocalizedString(); } }
        /// <summary>
        /// These four generic dialog buttons also supply the SMS confirmation buttons further down,
        /// which return AlertViewCancelButton and AlertViewOkButton instead of looking up keys of
        /// their own. Renaming either of these two properties changes the key used there as well.
        /// </summary>
        public string AlertViewCancelButton { get { return GetLocalizedString(); } }
        public string AlertViewNoButton { get { return GetLocalizedString(); } }
        public string AlertViewOkButton { get { return GetLocalizedString(); } }
        public string AlertViewYesButton { get { return GetLocalizedString(); } }
        /// <summary>
        /// The checked-in and checked-out dialogs each have a message key and a title key. That
        /// makes four lookups for the two automatic check-in outcomes, with no shared text between
        /// them.
        /// </summary>
        public string AutomaticCheckInCheckedInAlertViewMessage { get { return GetLocalizedString(); } }
        public string AutomaticCheckInCheckedInAlertViewTitle { get { return GetLocalizedString(); } }
        public string AutomaticCheckInCheckedOutAlertViewMessage { get { return GetLocalizedString(); } }
        public string AutomaticCheckInCheckedOutAlertViewTitle { get { return GetLocalizedString(); } }
        public string BlockingOperationViewPleaseWaitLabelText { get { return GetLocalizedString(); } }
        public string ButtonBuses { get { return GetLocalizedString(); } }
        public string CallActivatingSafeZoneNameLabelText { get { return GetLocalizedString(); } }
        public string CancelTimerButton { get { return GetLocalizedString(); } }
        /// <summary>
        /// The chat alert events, acknowledged, canceled, raised, resolved and restored, are five
        /// unrelated keys. This class does not map alert states to them.
        /// </summary>
        public string ChatAlertAcknowledged { get { return GetLocalizedString(); } }
        public string ChatAlertCanceled { get { return GetLocalizedString(); } }
        public string ChatAlertRaised { get { return GetLocalizedString(); } }
        public string ChatAlertResolved { get { return GetLocalizedString(); } }
        public string ChatAlertRestored { get { return GetLocalizedString(); } }
        /// <summary>
        /// Participant names and presence texts are fetched again on every read. Code that renders
        /// a hundred chat lines and reads ChatMeParticipantName once per line makes a hundred
        /// lookups, unless it keeps the value itself.
        /// </summary>
        public string ChatAnonymousParticipantName { get { return GetLocalizedString(); } }
        public string ChatAreTypingMessage { get { return GetLocalizedString(); } }
        public string ChatIsTypingMessage { get { return GetLocalizedString(); } }
        public string ChatMeParticipantName { get { return GetLocalizedString(); } }
        public string ChatParticipantSeparator { get { return GetLocalizedString(); } }
        public string ChatPurgedParticipantName { get { return GetLocalizedString(); } }
        public string ChatRespondersAvailable { get { return GetLocalizedString(); } }
        public string ChatRespondersIdle { get { return GetLocalizedString(); } }
        public string ChatRespondersOffline { get { return GetLocalizedString(); } }
        public string ChatSomeoneJoinedTheRoom { get { return GetLocalizedString(); } }
        public string ChatSomeoneLeftTheRoom { get { return GetLocalizedString(); } }
        public string ChatStartOfHistory { get { return GetLocalizedString(); } }
        public string ChatSystemParticipantName { get { return GetLocalizedString(); } }
        public string ChatUserAvailable { get { return GetLocalizedString(); } }
        public string ChatUserIdle { get { return GetLocalizedString(); } }
        public string ChatUserOffline { get { return GetLocalizedString(); } }
        public string ChatYouJoinedTheRoom { get { return GetLocalizedString(); } }
        public string ChatYouLeftTheRoom { get { return GetLocalizedString(); } }
        public string ChatYourMessageUserName { get { return GetLocalizedString(); } }
        /// <summary>
        /// The check-in button has four labels under four keys: the plain CheckInButton, CheckedIn,
        /// Expired and Ok. Which label fits the button's state is decided where they are read.
        /// </summary>
        public string CheckInButton { get { return GetLocalizedString(); } }
        public string CheckInButtonCheckedIn { get { return GetLocalizedString(); } }
        public string CheckInButtonExpired { get { return GetLocalizedString(); } }
        public string CheckInButtonOk { get { return GetLocalizedString(); } }
        /// <summary>
        /// This launch action resolves under its own name, "CheckInNotificationLaunchAction", not
        /// through LocalNotificationActionLaunch as the device launch actions above do. Its text is
        /// therefore edited separately from theirs.
        /// </summary>
        public string CheckInNotificationLaunchAction { get { return GetLocalizedString(); } }
        public string CheckInRequiresBackgroundLocationMessage { get { return GetLocalizedString(); } }
        public string CheckInTimeoutAlertViewMessage { get { return GetLocalizedString(); } }
        public string CheckInTimeoutAlertViewTitle { get { return GetLocalizedString(); } }
        public string CheckInTimerAddNoteButtonText { get { return GetLocalizedString(); } }
        public string CheckInTimerButton { get { return GetLocalizedString(); } }
        public string CheckInTimerCountDown { get { return GetLocalizedString(); } }
        /// <summary>
        /// CheckInTimerHoursShortHand and CheckInTimerMinutesShortHand are separate keys that sit
        /// apart in the list only because of their names. Nothing here joins them into a single
        /// duration text.
        /// </summary>
        public string CheckInTimerHoursShortHand { get { return GetLocalizedString(); } }
        /// <summary>
        /// The incapacity detection setting has one label key and four option keys, Crash, Enabled,
        /// Fall and Off. Nothing here ties an option value to its text.
        /// </summary>
        public string CheckInTimerIncapacityDetectionOptionLabel { get { return GetLocalizedString(); } }
        public string CheckInTimerIncapacityDetectionOptionsCrashOptionText { get { return GetLocalizedString(); } }
        public string CheckInTimerIncapacityDetectionOptionsEnabledOptionText { get { return GetLocalizedString(); } }
        public string CheckInTimerIncapacityDetectionOptionsFallOptionText { get { return GetLocalizedString(); } }
        public string CheckInTimerIncapacityDetectionOptionsOffOptionText { get { return GetLocalizedString(); } }
        public string CheckInTimerInputCountdownLabel { get { return GetLocalizedString(); } }
        public string CheckInTimerInputTimeOfDayLabel { get { return GetLocalizedString(); } }
        public string CheckInTimerMinutesShortHand { get { return GetLocalizedString(); } }
        public string CheckInUnavailableAlertViewMessage { get { return GetLocalizedString(); } }
        public string CheckInUnavailableAlertViewTitle { get { return GetLocalizedString(); } }
        public string CheckOutButton { get { return GetLocalizedString(); } }
        /// <summary>
        /// The DeleteAccount and FormLabel entries break the alphabetical run of CheckIn and
        /// Checked names. Their place has no effect, since the compiler-supplied key is the name
        /// and not a position.
        /// </summary>
        public string DeleteAccountTitle { get { return GetLocalizedString(); } }
        public string DeleteAccountAreYouSure { get { return GetLocalizedString(); } }
        public string DeleteAccountDelete { get { return GetLocalizedString(); } }
        public string DeleteAccountCancel { get { return GetLocalizedString(); } }
        public string DeleteAccountRequestSent { get { return GetLocalizedString(); } }
        public string DeleteAccountRequestFailed { get { return GetLocalizedString(); } }
        public string DeleteAccountOk { get { return GetLocalizedString(); } }
        /// <summary>
        /// FormLabelEmail and FormLabelPassword are keys distinct from SignInEmailLabelText,
        /// SignInPasswordLabelText and WelcomeEmailLabelText below. The same kind of field can
        /// therefore carry different text on different screens.
        /// </summary>
        public string FormLabelEmail { get { return GetLocalizedString(); } }
        public string FormLabelPassword { get { return GetLocalizedString(); } }
        public string CheckedInNotificationContent { get { return GetLocalizedString(); } }
        public string CheckedInNotificationTicker { get { return GetLocalizedString(); } }
        public string CheckedInNotificationTitle { get { return GetLocalizedString(); } }
        /// <summary>
        /// Checkin in CheckinReadyNotification has a lowercase i, while CheckingIn and CheckedIn
        /// use an uppercase I. The string passed to the lookup keeps exactly this spelling, so
        /// "CheckinReadyNotificationTitle" and "CheckInReadyNotificationTitle" would be different
        /// keys.
        /// </summary>
        public string CheckinReadyNotificationContent { get { return GetLocalizedString(); } }
        public string CheckinReadyNotificationTicker { get { return GetLocalizedString(); } }
        public string CheckinReadyNotificationTitle { get { return GetLocalizedString(); } }
        public string CheckingInNotificationContent { get { return GetLocalizedString(); } }
        public string CheckingInNotificationTicker { get { return GetLocalizedString(); } }
        public string CheckingInNotificationTitle { get { return GetLocalizedString(); } }
        public string CheckingOutNotificationContent { get { return GetLocalizedString(); } }
        public string CheckingOutNotificationTicker { get { return GetLocalizedString(); } }
        public string CheckingOutNotificationTitle { get { return GetLocalizedString(); } }
        /// <summary>
        /// The photo source choices, camera, camera roll, photo library and saved photos, along
        /// with the source prompt and cancel, are six keys. This class does not check which sources
        /// a device offers.
        /// </summary>
        public string ChoosePhotoCamera { get { return GetLocalizedString(); } }
        public string ChoosePhotoCameraRoll { get { return GetLocalizedString(); } }
        public string ChoosePhotoCancel { get { return GetLocalizedString(); } }
        public string ChoosePhotoPhotoLibrary { get { return GetLocalizedString(); } }
        public string ChoosePhotoPhotoSource { get { return GetLocalizedString(); } }
        public string ChoosePhotoSavedPhotos { get { return GetLocalizedString(); } }
        /// <summary>
        /// The true, false and unspecified labels are three separate keys. Nothing here maps a bool
        /// or a null value to one of them.
        /// </summary>
        public string DataFormFalseLabel { get { return GetLocalizedString(); } }
        public string DataFormOptionalPlaceholder { get { return GetLocalizedString(); } }
        public string DataFormPasswordConfirmPlaceholder { get { return GetLocalizedString(); } }
        public string DataFormPasswordPlaceholder { get { return GetLocalizedString(); } }
        public string DataFormRequiredPlaceholder { get { return GetLocalizedString(); } }
        public string DataFormTrueLabel { get { return GetLocalizedString(); } }
        public string DataFormUnspecifiedLabel { get { return GetLocalizedString(); } }
        public string DevicePermissionsActivityMonitoringRequestPermissionMessage { get { return GetLocalizedString(); } }
        public string DevicePermissionsBackgroundLocationPermissionRequestMessage { get { return GetLocalizedString(); } }
        public string DevicePermissionsBatteryOptimizationExclusionRequestMessage { get { return GetLocalizedString(); } }
        public string DevicePermissionsBluetoothPermissionRequestMessage { get { return GetLocalizedString(); } }
        /// <summary>
        /// The hibernation exclusion message exists as three keys ending in Android11, Android12
        /// and Android13. This class does no platform version check, so the caller decides which of
        /// the three to read.
        /// </summary>
        public string DevicePermissionsHibernationExclusionRequestMessageAndroid11 { get { return GetLocalizedString(); } }
        public string DevicePermissionsHibernationExclusionRequestMessageAndroid12 { get { return GetLocalizedString(); } }
        public string DevicePermissionsHibernationExclusionRequestMessageAndroid13 { get { return GetLocalizedString(); } }
        public string DevicePermissionsCameraPermissionRequestMessage { get { return GetLocalizedString(); } }
        /// <summary>
        /// The permission dialog buttons, cancel, OK, next and settings, have their own keys. They
        /// are kept apart from the generic AlertView buttons, so changing one set leaves the other
        /// alone.
        /// </summary>
        public string DevicePermissionsCancelButton { get { return GetLocalizedString(); } }
        public string DevicePermissionsForegroundLocationPermissionRequestMessage { get { return GetLocalizedString(); } }
        public string DevicePermissionsPreciseLocationPermissionRequestMessage { get { return GetLocalizedString(); } }
        public string DevicePermissionsInitialPermissionsPreludeMessage { get { return GetLocalizedString(); } }
        public string DevicePermissionsInitialPermissionsPreludeTitle { get { return GetLocalizedString(); } }
        public string DevicePermissionsOkButton { get { return GetLocalizedString(); } }
        public string DevicePermissionsNextButton { get { return GetLocalizedString(); } }
        public string DevicePermissionsPermissionRequiredTitle { get { return GetLocalizedString(); } }
        public string DevicePermissionsPhoneCallPermissionRequestMessage { get { return GetLocalizedString(); } }
        public string DevicePermissionsPhotoLibraryPermissionRequestMessage { get { return GetLocalizedString(); } }
        public string DevicePermissionsPushNotificationPermissionRequestMessage { get { return GetLocalizedString(); } }
        public string DevicePermissionsSettingsButton { get { return GetLocalizedString(); } }
        public string DevicePermissionsTorchPermissionRequestMessage { get { return GetLocalizedString(); } }
        /// <summary>
        /// The rating words run from DiagnosticsVeryPoor to DiagnosticsVeryGood, but no order or
        /// mapping from a measured value is defined here. Each word is simply its own key.
        /// </summary>
        public string DiagnosticsCheck { get { return GetLocalizedString(); } }
        public string DiagnosticsGood { get { return GetLocalizedString(); } }
        public string DiagnosticsNo { get { return GetLocalizedString(); } }
        public string DiagnosticsPoor { get { return GetLocalizedString(); } }
        public string DiagnosticsUnavailable { get { return GetLocalizedString(); } }
        public string DiagnosticsVeryGood { get { return GetLocalizedString(); } }
        public string DiagnosticsVeryPoor { get { return GetLocalizedString(); } }
        public string DiagnosticsYes { get { return GetLocalizedString(); } }

        /// <summary>
        /// The blank-line groups from here through the Cell entries are layout only. The keys are
        /// still the property names, such as "DiagnosticsReady".
        /// </summary>
        public string DiagnosticsReady { get { return GetLocalizedString(); } }
        public string DiagnosticsNotReady { get { return GetLocalizedString(); } }

        /// <summary>
        /// The three section headings, networking, location and other, are plain keys. Which cell
        /// belongs under which heading is not recorded in this class.
        /// </summary>
        public string SectionDiagnosticsNetworking { get { return GetLocalizedString(); } }
        public string SectionDiagnosticsLocation { get { return GetLocalizedString(); } }
        public string SectionDiagnosticsOther { get { return GetLocalizedString(); } }

        /// <summary>
        /// Acronyms stay in the key exactly as written. DiagnosticsCellTCP, DiagnosticsCellHTTPS
        /// and DiagnosticsCellWSS request those uppercase spellings.
        /// </summary>
        public string DiagnosticsCellConnection { get { return GetLocalizedString(); } }
        public string DiagnosticsCellLatency { get { return GetLocalizedString(); } }
        public string DiagnosticsCellTCP { get { return GetLocalizedString(); } }
        public string DiagnosticsCellHTTPS { get { return GetLocalizedString(); } }
        public string DiagnosticsCellWSS { get { return GetLocalizedString(); } }

        public string DiagnosticsCellStatus { get { return GetLocalizedString(); } }
        public string DiagnosticsCellAccuracy { get { return GetLocalizedString(); } }
        public string DiagnosticsCellLocalTime { get { return GetLocalizedString(); } }

        /// <summary>
        /// Each channel label, GPS, cellular, Wi-Fi, Bluetooth, push, phone and SMS, is fetched
        /// separately. None of them reads a device capability here.
        /// </summary>
        public string DiagnosticsCellGPS { get { return GetLocalizedString(); } }
        public string DiagnosticsCellCellular { get { return GetLocalizedString(); } }
        public string DiagnosticsCellWifi { get { return GetLocalizedString(); } }
        public string DiagnosticsCellBluetooth { get { return GetLocalizedString(); } }
        public string DiagnosticsCellPushNotifications { get { return GetLocalizedString(); } }
        public string DiagnosticsCellPhone { get { return GetLocalizedString(); } }
        public string DiagnosticsCellSMS { get { return GetLocalizedString(); } }
        /// <summary>
        /// Each error dialog is a title and message pair under two keys. ErrorOkButton is a key
        /// separate from AlertViewOkButton, and only the SMS confirmation getters reuse
        /// AlertViewOkButton.
        /// </summary>
        public string ErrorInvalidCredentialsAlertViewMessage { get { return GetLocalizedString(); } }
        public string ErrorInvalidCredentialsAlertViewTitle { get { return GetLocalizedString(); } }
        public string ErrorForbiddenAlertViewMessage { get { return GetLocalizedString(); } }
        public string ErrorForbiddenAlertViewTitle { get { return GetLocalizedString(); } }
        public string ErrorGenericAlertViewMessage { get { return GetLocalizedString(); } }
        public string ErrorGenericAlertViewTitle { get { return GetLocalizedString(); } }
        public string ErrorNotAvailableAlertViewMessage { get { return GetLocalizedString(); } }
        public string ErrorNotAvailableAlertViewTitle { get { return GetLocalizedString(); } }
        public string ErrorObsoleteAlertViewMessage { get { return GetLocalizedString(); } }
        public string ErrorObsoleteAlertViewTitle { get { return GetLocalizedString(); } }
        public string ErrorOkButton { get { return GetLocalizedString(); } }
        /// <summary>
        /// The EULA prompt has separate keys for its title, the changed notice, the accept,
        /// decline, defer and link buttons, and the defer explanation. This class only supplies the
        /// texts.
        /// </summary>
        public string EulaAcceptButton { get { return GetLocalizedString(); } }
        public string EulaChangedLabel { get { return GetLocalizedString(); } }
        public string EulaDeclineButton { get { return GetLocalizedString(); } }
        public string EulaDeferButton { get { return GetLocalizedString(); } }
        public string EulaDeferDescription { get { return GetLocalizedString(); } }
        public string EulaPromptTitle { get { return GetLocalizedString(); } }
        public string EulaUrlButton { get { return GetLocalizedString(); } }
        public string InformationSafeZoneNameLabelText { get { return GetLocalizedString(); } }
        /// <summary>
        /// This class defines no list of languages, only one string per language name, such as
        /// LanguageWelsh. Adding a language here means adding a property whose name is the new key.
        /// </summary>
        public string LanguageDutch { get { return GetLocalizedString(); } }
        public string LanguageEnglish { get { return GetLocalizedString(); } }
        public string LanguageFrench { get { return GetLocalizedString(); } }
        public string LanguageGerman { get { return GetLocalizedString(); } }
        public string LanguageInstructions { get { return GetLocalizedString(); } }
        public string LanguagePortuguese { get { return GetLocalizedString(); } }
        public string LanguageWelsh { get { return GetLocalizedString(); } }
        public string LanguageSpanish { get { return GetLocalizedString(); } }
        /// <summary>
        /// Three device launch-action properties above return this property, so this single lookup
        /// under "LocalNotificationActionLaunch" feeds four public names. Renaming it changes the
        /// key for all four.
        /// </summary>
        public string LocalNotificationActionLaunch { get { return GetLocalizedString(); } }
        public string MenuInformation { get { return GetLocalizedString(); } }
        public string MenuProfileLoading { get { return GetLocalizedString(); } }
        public string MenuVersionAvailable { get { return GetLocalizedString(); } }
        public string MenuVersionChecking { get { return GetLocalizedString(); } }
        public string MenuVersionUpToDate { get { return GetLocalizedString(); } }
        public string MenuWellBeing { get { return GetLocalizedString(); } }
        /// <summary>
        /// Network, push, SMS and telephony diagnostics each have their own status words. For
        /// example, no-network appears as PushDiagnosticsNoNetwork, SmsDiagnosticsNoNetwork and
        /// TelephonyDiagnosticsNoNetwork, which are three keys rather than one shared text.
        /// </summary>
        public string NetworkDiagnosticsConnected { get { return GetLocalizedString(); } }
        public string NetworkDiagnosticsDisconnected { get { return GetLocalizedString(); } }
        public string NetworkDiagnosticsInvalidCredentials { get { return GetLocalizedString(); } }
        /// <summary>
        /// The notification buttons, check in, not now, open chat and open link, together with the
        /// default message and untitled text, are fetched on demand. Nothing is prepared in
        /// advance.
        /// </summary>
        public string NotificationCheckInButton { get { return GetLocalizedString(); } }
        public string NotificationDefaultAlertViewMessage { get { return GetLocalizedString(); } }
        public string NotificationNotNowButton { get { return GetLocalizedString(); } }
        public string NotificationOpenChatButton { get { return GetLocalizedString(); } }
        public string NotificationOpenLinkButton { get { return GetLocalizedString(); } }
        public string NotificationUntitled { get { return GetLocalizedString(); } }
        public string PasswordResetEmailSentAlertViewMessage { get { return GetLocalizedString(); } }
        public string PasswordResetEmailSentAlertViewTitle { get { return GetLocalizedString(); } }
        public string PasswordResetSendingEmailOperationDescription { get { return GetLocalizedString(); } }
        /// <summary>
        /// The PDF renderer has separate keys for the not-enabled and not-supported messages. No
        /// check of either condition happens in this class.
        /// </summary>
        public string PdfRendererNotEnabledMessage { get { return GetLocalizedString(); } }
        public string PdfRendererNotSupportedMessage { get { return GetLocalizedString(); } }
        public string PdfRendererOpenPdf { get { return GetLocalizedString(); } }
        public string PdfRendererPageNumber { get { return GetLocalizedString(); } }
        public string ProfileLoadingOperationDescription { get { return GetLocalizedString(); } }
        public string ProfileUpdatingOperationDescription { get { return GetLocalizedString(); } }
        public string PushDiagnosticsChecking { get { return GetLocalizedString(); } }
        public string PushDiagnosticsDisabled { get { return GetLocalizedString(); } }
        public string PushDiagnosticsNoNetwork { get { return GetLocalizedString(); } }
        public string PushDiagnosticsNotReceived { get { return GetLocalizedString(); } }
        public string PushDiagnosticsNotRegistered { get { return GetLocalizedString(); } }
        public string PushDiagnosticsReceived { get { return GetLocalizedString(); } }
        public string PushDiagnosticsUnknown { get { return GetLocalizedString(); } }
        /// <summary>
        /// The ambulance and police recommendations and the send-alert button are three keys. The
        /// choice between the two recommendations is made wherever they are read.
        /// </summary>
        public string RecommendEmergencyAmbulance { get { return GetLocalizedString(); } }
        public string RecommendEmergencyPolice { get { return GetLocalizedString(); } }
        public string RecommendEmergencySendAlertButton { get { return GetLocalizedString(); } }
        public string RemoteNotificationRegistrationFailedAlertViewMessage { get { return GetLocalizedString(); } }
        public string ResponderChatHeaderChatTitle { get { return GetLocalizedString(); } }
        public string ResponderChatHeaderReloadTitle { get { return GetLocalizedString(); } }
        /// <summary>
        /// The running notification follows the same Content, Ticker and Title pattern as the other
        /// notification sets, using three keys with the SafeZoneRunning prefix.
        /// </summary>
        public string SafeZoneRunningNotificationContent { get { return GetLocalizedString(); } }
        public string SafeZoneRunningNotificationTicker { get { return GetLocalizedString(); } }
        public string SafeZoneRunningNotificationTitle { get { return GetLocalizedString(); } }
        public string SetTimeButton { get { return GetLocalizedString(); } }
        public string SignInAccountDisabledAlertViewMessage { get { return GetLocalizedString(); } }
        public string SignInAccountDisabledAlertViewTitle { get { return GetLocalizedString(); } }
        public string SignInEmailLabelText { get { return GetLocalizedString(); } }
        public string SignInInvalidCredentialsAlertViewMessage { get { return GetLocalizedString(); } }
        public string SignInInvalidCredentialsAlertViewTitle { get { return GetLocalizedString(); } }
        /// <summary>
        /// SignInPasswordHide and SignInPasswordShow are two keys for the two states of one toggle.
        /// The caller reads whichever matches the current state.
        /// </summary>
        public string SignInPasswordHide { get { return GetLocalizedString(); } }
        public string SignInPasswordLabelText { get { return GetLocalizedString(); } }
        public string SignInPasswordShow { get { return GetLocalizedString(); } }
        /// <summary>
        /// The pre-registered text is split into two numbered keys, SignInPreRegisteredMessage1 and
        /// SignInPreRegisteredMessage2, plus a title. Each part is looked up on its own.
        /// </summary>
        public string SignInPreRegisteredMessage1 { get { return GetLocalizedString(); } }
        public string SignInPreRegisteredMessage2 { get { return GetLocalizedString(); } }
        public string SignInPreRegisteredTitle { get { return GetLocalizedString(); } }
        public string SignInPrivacyPolicyButton { get { return GetLocalizedString(); } }
        public string SignInResendEmailOperationDescription { get { return GetLocalizedString(); } }
        public string SignInResetPasswordButton { get { return GetLocalizedString(); } }
        public string SignInSavingCredentialsOperationDescription { get { return GetLocalizedString(); } }
        public string SignInSavingSafeZonesOperationDescription { get { return GetLocalizedString(); } }
        public string SignInSignInButton { get { return GetLocalizedString(); } }
        public string SignInSigningInOperationDescription { get { return GetLocalizedString(); } }
        /// <summary>
        /// The sign-out dialog texts cover an alert still active, a checked-in state and a plain
        /// confirmation, each with its own message key. SignOutConfirmAlertViewSignOutButton is
        /// separate from the generic buttons.
        /// </summary>
        public string SignOutAlertStillActiveAlertViewMessage { get { return GetLocalizedString(); } }
        public string SignOutAlertViewTitle { get { return GetLocalizedString(); } }
        public string SignOutCheckedInAlertViewMessage { get { return GetLocalizedString(); } }
        public string SignOutConfirmAlertViewMessage { get { return GetLocalizedString(); } }
        public string SignOutConfirmAlertViewSignOutButton { get { return GetLocalizedString(); } }
        public string SignOutConfirmAlertViewTitle { get { return GetLocalizedString(); } }
        public string SignOutSigningOutOperationDescription { get { return GetLocalizedString(); } }
        public string SignUpCancelAlertViewMessage { get { return GetLocalizedString(); } }
        public string SignUpCancelAlertViewTitle { get { return GetLocalizedString(); } }
        public string SignUpChoosePhotoClear { get { return GetLocalizedString(); } }
        /// <summary>
        /// The confirm-password help has one key for an empty field and one for a mismatch. No
        /// validation logic here decides which of the two applies.
        /// </summary>
        public string SignUpConfirmPasswordDoesNotMatchValidationHelp { get { return GetLocalizedString(); } }
        public string SignUpConfirmPasswordEmptyValidationHelp { get { return GetLocalizedString(); } }
        public string SignUpEmailAlreadyRegisteredValidationError { get { return GetLocalizedString(); } }
        public string SignUpGettingLocationOperationDescription { get { return GetLocalizedString(); } }
        public string SignUpMobileNumberValidationHelp { get { return GetLocalizedString(); } }
        public string SignUpMobilePhoneConditions { get { return GetLocalizedString(); } }
        public string SignUpOptionalTextFieldPlaceholder { get { return GetLocalizedString(); } }
        /// <summary>
        /// The no-safe-zones error exists in a with-email and a without-email form under two keys.
        /// The reader chooses between them.
        /// </summary>
        public string SignUpNoSafeZonesFoundWithEmailErrorText { get { return GetLocalizedString(); } }
        public string SignUpNoSafeZonesFoundWithoutEmailErrorText { get { return GetLocalizedString(); } }
        public string SignUpPasswordTooShortValidationHelp { get { return GetLocalizedString(); } }
        public string SignUpRequiredTextFieldPlaceholder { get { return GetLocalizedString(); } }
        public string SignUpRetrievingEulaOperationDescription { get { return GetLocalizedString(); } }
        public string SignUpRetrievingFormOperationDescription { get { return GetLocalizedString(); } }
        public string SignUpRetrievingGroupsOperationDescription { get { return GetLocalizedString(); } }
        public string SignUpRetrievingSafeZonesOperationDescription { get { return GetLocalizedString(); } }
        public string SignUpSavingSafeZoneOperationDescription { get { return GetLocalizedString(); } }
        public string SignUpSigningUpOperationDescription { get { return GetLocalizedString(); } }
        public string SignUpUploadingPhotoOperationDescription { get { return GetLocalizedString(); } }
        /// <summary>
        /// Returns AlertViewCancelButton, so the lookup key becomes "AlertViewCancelButton" and
        /// this button shows the same text as generic dialog cancel buttons. Reading this property
        /// does not request a key named "SmsConfirmationCancelButton".
        /// </summary>
        public string SmsConfirmationCancelButton { get { return AlertViewCancelButton; } }
        /// <summary>
        /// This likewise resolves through AlertViewOkButton. Only the SMS content and title below
        /// have SMS-specific keys.
        /// </summary>
        public string SmsConfirmationOkButton { get { return AlertViewOkButton; } }
        public string SmsConfirmationContent { get { return GetLocalizedString(); } }
        public string SmsConfirmationTitle { get { return GetLocalizedString(); } }
        public string SmsDiagnosticsNoNetwork { get { return GetLocalizedString(); } }
        public string SmsDiagnosticsReady { get { return GetLocalizedString(); } }
        public string SmsDiagnosticsUnsupported { get { return GetLocalizedString(); } }
        public string TelephonyDiagnosticsNoNetwork { get { return GetLocalizedString(); } }
        public string TelephonyDiagnosticsReady { get { return GetLocalizedString(); } }
        public string TelephonyDiagnosticsUnsupported { get { return GetLocalizedString(); } }
        /// <summary>
        /// The Test variants are keys separate from their live counterparts, such as
        /// AlertActivatingSafeZoneNameLabelText and CallActivatingSafeZoneNameLabelText. A test
        /// screen can therefore show different wording.
        /// </summary>
        public string TestAlertActivatingSafeZoneNameLabelText { get { return GetLocalizedString(); } }
        public string TestAreaSafeZoneNameLabelText { get { return GetLocalizedString(); } }
        public string TestCallActivatingSafeZoneNameLabelText { get { return GetLocalizedString(); } }
        /// <summary>
        /// The tip report labels are independent keys. Each one, such as TipsSendAnonymouslyLabel,
        /// is requested by its full name on every read.
        /// </summary>
        public string TipsAddPhotoLabel { get { return GetLocalizedString(); } }
        public string TipsConfirmAlertButtonText { get { return GetLocalizedString(); } }
        public string TipsConfirmAlertMessage { get { return GetLocalizedString(); } }
        public string TipsConfirmAlertTitle { get { return GetLocalizedString(); } }
        public string TipsLocationLabel { get { return GetLocalizedString(); } }
        public string TipsRemoveLabel { get { return GetLocalizedString(); } }
        public string TipsReportSomethingLabel { get { return GetLocalizedString(); } }
        public string TipsReportTipLabel { get { return GetLocalizedString(); } }
        public string TipsSeeItSayItLabel { get { return GetLocalizedString(); } }
        public string TipsSelectCategoryLabel { get { return GetLocalizedString(); } }
        public string TipsSendAnonymouslyLabel { get { return GetLocalizedString(); } }
        public string TipsSendLabel { get { return GetLocalizedString(); } }
        public string TipsSendReportLabel { get { return GetLocalizedString(); } }
        public string TipsSentByLabel { get { return GetLocalizedString(); } }
        public string TipsShareLocationLabel { get { return GetLocalizedString(); } }
        public string TipsTipInformationLabel { get { return GetLocalizedString(); } }
        public string TipsChangeLocationLabel { get { return GetLocalizedString(); } }
        /// <summary>
        /// The torch has an available label and an unavailable label under two keys. Nothing here
        /// checks whether a torch exists.
        /// </summary>
        public string TorchAvailableButton { get { return GetLocalizedString(); } }
        public string TorchUnavailableButton { get { return GetLocalizedString(); } }
        /// <summary>
        /// The version notification has a body, a title and four choice keys: never, not now, skip
        /// and update. Acting on the choice happens outside this class.
        /// </summary>
        public string VersionNotificationBody { get { return GetLocalizedString(); } }
        public string VersionNotificationNever { get { return GetLocalizedString(); } }
        public string VersionNotificationNotNow { get { return GetLocalizedString(); } }
        public string VersionNotificationSkip { get { return GetLocalizedString(); } }
        public string VersionNotificationTitle { get { return GetLocalizedString(); } }
        public string VersionNotificationUpdate { get { return GetLocalizedString(); } }
        public string WelcomeEmailLabelText { get { return GetLocalizedString(); } }
        public string WelcomeNextButton { get { return GetLocalizedString(); } }
        /// <summary>
        /// CheckInTimerDescription, CheckInTimerDescriptionWarning and
        /// CheckInTimerDescriptionWarningExtended are three unrelated strings to this class.
        /// Choosing among them, and whether to show the direct-input texts, is left to the code
        /// reading them.
        /// </summary>
        public string CheckInTimerDescription { get { return GetLocalizedString(); } }
        public string CheckInTimerDescriptionWarning { get { return GetLocalizedString(); } }
        public string CheckInTimerDescriptionWarningExtended { get { return GetLocalizedString(); } }
        public string CheckInTimerDirectDescription { get { return GetLocalizedString(); } }
        public string CheckInTimerDirectTimeInput { get { return GetLocalizedString(); } }
        /// <summary>
        /// The low-battery warning for this device is keyed apart from the
        /// AlertDeviceLowBatteryWarning texts higher up, so the two sets can differ and are edited
        /// independently.
        /// </summary>
        public string LowBatteryAlertWarningTitle { get { return GetLocalizedString(); } }
        public string LowBatteryAlertWarningThisDeviceMessage { get { return GetLocalizedString(); } }
    }
}
