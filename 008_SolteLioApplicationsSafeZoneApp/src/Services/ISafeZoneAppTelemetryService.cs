/*
 * Declares a set of void methods named On plus an area (Alert, Main, Menu, Permission,
 * RecommendEmergency, SignIn, SignUp, Welcome, Wellbeing) plus an event. No method returns a
 * value, so a call gives its caller nothing to act on. The interface also inherits IService, so an
 * implementation must meet that contract as well.
 */
using SolteLio.UI;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    public interface ISafeZoneAppTelemetryService : IService
    {
        void OnAlertCallPressed();
        void OnAlertCancelPressed();
        void OnAlertChatPressed();

        void OnAlertDevicesDevicePaired();
        void OnAlertDevicesDeviceUnpaired();

        void OnAlertDevicesNeedsBackgroundLocation();

        void OnAlertFailedCallPressed();
        void OnAlertFailedCancelPressed();
        void OnAlertFailedRetryPressed();
        void OnMainAlertActivated();

        /// <summary>
        /// This is the only method here that takes an argument. The alert type is passed as a plain
        /// string, so callers and implementations must agree on its values without help from the
        /// compiler.
        /// </summary>
        void OnMainAlertButtonPressed(string alertType);

        void OnMainAlertCountdownCanceled();
        void OnMainAlertCountdownStarted();
        void OnMainAlertPanicActivation();
        void OnMainBusesPressed();
        void OnMainAlertPermissionsDenied();
        void OnMainCheckInPermissionsDenied();
        void OnMainCheckInPressed();
        void OnMainCheckInStarted();
        void OnMainCheckInStopped();
        void OnMainCheckInTimerCanceled();
        void OnMainCheckInTimerConfirmed();
        void OnMainCheckInTimerEscalated();
        void OnMainCheckInTimerNeedsBackgroundLocation();
        void OnMainCheckInTimerPressed();
        void OnMainInformationPressed();
        void OnMainWellBeingPressed();
        void OnMainMapPressed();
        void OnMainReportTipPressed();
        void OnMainReportTipPreselectedCategoryPressed();
        void OnMainTorchPressed();
        void OnMenuAlertDevicesPressed();
        void OnMenuBusesPressed();
        void OnMenuDiagnosticsPressed();
        void OnMenuFeedbackPressed();
        void OnMenuInformationPressed();
        void OnMenuNotificationsPressed();
        void OnMenuPrivacyPolicyPressed();
        void OnMenuProfilePressed();
        void OnMenuRegionsPressed();
        void OnMenuSettingsPressed();
        void OnMenuAddOrganizationPressed();
        void OnMenuSignOutPressed();
        void OnMenuTermsAndConditionsPressed();
        void OnMenuReportTipPressed();
        void OnMenuVersionPressed();

        void OnNotificationsManageGroupsPressed();

        /// <summary>
        /// Calls permission has two outcomes, while location permission has five (Allowed,
        /// AllowedAlways, AllowedWhenInUse, Denied, Restricted). Each outcome is its own method, so
        /// a new outcome needs a new method.
        /// </summary>
        void OnPermissionCallsAllowed();
        void OnPermissionCallsDenied();

        void OnPermissionLocationAllowed();
        void OnPermissionLocationAllowedAlways();
        void OnPermissionLocationAllowedWhenInUse();
        void OnPermissionLocationDenied();
        void OnPermissionLocationRestricted();

        void OnRecommendEmergencyAlertSecurityPressed();

        void OnRecommendEmergencyCallEmergencyPressed();
        void OnRecommendEmergencyCancelPressed();
        void OnSignInPresented();
        void OnSignUpCanceled();
        void OnSignUpEulaAccepted();
        void OnSignUpEulaDeclined();
        void OnSignUpEulaPresented();
        void OnSignUpPresented();
        void OnWelcomePresented();
        /// <summary>
        /// Wellbeing contact events are split into four methods (SMS, Link, Phone, Email), one per
        /// channel, separate from OnMainWellBeingPressed.
        /// </summary>
        void OnWellbeingSMSPressed();

        void OnWellbeingLinkPressed();
        void OnWellbeingPhonePressed();

        void OnWellbeingEmailPressed();
    }
}
