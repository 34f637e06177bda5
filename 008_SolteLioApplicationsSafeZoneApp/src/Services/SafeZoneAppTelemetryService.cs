/*
 * Turns UI and permission callbacks into fixed telemetry event names and hands them to a
 * background queue. A subclass sends each name through LogEventAsync. Every public On… method only
 * enqueues a string, so callers never wait on delivery. The queue is created in the constructor
 * and feeds LogEventInternalAsync, which catches and traces any failure from the subclass.
 * Disposing the service disposes the queue before the base disposal runs.
 */
using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using System.Threading.Tasks;

namespace SolteLio.Applications.SafeZoneApp.Services
{
    [CancelAsync]
    public abstract class SafeZoneAppTelemetryService : Service, ISafeZoneAppTelemetryService
    {
        /// <summary>
        /// Created once in the constructor and shared by every On… method. Its handler is
        /// LogEventInternalAsync, and it is disposed in OnDisposing.
        /// </summary>
        private readonly QueueTask<string> _eventsTask;

        /// <summary>
        /// The subclass hook that performs the actual send for one event name. Exceptions it throws
        /// are caught and traced by LogEventInternalAsync rather than reaching the queue.
        /// </summary>
        [CancelAsync]
        protected abstract Task LogEventAsync(string eventName, AsyncOptions asyncOptions = null);

        /// <summary>
        /// The queue starts here, so any subclass gets a running queue before its own constructor
        /// body runs. Because LogEventAsync is virtual, it can be called before the subclass
        /// constructor has finished if an item is enqueued that early.
        /// </summary>
        protected SafeZoneAppTelemetryService()
        {
            _eventsTask = QueueTask.StartNew<string>(LogEventInternalAsync);
        }

        protected override void OnDisposing()
        {
            // The empty using block exists only to dispose _eventsTask. It runs before
            // base.OnDisposing so the queue is torn down while the rest of the service is still
            // intact.
            using (_eventsTask)
            {
            }

            base.OnDisposing();
        }

        /// <summary>
        /// The queue's handler for one item: it forwards the name and the cancellation options to
        /// LogEventAsync. ConfigureAwait(false) keeps the continuation off any captured context.
        /// </summary>
        private async Task LogEventInternalAsync(string item, [CancelAsync]AsyncOptions asyncOptions)
        {
            try
            {
                await LogEventAsync(item, asyncOptions).ConfigureAwait(false);
            }
            catch (System.Exception e)
            {
                // Every exception type is caught, and the log message includes the event name. A
                // failed send is therefore only traced and not retried, for example a network
                // error while tracking "Menu: Feedback Pressed".
                Tracer.For(this).With(e).Error($"Failed to push telemetry event '{item}'.");
            }
        }

        /// <summary>
        /// From here on, each public method enqueues one event name and returns at once. Names
        /// follow "Screen: Action" and are the strings the subclass reports, so renaming one
        /// changes the reported event.
        /// </summary>
        public void OnAlertCallPressed()
        {
            _eventsTask.Enqueue("Alert: Call Pressed");
        }

        public void OnAlertCancelPressed()
        {
            _eventsTask.Enqueue("Alert: Cancel Pressed");
        }

        public void OnAlertChatPressed()
        {
            _eventsTask.Enqueue("Alert: Chat Pressed");
        }

        public void OnAlertDevicesDevicePaired()
        {
            _eventsTask.Enqueue("Alert Devices: Device Paired");
        }

        public void OnAlertDevicesDeviceUnpaired()
        {
            _eventsTask.Enqueue("Alert Devices: Device Unpaired");
        }

        public void OnAlertDevicesNeedsBackgroundLocation()
        {
            _eventsTask.Enqueue("Alert Devices: Needs Background Location");
        }

        public void OnAlertFailedCallPressed()
        {
            _eventsTask.Enqueue("Alert Failed: Call Pressed");
        }

        public void OnAlertFailedCancelPressed()
        {
            _eventsTask.Enqueue("Alert Failed: Cancel Pressed");
        }

        public void OnAlertFailedRetryPressed()
        {
            _eventsTask.Enqueue("Alert Failed: Retry Pressed");
        }

        public void OnMainAlertActivated()
        {
            _eventsTask.Enqueue("Main: Alert Activated");
        }

        /// <summary>
        /// This is the only event name built from input; all others are constants.
        /// </summary>
        public void OnMainAlertButtonPressed(string alertType)
        {
            // The name is formatted with the invariant culture. For example, alertType "Fire"
            // gives "Main: Alert Button Pressed (Fire)", and a null alertType yields empty
            // parentheses.
            _eventsTask.Enqueue(Culture.Invariant($"Main: Alert Button Pressed ({alertType})"));
        }

        public void OnMainAlertCountdownCanceled()
        {
            _eventsTask.Enqueue("Main: Alert Countdown Canceled");
        }

        public void OnMainAlertCountdownStarted()
        {
            _eventsTask.Enqueue("Main: Alert Countdown Started");
        }

        /// <summary>
        /// This method is named for panic activation, but the name it enqueues is "Main: Alert
        /// Activation".
        /// </summary>
        public void OnMainAlertPanicActivation()
        {
            _eventsTask.Enqueue("Main: Alert Activation");
        }

        public void OnMainBusesPressed()
        {
            _eventsTask.Enqueue("Main: Buses Pressed");
        }

        public void OnMainAlertPermissionsDenied()
        {
            _eventsTask.Enqueue("Main: Alert Permissions Denied");
        }

        public void OnMainCheckInPermissionsDenied()
        {
            _eventsTask.Enqueue("Main: Check-In Permissions Denied");
        }

        public void OnMainCheckInPressed()
        {
            _eventsTask.Enqueue("Main: Check-In Pressed");
        }

        public void OnMainCheckInStarted()
        {
            _eventsTask.Enqueue("Main: Check-In Started");
        }

        public void OnMainCheckInStopped()
        {
            _eventsTask.Enqueue("Main: Check-In Stopped");
        }

        public void OnMainCheckInTimerCanceled()
        {
            _eventsTask.Enqueue("Main: Check-In Timer Canceled");
        }

        public void OnMainCheckInTimerConfirmed()
        {
            _eventsTask.Enqueue("Main: Check-In Timer Confirmed");
        }

        public void OnMainCheckInTimerEscalated()
        {
            _eventsTask.Enqueue("Main: Check-In Timer Escalated");
        }

        public void OnMainCheckInTimerNeedsBackgroundLocation()
        {
            _eventsTask.Enqueue("Main: Check-In Timer Needs Background Location");
        }

        public void OnMainCheckInTimerPressed()
        {
            _eventsTask.Enqueue("Main: Check-In Timer Pressed");
        }

        public void OnMainInformationPressed()
        {
            _eventsTask.Enqueue("Main: Information Pressed");
        }

        public void OnMainWellBeingPressed()
        {
            _eventsTask.Enqueue("Main: Wellbeing Pressed");
        }

        public void OnMainMapPressed()
        {
            _eventsTask.Enqueue("Main: Map Pressed");
        }

        public void OnMainReportTipPressed()
        {
            _eventsTask.Enqueue("Main: Report Tip Pressed");
        }

        public void OnMainReportTipPreselectedCategoryPressed()
        {
            _eventsTask.Enqueue("Main: Report Tip Preselected Category Pressed");
        }

        public void OnMainTorchPressed()
        {
            _eventsTask.Enqueue("Main: Torch Pressed");
        }

        /// <summary>
        /// The Menu events mark which side-menu item was chosen. Each is a separate event name, not
        /// one event with a parameter.
        /// </summary>
        public void OnMenuAlertDevicesPressed()
        {
            _eventsTask.Enqueue("Menu: Alert Devices Pressed");
        }

        public void OnMenuBusesPressed()
        {
            _eventsTask.Enqueue("Menu: Buses Pressed");
        }

        public void OnMenuDiagnosticsPressed()
        {
            _eventsTask.Enqueue("Menu: Diagnostics Pressed");
        }

        public void OnMenuFeedbackPressed()
        {
            _eventsTask.Enqueue("Menu: Feedback Pressed");
        }

        public void OnMenuInformationPressed()
        {
            _eventsTask.Enqueue("Menu: Information Pressed");
        }

        public void OnMenuNotificationsPressed()
        {
            _eventsTask.Enqueue("Menu: Notifications Pressed");
        }

        public void OnMenuPrivacyPolicyPressed()
        {
            _eventsTask.Enqueue("Menu: PrivacyPolicy Pressed");
        }

        public void OnMenuProfilePressed()
        {
            _eventsTask.Enqueue("Menu: Profile Pressed");
        }

        public void OnMenuRegionsPressed()
        {
            _eventsTask.Enqueue("Menu: Regions Pressed");
        }

        public void OnMenuSettingsPressed()
        {
            _eventsTask.Enqueue("Menu: Settings Pressed");
        }

        public void OnMenuAddOrganizationPressed()
        {
            _eventsTask.Enqueue("Menu: Add Organization Pressed");
        }

        public void OnMenuSignOutPressed()
        {
            _eventsTask.Enqueue("Menu: Sign Out Pressed");
        }

        public void OnMenuTermsAndConditionsPressed()
        {
            _eventsTask.Enqueue("Menu: Terms and Conditions Pressed");
        }

        public void OnMenuReportTipPressed()
        {
            _eventsTask.Enqueue("Menu: Report Tip Pressed");
        }

        public void OnMenuVersionPressed()
        {
            _eventsTask.Enqueue("Menu: Version Pressed");
        }

        /// <summary>
        /// The event name here reads "Managed Groups" while the method name says ManageGroups.
        /// Reports use the enqueued string.
        /// </summary>
        public void OnNotificationsManageGroupsPressed()
        {
            _eventsTask.Enqueue("Notifications: Managed Groups Pressed");
        }

        /// <summary>
        /// The Permission events record each outcome of a permission prompt. Location has five
        /// distinct outcomes: allowed, allowed always, allowed when in use, denied and restricted.
        /// </summary>
        public void OnPermissionCallsAllowed()
        {
            _eventsTask.Enqueue("Permission: Calls Allowed");
        }

        public void OnPermissionCallsDenied()
        {
            _eventsTask.Enqueue("Permission: Calls Denied");
        }

        public void OnPermissionLocationAllowed()
        {
            _eventsTask.Enqueue("Permission: Location Allowed");
        }

        public void OnPermissionLocationAllowedAlways()
        {
            _eventsTask.Enqueue("Permission: Location Allowed (Always)");
        }

        public void OnPermissionLocationAllowedWhenInUse()
        {
            _eventsTask.Enqueue("Permission: Location Allowed (When In Use)");
        }

        public void OnPermissionLocationDenied()
        {
            _eventsTask.Enqueue("Permission: Location Denied");
        }

        public void OnPermissionLocationRestricted()
        {
            _eventsTask.Enqueue("Permission: Location Restricted");
        }

        public void OnPermissionSmsAllowed()
        {
            _eventsTask.Enqueue("Permission: SMS Allowed");
        }

        public void OnPermissionSmsDenied()
        {
            _eventsTask.Enqueue("Permission: SMS Denied");
        }

        /// <summary>
        /// The Recommend Emergency events record which of its three choices was taken.
        /// </summary>
        public void OnRecommendEmergencyAlertSecurityPressed()
        {
            _eventsTask.Enqueue("Recommend Emergency: Alert Security Pressed");
        }

        public void OnRecommendEmergencyCallEmergencyPressed()
        {
            _eventsTask.Enqueue("Recommend Emergency: Call Emergency Pressed");
        }

        public void OnRecommendEmergencyCancelPressed()
        {
            _eventsTask.Enqueue("Recommend Emergency: Cancel Pressed");
        }

        /// <summary>
        /// The SignIn, SignUp and Welcome events mark screens being shown and the choices made on
        /// the sign-up licence step.
        /// </summary>
        public void OnSignInPresented()
        {
            _eventsTask.Enqueue("SignIn: Presented");
        }

        public void OnSignUpCanceled()
        {
            _eventsTask.Enqueue("SignUp: Canceled");
        }

        public void OnSignUpEulaAccepted()
        {
            _eventsTask.Enqueue("SignUp: Eula Accepted");
        }

        public void OnSignUpEulaDeclined()
        {
            _eventsTask.Enqueue("SignUp: Eula Declined");
        }

        public void OnSignUpEulaPresented()
        {
            _eventsTask.Enqueue("SignUp: Eula Presented");
        }

        public void OnSignUpPresented()
        {
            _eventsTask.Enqueue("SignUp: Presented");
        }

        public void OnWelcomePresented()
        {
            _eventsTask.Enqueue("Welcome: Presented");
        }

        /// <summary>
        /// The Wellbeing Assistance events record which contact channel was chosen: SMS, link,
        /// phone or email. Their prefix differs from the "Main: Wellbeing Pressed" event above.
        /// </summary>
        public void OnWellbeingSMSPressed()
        {
            _eventsTask.Enqueue("Wellbeing Assistance: SMS Pressed");
        }

        public void OnWellbeingLinkPressed()
        {
            _eventsTask.Enqueue("Wellbeing Assistance: Link Pressed");
        }

        public void OnWellbeingPhonePressed()
        {
            _eventsTask.Enqueue("Wellbeing Assistance: Phone Pressed");
        }

        public void OnWellbeingEmailPressed()
        {
            _eventsTask.Enqueue("Wellbeing Assistance: Email Pressed");
        }
    }
}
