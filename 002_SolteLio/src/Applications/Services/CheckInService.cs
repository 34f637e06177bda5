/*
 * Keeps the user's check-in session in step with sign-in, permissions, configuration and the
 * check-in agent. The constructor builds a SafeZoneCheckInAgent, restores or wipes persisted
 * check-in values depending on saved credentials, then wires change notifications. Agent changes
 * are persisted through SaveState and re-evaluated by EnableDisable. EnableDisable acquires or
 * releases disposable handles for geofencing, the client channel, battery statistics and realtime
 * or profile locations. The public members forward to the agent or read configuration flags, and
 * CheckIn and CheckOut apply the demand and auto-session rules before calling the agent.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Messaging;
using SolteLio.Reactive;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Events;
using SolteLio.SafeZone.CheckIns.Application;
using SolteLio.SafeZone.CheckIns.Protocol;
using SolteLio.SafeZone.Core.Application;
using SolteLio.Services;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using SolteLio.UI.ComponentModel;
using SolteLio.Applications.Services.Events;

namespace SolteLio.Applications.Services
{
    /// <summary>
    /// Each nullable handle field below is non-null exactly while its resource is held;
    /// EnableDisable and OnDisposing are the only places that release them.
    /// </summary>
    public class CheckInService : Service, ICheckInService
    {
        /// <summary>
        /// Fallback for MaxCheckinTimer, in hours, when the zone does not supply a value.
        /// </summary>
        public const Int32 DefaultMaxCheckinTimerHours = 24;
        private readonly CheckInServiceSettings _settings;
        private IDisposable _batteryStatisticsSubscription;
        private IDisposable _enableClientSubscription;
        private IDisposable _enableGeofenceSubscription;
        private IDisposable _enableProfileLocationsSubscription;
        private IDisposable _enableRealtimeLocationsSubscription;

        [Preserve]
        public CheckInService([NotNull] CheckInServiceSettings settings)
        {
            _settings = settings.AsSealed();
            Agent = new SafeZoneCheckInAgent(new SafeZoneCheckInAgentSettings(settings.SafeZoneService.TransitionMonitor, settings.LocationService.Provider, settings.CheckInClientService.CheckInClient));
            // Restoring happens before any subscription is made, so the assignments in
            // ApplySavedState do not trigger SaveState or EnableDisable.
            if (_settings.SignInService.HasSavedCredentials)
                ApplySavedState();
            else
                ClearSavedState();

            // Re-raises each agent location update on the shared event broker as
            // CheckInLocationUpdated.
            Subscribe(Agent.LocationUpdated, x => _settings.EventBrokerService.EventBroker.Raise(new CheckInLocationUpdated(x)));
            Link(Agent, x => nameof(x.State), nameof(State));
            Link(Agent, x => nameof(x.EscalateTimestamp), nameof(EscalateTimestamp));
            Link(Agent, x => nameof(x.UserNote), nameof(UserNote));
            Link(Agent, x => nameof(x.IsInsideAutoCheckInRegion), nameof(IsInsideAutoRegion));
            // These inputs all feed EnableDisable's decision, so a change in any of them
            // re-evaluates which handles are held.
            Subscribe(Agent, x => nameof(x.State), EnableDisable);
            Subscribe(_settings.DevicePermissionsService, x => nameof(x.HasBackgroundLocationPermission), EnableDisable);
            Subscribe(_settings.SignInService, x => nameof(x.State), EnableDisable);
            Subscribe(_settings.ConfigService, x => nameof(x.IsAutoCheckInEnabled), EnableDisable);
            Subscribe(_settings.ConfigService, x => nameof(x.IsAutoCheckInForced), EnableDisable);
            // Moving inside or outside a zone changes the feature field value, so the escalation
            // modes are re-read on each Inside change.
            Link(_settings.SafeZoneService.TransitionMonitor, x => nameof(x.Inside), nameof(CheckInZoneExitEscalateModes));
            this.Bind(this, x => nameof(x.CheckInZoneExitEscalateModes), x => x.CheckInZoneExitEscalateModes, x =>
                {
                    // A sequence of ["auto", "manual"] yields Auto | Manual, ["manual"] yields
                    // Manual, and an empty sequence leaves the agent with no modes.
                    SafeZoneCheckInZoneExitEscalateModes modes = 0;
                    if (x.Contains("auto"))
                        modes |= SafeZoneCheckInZoneExitEscalateModes.Auto;
                    if (x.Contains("manual"))
                        modes |= SafeZoneCheckInZoneExitEscalateModes.Manual;
                    Agent.ZoneExitEscalateModes = modes;
                });
            // A LocationRefreshRequested event on the broker makes the agent fetch a fresh
            // location.
            Listen<LocationRefreshRequested>(settings.EventBrokerService.EventBroker, Agent.UpdateLocation);
            Subscribe(_settings.LocationService, x => nameof(x.IsStarted), EnableDisable);
            // Any agent property change writes the whole persisted state back to configuration.
            Subscribe(Agent.PropertyChanged, SaveState);
            Subscribe(Agent, x => nameof(x.HasPendingUpdate), OnHasPendingUpdateChanged);
            Subscribe(Agent, x => nameof(x.State), OnStateChanged);
            // The maximum timer comes from the zone the device is inside, so it is re-read on each
            // Inside change.
            Link(_settings.SafeZoneService.TransitionMonitor, x => nameof(x.Inside), nameof(MaxCheckinTimer));

            // Applies the current conditions once, since the subscriptions only fire on later
            // changes.
            EnableDisable();
        }

        protected override void OnDisposing()
        {
            // The stacked using blocks dispose the agent first and the client subscription last; a
            // null handle is skipped by the using statement.
            using (_enableClientSubscription)
            using (_enableGeofenceSubscription)
            using (_enableProfileLocationsSubscription)
            using (_enableRealtimeLocationsSubscription)
            using (_batteryStatisticsSubscription)
            using (Agent)
            {
            }
            base.OnDisposing();
        }

        protected SafeZoneCheckInAgent Agent { get; }

        /// <summary>
        /// A missing feature field becomes an empty sequence, so the Contains checks in the
        /// constructor's binding never see null.
        /// </summary>
        private IEnumerable<String> CheckInZoneExitEscalateModes => _settings.SafeZoneService.GetFirstRegionOrSafeZoneFeatureFieldValueFromInside<IEnumerable<String>>(XSafeZoneCheckInNames.Namespace, XSafeZoneCheckInFeatureFields.ZoneExitEscalationModes) ?? Enumerable.Empty<String>();

        private void ApplySavedState()
        {
            // A null stored value keeps the agent's own value instead of overwriting it.
            Agent.EscalateTimestamp = _settings.ConfigService.CheckInEscalateTimestamp ?? Agent.EscalateTimestamp;
            Agent.EscalateId = _settings.ConfigService.CheckInEscalateId ?? Agent.EscalateId;
            Agent.IsAutoEnabled = _settings.ConfigService.IsAutoCheckInEnabled;
            // The note belongs to a running timer, so it is restored only when an escalation
            // timestamp exists.
            if (Agent.EscalateTimestamp != null)
                Agent.UserNote = _settings.ConfigService.CheckInTimerUserNote ?? Agent.UserNote;
            if (_settings.ConfigService.IsCheckInEnabled)
                Agent.Enable(_settings.ConfigService.IsCheckInDemanded);
            else
                Agent.Disable(true);
        }

        /// <summary>
        /// Used when no credentials are saved, so a later sign-in does not resume a previous user's
        /// session or timer.
        /// </summary>
        private void ClearSavedState()
        {
            _settings.ConfigService.IsCheckInEnabled = false;
            _settings.ConfigService.IsCheckInDemanded = false;
            _settings.ConfigService.CheckInEscalateId = null;
            _settings.ConfigService.CheckInEscalateTimestamp = null;
            _settings.ConfigService.CheckInTimerUserNote = null;
        }

        private void EnableDisable()
        {
            // The evaluation runs through the dispatcher, so handles are acquired and released
            // from that one context whichever event triggered it.
            Dispatcher.Invoke(() =>
                {
                    var signInState = _settings.SignInService.State;
                    var checkInState = Agent.State;
                    var isCheckedIn = checkInState.HasFlag(SafeZoneCheckInState.CheckedIn) || checkInState.HasFlag(SafeZoneCheckInState.CheckingOut);
                    var wasCheckInPermitted = checkInState.HasFlag(SafeZoneCheckInState.CheckedIn) || checkInState.HasFlag(SafeZoneCheckInState.CheckingOut) || checkInState.HasFlag(SafeZoneCheckInState.CheckingIn);
                    var wasZoneExitEscalateModesReceived = checkInState.HasFlag(SafeZoneCheckInState.GotZoneExitEscalateModes);
                    var hasBgLocationPerm = _settings.DevicePermissionsService.HasBackgroundLocationPermission;
                    var isSignedInOrInSession = signInState == SignInState.SigningIn || signInState == SignInState.SignedIn;
                    var isAutoCheckInAllowed = _settings.ConfigService.IsAutoCheckInEnabled || _settings.ConfigService.IsAutoCheckInForced;
                    // For example, when signed in with background location permission, a CheckedIn
                    // state and GotZoneExitEscalateModes set, realtime locations are enabled and
                    // profile locations are disabled. Without GotZoneExitEscalateModes, the choice
                    // is reversed. The two are never enabled together.
                    var shouldBeEnabled = isSignedInOrInSession && hasBgLocationPerm;
                    var isStarted = _settings.LocationService.IsStarted;
                    var shouldAutoBeEnabled = shouldBeEnabled && isAutoCheckInAllowed;
                    var enableGeofence = shouldBeEnabled && isAutoCheckInAllowed;
                    // The client channel also needs the location service started and the agent in
                    // CheckingIn, CheckedIn or CheckingOut.
                    var enableClient = shouldBeEnabled && wasCheckInPermitted && isStarted;
                    var enableRealtime = shouldBeEnabled && isCheckedIn && wasZoneExitEscalateModesReceived;
                    var enableProfile = shouldBeEnabled && isCheckedIn && !wasZoneExitEscalateModesReceived;
                    
                    Agent.IsAutoEnabled = shouldAutoBeEnabled;

                    if (enableGeofence)
                    {
                        // The null check means repeated evaluations keep the single existing
                        // handle rather than enabling again.
                        if (_enableGeofenceSubscription == null)
                            _enableGeofenceSubscription = _settings.GeofenceService.Enable();
                    }
                    else
                    {
                        _enableGeofenceSubscription?.Dispose();
                        _enableGeofenceSubscription = null;
                    }

                    if (enableClient)
                    {
                        if (_enableClientSubscription == null)
                            _enableClientSubscription = _settings.ClientChannelService.Enable();
                    }
                    else
                    {
                        _enableClientSubscription?.Dispose();
                        _enableClientSubscription = null;
                    }

                    // Battery statistics depend only on being checked in, not on sign-in or
                    // permission.
                    if (isCheckedIn)
                    {
                        if (_batteryStatisticsSubscription == null)
                            _batteryStatisticsSubscription = _settings.BatteryStatisticsService.ActivateContext("CheckInService.CheckedIn");
                    }
                    else
                    {
                        _batteryStatisticsSubscription?.Dispose();
                        _batteryStatisticsSubscription = null;
                    }

                    if (enableRealtime)
                    {
                        if (_enableRealtimeLocationsSubscription == null)
                            _enableRealtimeLocationsSubscription = _settings.LocationService.EnableRealtime();
                    }
                    else
                    {
                        _enableRealtimeLocationsSubscription?.Dispose();
                        _enableRealtimeLocationsSubscription = null;
                    }

                    if (enableProfile)
                    {
                        if (_enableProfileLocationsSubscription == null)
                            _enableProfileLocationsSubscription = _settings.LocationService.EnableProfile();
                    }
                    else
                    {
                        _enableProfileLocationsSubscription?.Dispose();
                        _enableProfileLocationsSubscription = null;
                    }
                });
        }

        /// <summary>
        /// While an update is pending, background execution and a separate client channel handle
        /// are held for PendingUpdateTimeout, then released when the delay ends.
        /// </summary>
        private async void OnHasPendingUpdateChanged()
        {
            if (Agent.HasPendingUpdate)
                using (_settings.BackgroundService.EnableBackgroundExecution())
                using (_settings.ClientChannelService.Enable())
                    await TaskEx.Delay(_settings.PendingUpdateTimeout);
        }

        /// <summary>
        /// On reaching CheckedIn, background execution and a client channel handle are held for
        /// CheckingInTimeout, independent of the handle EnableDisable keeps.
        /// </summary>
        private async void OnStateChanged()
        {
            if (Agent.State.HasFlag(SafeZoneCheckInState.CheckedIn))
                using (_settings.BackgroundService.EnableBackgroundExecution())
                using (_settings.ClientChannelService.Enable())
                    await TaskEx.Delay(_settings.CheckingInTimeout);
        }

        private void SaveState()
        {
            _settings.ConfigService.IsCheckInEnabled = Agent.IsEnabled;
            _settings.ConfigService.IsCheckInDemanded = Agent.IsDemandEnabled;
            _settings.ConfigService.CheckInEscalateId = Agent.EscalateId;
            _settings.ConfigService.CheckInEscalateTimestamp = Agent.EscalateTimestamp;
            // A null agent note leaves the previously stored note in place.
            _settings.ConfigService.CheckInTimerUserNote = Agent.UserNote ?? _settings.ConfigService.CheckInTimerUserNote;
        }

        #region ICheckInService Members

        public void CheckIn(Boolean demand)
        {
            // A plain check-in (demand false) always reaches the agent; a demand check-in needs
            // demand check-in enabled or forced in configuration.
            var isDemandAllowed = IsDemandEnabled || IsDemandForced;
            if (demand && !isDemandAllowed)
            {
                this.Verbose("Demand check-in denied because it is not enabled.");
                return;
            }
            Agent.Enable(demand);
        }

        public void CheckOut(bool preserveAuto)
        {
            // State is captured before the timer and note are cleared below, so the denial checks
            // use the state from before this call.
            var state = State;
            var isCheckedIn = state.HasFlag(SafeZoneCheckInState.CheckedIn) || state.HasFlag(SafeZoneCheckInState.CheckingOut);
            var isInAuto = state.HasFlag(SafeZoneCheckInState.AutoEnabled);
            var isInsideAutoRegion = Agent.IsInsideAutoCheckInRegion;
            var isAutoForced = IsAutoForced;
            // The timer and note are cleared even when the check-out is then denied.
            Agent.EscalateTimestamp = null;
            Agent.UserNote = null;
            // For example, a checked-in user inside an auto region with auto check-in forced
            // cannot check out, whatever preserveAuto is.
            if (isCheckedIn && isInsideAutoRegion && isAutoForced)
            {
                this.Verbose("Check-out denied because a forced auto check-in session is active.");
                return;
            }
            if (isCheckedIn && isInAuto && preserveAuto)
            {
                this.Verbose("Check-out denied to preserve an auto check-in session.");
                return;
            }
            Agent.Disable(false);
        }

        public XGuid EscalateId => Agent.EscalateId;

        public DateTimeOffset? EscalateTimestamp
        {
            get => Agent.EscalateTimestamp;
            set => Agent.EscalateTimestamp = value;
        }

        public Boolean IsAutoEnabled => _settings.ConfigService.IsAutoCheckInEnabled;

        public Boolean IsAutoForced => _settings.ConfigService.IsAutoCheckInForced;

        public Boolean IsDemandEnabled => _settings.ConfigService.IsDemandCheckInEnabled;

        public Boolean IsDemandForced => _settings.ConfigService.IsDemandCheckInForced;

        public SafeZoneCheckInState State => Agent.State;

        public Boolean IsInsideAutoRegion => Agent.IsInsideAutoCheckInRegion;

        public String UserNote
        {
            get => Agent.UserNote;
            set => Agent.UserNote = value;
        }

        public TimeSpan MaxCheckinTimer
        {
            get
            {
                // A field value of 8 gives 8 hours, and a missing value gives
                // DefaultMaxCheckinTimerHours, 24 hours.
                var maxCheckinTimer = _settings.SafeZoneService.GetFirstRegionOrSafeZoneFeatureFieldValueFromInside<Int32?>(XSafeZoneCheckInNames.Namespace, XSafeZoneCheckInFeatureFields.MaxCheckinTimer) ?? DefaultMaxCheckinTimerHours;
                return TimeSpan.FromHours(maxCheckinTimer);
            }
        }

        #endregion
    }
}
