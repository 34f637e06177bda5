/*
 * Declares a large set of get-only string properties and combines seventeen narrower string
 * interfaces into one contract, so a single implementing object can serve every consumer. Code
 * that needs strings from one area can depend on the narrower base interface, and code that needs
 * several areas takes this one. Nothing here says how a value is produced or whether it may change
 * between reads, for example after a language switch; the implementing class decides that. Member
 * order has no meaning in C#, so regrouping these lines changes no behavior.
 */
namespace SolteLio.Applications.SafeZoneApp.Services
{
    using SolteLio.Applications.Services;
    using SolteLio.Telephony;

    /// <summary>
    /// An implementing class must supply every member of all seventeen base interfaces as well as
    /// the members below. Adding a member anywhere in this hierarchy breaks compilation of each
    /// implementation until the member is added there too, and removing one breaks every caller
    /// that reads it.
    /// </summary>
    public interface ISafeZoneAppI18nService
      : IVersionNotificationI18nService,
        IDiagnosticsI18nService,
        IErrorI18nService,
        IAlertDeviceConnectivityI18nService,
        ICheckInNotificationI18nService,
        ISmsProviderStrings,
        IDataFormI18nService,
        IDevicePermissionsI18nService,
        IAlertFeedbackI18nService,
        IEulaI18nService,
        IAlertTile18nService,
        ISafeZoneAppPhotoPickerI18nService,
        IChatI18nService,
        ITipsI18nService,
        ILowBatteryNotificationI18nService,
        IResponderChatI18nService,
        IDeleteAccountI18nService
    {
        /// <summary>
        /// Most members ending in AlertViewTitle have an AlertViewMessage partner with the same
        /// prefix, as the four Account pairs here do. A few messages, such as
        /// SignOutCheckedInAlertViewMessage, have no title, so the type does not enforce any
        /// pairing.
        /// </summary>
        string AccountCancelVerificationAlertViewMessage { get; }
        string AccountCancelVerificationAlertViewTitle { get; }
        /// <summary>
        /// Members ending in OperationDescription recur across the Account, PasswordReset, Profile,
        /// SignIn, SignOut and SignUp groups. Searching by that suffix finds all of them when one
        /// wording rule must apply to every one.
        /// </summary>
        string AccountCheckingOperationDescription { get; }
        string AccountNotAuthorizedAlertViewMessage { get; }
        string AccountNotAuthorizedAlertViewTitle { get; }
        string AccountNotRegisteredAlertViewMessage { get; }
        string AccountNotRegisteredAlertViewTitle { get; }
        string AccountPendingAlertViewMessage { get; }
        string AccountPendingAlertViewTitle { get; }
        string AccountSendingVerificationEmailOperationDescription { get; }
        string AlertActivatingSafeZoneNameLabelText { get; }
        /// <summary>
        /// Each of the seven NotificationContent members (AlertActive, AlertDeviceSearching,
        /// CheckedIn, CheckingIn, CheckingOut, CheckinReady, SafeZoneRunning) has a matching Ticker
        /// and Title member. A new notification of this shape therefore needs all three.
        /// </summary>
        string AlertActiveNotificationContent { get; }
        string AlertActiveNotificationTicker { get; }
        string AlertActiveNotificationTitle { get; }
        /// <summary>
        /// The AlertCall...Button members give one label per call target, including an Unavailable
        /// form. Nothing indexes them by key, so a new target needs its own property here and in
        /// every implementation.
        /// </summary>
        string AlertCallAmbulanceButton { get; }
        string AlertCallEmergencyButton { get; }
        string AlertCallOperatorButton { get; }
        string AlertCallParamedicsButton { get; }
        string AlertCallPoliceButton { get; }
        string AlertCallSecurityButton { get; }
        string AlertCallUnavailableButton { get; }
        string AlertCallQuasarelFirstAidButton { get; }
        string AlertCallQuasarelSecurityButton { get; }
        string AlertCancelAlertViewMessage { get; }
        string AlertCancelAlertViewTitle { get; }
        string AlertCancelButton { get; }
        string AlertCurrentlyActiveLocalNotificationAlertBody { get; }
        /// <summary>
        /// These three default labels match by name the EmergencyIcon, FirstAidIcon and HelpIcon
        /// properties of ISafeZoneAppImageService, and each of those icons also has an Activating
        /// form.
        /// </summary>
        string AlertDefaultEmergencyButton { get; }
        string AlertDefaultFirstAidButton { get; }
        string AlertDefaultHelpButton { get; }
        /// <summary>
        /// The AlertDevices members cover the Connect, Connecting, Connected, Disconnect,
        /// Disconnecting and NotConnected steps. The AlertDeviceSearchingNotification triad sorts
        /// among them alphabetically but follows the Content, Ticker and Title pattern.
        /// </summary>
        string AlertDevicesAvailableHeading { get; }
        string AlertDevicesCancel { get; }
        string AlertDevicesConnect { get; }
        string AlertDevicesConnectedDescription { get; }
        string AlertDevicesConnectedHeading { get; }
        string AlertDevicesConnectingDescription { get; }
        string AlertDevicesDisconnect { get; }
        string AlertDevicesDisconnectingDescription { get; }
        string AlertDeviceSearchingNotificationContent { get; }
        string AlertDeviceSearchingNotificationTicker { get; }
        string AlertDeviceSearchingNotificationTitle { get; }
        string AlertDevicesNotConnectedDescription { get; }
        /// <summary>
        /// Each of the four AlertError kinds (FeatureNotImplemented, Generic, OutOfBounds,
        /// RegistrationRequired) has a WithCallButton counterpart. A fifth kind needs both forms to
        /// keep that pairing complete.
        /// </summary>
        string AlertErrorFeatureNotImplemented { get; }
        string AlertErrorFeatureNotImplementedWithCallButton { get; }
        string AlertErrorGeneric { get; }
        string AlertErrorGenericWithCallButton { get; }
        string AlertErrorOutOfBounds { get; }
        string AlertErrorOutOfBoundsWithCallButton { get; }
        string AlertErrorRegistrationRequired { get; }
        string AlertErrorRegistrationRequiredWithCallButton { get; }
        /// <summary>
        /// These members name alert progress stages. Sending and Sent each have a Test counterpart
        /// (SendingTest, SentTest), so when one member of such a pair is edited, the other should
        /// be checked too.
        /// </summary>
        string AlertProgressAcknowledged { get; }
        string AlertProgressCanceling { get; }
        string AlertProgressCountdownText { get; }
        string AlertProgressGettingLocation { get; }
        string AlertProgressInactive { get; }
        string AlertProgressResolved { get; }
        string AlertProgressSending { get; }
        string AlertProgressSendingTest { get; }
        string AlertProgressSent { get; }
        string AlertProgressSentTest { get; }
        string AlertProgressTimeout { get; }
        string AlertUnavailableButton { get; }
        /// <summary>
        /// These four dialog labels (Cancel, No, Ok, Yes) carry no screen prefix, unlike most other
        /// button strings in this interface.
        /// </summary>
        string AlertViewCancelButton { get; }
        string AlertViewNoButton { get; }
        string AlertViewOkButton { get; }
        string AlertViewYesButton { get; }
        string BlockingOperationViewPleaseWaitLabelText { get; }
        string ButtonBuses { get; }
        string CallActivatingSafeZoneNameLabelText { get; }
        string CancelTimerButton { get; }
        string CheckedInNotificationContent { get; }
        string CheckedInNotificationTicker { get; }
        string CheckedInNotificationTitle { get; }
        /// <summary>
        /// The three CheckInButton strings differ only by suffix (none, CheckedIn, Expired), while
        /// CheckOutButton further down stands on its own.
        /// </summary>
        string CheckInButton { get; }
        string CheckInButtonCheckedIn { get; }
        string CheckInButtonExpired { get; }
        string CheckingInNotificationContent { get; }
        string CheckingInNotificationTicker { get; }
        string CheckingInNotificationTitle { get; }
        string CheckingOutNotificationContent { get; }
        string CheckingOutNotificationTicker { get; }
        string CheckingOutNotificationTitle { get; }
        string CheckinReadyNotificationContent { get; }
        string CheckinReadyNotificationTicker { get; }
        string CheckinReadyNotificationTitle { get; }
        /// <summary>
        /// The CheckInTimer members hold the timer texts. The description comes in plain, Warning
        /// and WarningExtended forms, and the input labels come as CountdownLabel and
        /// TimeOfDayLabel.
        /// </summary>
        string CheckInTimerAddNoteButtonText { get; }
        string CheckInTimerButton { get; }
        string CheckInTimerCountDown { get; }
        string CheckInTimerDescription { get; }
        string CheckInTimerDescriptionWarning { get; }
        string CheckInTimerDescriptionWarningExtended { get; }
        string CheckInTimerDirectDescription { get; }
        string CheckInTimerDirectTimeInput { get; }
        string CheckInTimerHoursShortHand { get; }
        /// <summary>
        /// IncapacityDetection has one label and four option texts (Crash, Enabled, Fall, Off). The
        /// option set is fixed by these properties rather than by a list, so a new option needs a
        /// new member.
        /// </summary>
        string CheckInTimerIncapacityDetectionOptionLabel { get; }
        string CheckInTimerIncapacityDetectionOptionsCrashOptionText { get; }
        string CheckInTimerIncapacityDetectionOptionsEnabledOptionText { get; }
        string CheckInTimerIncapacityDetectionOptionsFallOptionText { get; }
        string CheckInTimerIncapacityDetectionOptionsOffOptionText { get; }
        string CheckInTimerInputCountdownLabel { get; }
        string CheckInTimerInputTimeOfDayLabel { get; }
        string CheckInTimerMinutesShortHand { get; }
        string CheckOutButton { get; }
        string FormLabelEmail { get; }
        string FormLabelPassword { get; }
        string InformationSafeZoneNameLabelText { get; }
        /// <summary>
        /// Seven language names are declared here alongside LanguageInstructions. Supporting
        /// another language means adding a property, and the order in which they are listed has no
        /// effect.
        /// </summary>
        string LanguageDutch { get; }
        string LanguageEnglish { get; }
        string LanguageFrench { get; }
        string LanguageGerman { get; }
        string LanguageInstructions { get; }
        string LanguageWelsh { get; }
        string LanguageSpanish { get; }
        string LanguagePortuguese { get; }
        string LocalNotificationActionLaunch { get; }
        string MenuInformation { get; }
        string MenuProfileLoading { get; }
        string MenuVersionAvailable { get; }
        string MenuVersionChecking { get; }
        string MenuVersionUpToDate { get; }
        string MenuWellBeing { get; }
        string NotificationDefaultAlertViewMessage { get; }
        string NotificationNotNowButton { get; }
        string NotificationOpenChatButton { get; }
        string NotificationOpenLinkButton { get; }
        string NotificationUntitled { get; }
        string PasswordResetEmailSentAlertViewMessage { get; }
        string PasswordResetEmailSentAlertViewTitle { get; }
        string PasswordResetSendingEmailOperationDescription { get; }
        string PdfRendererNotEnabledMessage { get; }
        string PdfRendererNotSupportedMessage { get; }
        string PdfRendererOpenPdf { get; }
        string PdfRendererPageNumber { get; }
        string ProfileLoadingOperationDescription { get; }
        string ProfileUpdatingOperationDescription { get; }
        /// <summary>
        /// The three RecommendEmergency strings sit beside three RecommendEmergency methods in
        /// ISafeZoneAppTelemetryService (AlertSecurity, CallEmergency, Cancel).
        /// </summary>
        string RecommendEmergencyAmbulance { get; }
        string RecommendEmergencyPolice { get; }
        string RecommendEmergencySendAlertButton { get; }
        string RemoteNotificationRegistrationFailedAlertViewMessage { get; }
        string SafeZoneRunningNotificationContent { get; }
        string SafeZoneRunningNotificationTicker { get; }
        string SafeZoneRunningNotificationTitle { get; }
        string SetTimeButton { get; }
        string SignInAccountDisabledAlertViewMessage { get; }
        string SignInAccountDisabledAlertViewTitle { get; }
        string SignInEmailLabelText { get; }
        string SignInInvalidCredentialsAlertViewMessage { get; }
        string SignInInvalidCredentialsAlertViewTitle { get; }
        /// <summary>
        /// SignInPasswordHide and SignInPasswordShow form a Hide/Show pair, so a change to one
        /// should be checked against the other.
        /// </summary>
        string SignInPasswordHide { get; }
        string SignInPasswordLabelText { get; }
        string SignInPasswordShow { get; }
        /// <summary>
        /// The pre-registered message is split across Message1 and Message2 under one title, so a
        /// wording change may touch both.
        /// </summary>
        string SignInPreRegisteredMessage1 { get; }
        string SignInPreRegisteredMessage2 { get; }
        string SignInPreRegisteredTitle { get; }
        string SignInPrivacyPolicyButton { get; }
        string SignInResendEmailOperationDescription { get; }
        string SignInResetPasswordButton { get; }
        string SignInSavingCredentialsOperationDescription { get; }
        string SignInSavingSafeZonesOperationDescription { get; }
        string SignInSignInButton { get; }
        string SignInSigningInOperationDescription { get; }
        /// <summary>
        /// The SignOut group pairs one SignOutAlertViewTitle with two messages that have no title
        /// of their own, next to a separate Confirm set with its own title, message and button.
        /// </summary>
        string SignOutAlertStillActiveAlertViewMessage { get; }
        string SignOutAlertViewTitle { get; }
        string SignOutCheckedInAlertViewMessage { get; }
        string SignOutConfirmAlertViewMessage { get; }
        string SignOutConfirmAlertViewSignOutButton { get; }
        string SignOutConfirmAlertViewTitle { get; }
        string SignOutSigningOutOperationDescription { get; }
        string SignUpCancelAlertViewMessage { get; }
        string SignUpCancelAlertViewTitle { get; }
        string SignUpChoosePhotoClear { get; }
        /// <summary>
        /// Four SignUp members use the ValidationHelp suffix and
        /// SignUpEmailAlreadyRegisteredValidationError uses ValidationError, so both suffixes must
        /// be searched to find every validation string.
        /// </summary>
        string SignUpConfirmPasswordDoesNotMatchValidationHelp { get; }
        string SignUpConfirmPasswordEmptyValidationHelp { get; }
        string SignUpEmailAlreadyRegisteredValidationError { get; }
        string SignUpGettingLocationOperationDescription { get; }
        string SignUpMobileNumberValidationHelp { get; }
        string SignUpMobilePhoneConditions { get; }
        /// <summary>
        /// The Optional and Required placeholder variants are separate members, and
        /// NoSafeZonesFound comes in WithEmail and WithoutEmail forms.
        /// </summary>
        string SignUpOptionalTextFieldPlaceholder { get; }
        string SignUpNoSafeZonesFoundWithEmailErrorText { get; }
        string SignUpNoSafeZonesFoundWithoutEmailErrorText { get; }
        string SignUpPasswordTooShortValidationHelp { get; }
        string SignUpRequiredTextFieldPlaceholder { get; }
        string SignUpRetrievingEulaOperationDescription { get; }
        string SignUpRetrievingFormOperationDescription { get; }
        string SignUpRetrievingGroupsOperationDescription { get; }
        string SignUpRetrievingSafeZonesOperationDescription { get; }
        string SignUpSavingSafeZoneOperationDescription { get; }
        string SignUpSigningUpOperationDescription { get; }
        string SignUpUploadingPhotoOperationDescription { get; }
        /// <summary>
        /// TestAlertActivating and TestCallActivating match AlertActivatingSafeZoneNameLabelText
        /// and CallActivatingSafeZoneNameLabelText apart from the Test prefix.
        /// </summary>
        string TestAlertActivatingSafeZoneNameLabelText { get; }
        string TestAreaSafeZoneNameLabelText { get; }
        string TestCallActivatingSafeZoneNameLabelText { get; }
        string TorchAvailableButton { get; }
        string TorchUnavailableButton { get; }
        string WelcomeEmailLabelText { get; }
        string WelcomeNextButton { get; }
    }
}
