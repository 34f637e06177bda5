/*
 * Keeps an asset-tracking agent and its supporting services running only when the app's sign-in
 * state, foreground state and location permissions allow it. The constructor routes changes in
 * those inputs, and in the duress flag, to EnableDisable. EnableDisable runs on the dispatcher and
 * takes or releases one IDisposable handle per feature: geofencing, client channel, realtime or
 * profile locations, battery statistics and background execution. Callers ask for realtime or
 * profile tracking through reference-counted handles. Sign-in and sign-out tasks hold the client
 * channel open while they wait on the agent's status. Status text goes to the agent, with "duress"
 * replacing it while duress mode is on.
 */
namespace SolteLio.Applications.Services
{
    using System;
    using System.Reactive.Linq;
    using System.Threading.Tasks;

    using SolteLio.Applications.Services.Events;
    using SolteLio.Diagnostics;
    using SolteLio.Linq;
    using SolteLio.Logging.Aspects;
    using SolteLio.Reactive;
    using SolteLio.Reactive.ComponentModel;
    using SolteLio.Reactive.Threading.Tasks;
    using SolteLio.SafeZone.Assets.Application;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;
    using Microsoft.AppCenter.Analytics;
    using PostSharp.Patterns.Contracts;
    using PostSharp.Patterns.Model;
    using Xamarin.Forms;


    /// <summary>
    /// The ".+Async" pattern matches OnSignInAsync and OnSignOutAsync, and their asyncOptions
    /// parameter matches the named cancellation parameter.
    /// </summary>
    [CancelAsync(RegularExpression = ".+Async", CancellationTokenParameter = "cancellationToken|asyncOptions")]
    public class AssetService :
        Service,
        IAssetService
    {
        #region Constructors

        [Preserve(Conditional = false)]
        public AssetService(
            [NotNull] AssetServiceSettings settings)
        {
            // Every dependency and the pending-update timeout are read from this field for the
            // rest of the service's life.
            _settings = settings.AsSealed();

            // The registrations returned here are added to this.Disposable, so the sign-in and
            // sign-out tasks are tied to this service's lifetime.
            this.Disposable.Add(_settings.SignInService.AddSignInTask(this.OnSignInAsync));
            this.Disposable.Add(_settings.SignInService.AddSignOutTask(this.OnSignOutAsync));

            // The agent is built from the location service's provider and the asset client.
            this.Agent = new SafeZoneAssetAgent(
                new SafeZoneAssetAgentSettings(
                    _settings.LocationService.Provider,
                    _settings.AssetClientService.AssetClient));
            // Each agent location update is republished on the event broker as an
            // AssetLocationUpdated event.
            this.Subscribe(this.Agent.LocationUpdated, x => _settings.EventBrokerService.EventBroker.Raise(new AssetLocationUpdated(x)));
            // IsEnabled and Status only read through to the agent, so the agent's change
            // notifications are forwarded under this service's property names.
            this.Link(this.Agent, x => nameof(x.IsEnabled), nameof(this.IsEnabled));
            this.Link(this.Agent, x => nameof(x.Status), nameof(this.Status));
            // Changes to sign-in state, foreground permission, foreground state and
            // LocationService.IsStarted each rerun the whole enable decision.
            this.Subscribe(_settings.SignInService, x => nameof(x.State), this.EnableDisable);
            this.Subscribe(_settings.DevicePermissionsService, x => nameof(x.HasForegroundLocationPermission), this.EnableDisable);
            this.Subscribe(_settings.ForegroundService, x => nameof(x.IsForeground), this.EnableDisable);
            // A LocationRefreshRequested event on the broker asks the agent for a fresh location.
            this.Listen<LocationRefreshRequested>(_settings.EventBrokerService.EventBroker, this.Agent.UpdateLocation);
            this.Subscribe(this.Agent, x => nameof(x.HasPendingUpdate), this.OnHasPendingUpdateChanged);
            this.Subscribe(_settings.LocationService, x => nameof(x.IsStarted), this.EnableDisable);
            // Changes to the duress flag, including the reset during sign-out, go to
            // OnDuressModeChanged.
            this.Bind(this, x => nameof(x.IsDuressModeEnabled), x => x.IsDuressModeEnabled, this.OnDuressModeChanged);

            // Applies the state that already holds at construction instead of waiting for the
            // first change notification.
            this.EnableDisable();
        }

        #endregion
        
        #region Methods

        /// <summary>
        /// The nested usings dispose the agent first and the client-channel handle last. Handles
        /// that are null because their feature is off are skipped.
        /// </summary>
        protected override void OnDisposing()
        {
            using (_enableClientSubscription)
            using (_enableRealtimeLocationsSubscription)
            using (_enableProfileLocationsSubscription)
            using (_enableBackgroundExecutionSubscription)
            using (_enableGeofenceSubscription)
            using (_profileBatteryStatisticsSubscription)
            using (_realtimeBatteryStatisticsSubscription)
            using (this.Agent)
            {
            }

            base.OnDisposing();
        }

        #endregion

        #region Properties

        protected SafeZoneAssetAgent Agent { get; }

        /// <summary>
        /// Holds the last status given to the public UpdateStatus, starting at "available". It is
        /// kept so that it can be sent again when duress mode ends.
        /// </summary>
        private string InternalStatus
        {
            get { return this.Get(ref _internalStatus); }
            set { this.Set(ref _internalStatus, value, nameof(this.InternalStatus)); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs when a handle from EnableProfile is disposed. Only the release of the last
        /// outstanding handle triggers a new decision. For example, with two handles the count goes
        /// 2→1 and nothing happens, then 1→0 and profile tracking is reevaluated.
        /// </summary>
        private void DisableProfile()
        {
            this.Dispatcher.Invoke(() =>
            {
                if (--_enableProfileCount == 0)
                {
                    this.EnableDisable();
                    this.OnPropertyChanged(nameof(this.IsEnabled));
                }
            });
        }

        /// <summary>
        /// Runs when a handle from EnableRealtime is disposed. As with profile handles, only
        /// reaching zero reevaluates, which can let a waiting profile request take over.
        /// </summary>
        private void DisableRealtime()
        {
            this.Dispatcher.Invoke(() =>
            {
                if (--_enableRealtimeCount == 0)
                {
                    this.EnableDisable();
                    this.OnPropertyChanged(nameof(this.IsEnabled));
                }
            });
        }

        /// <summary>
        /// Turns the current inputs into the set of features that should run, then makes the held
        /// handles match. Because it runs on the dispatcher, it never overlaps the counter updates.
        /// </summary>
        private void EnableDisable()
        {
            this.Dispatcher.Invoke(() =>
            {
                var signInState = _settings.SignInService.State;
                // In the foreground, the foreground permission is required. In the background, the
                // background permission is required.
                var isForeground = _settings.ForegroundService.IsForeground && _settings.DevicePermissionsService.HasForegroundLocationPermission;
                var isBackground = !_settings.ForegroundService.IsForeground && _settings.DevicePermissionsService.HasBackgroundLocationPermission;
                // SigningIn counts as signed on, so tracking can start before sign-in completes.
                var isSignedOn = signInState == SignInState.SigningIn || signInState == SignInState.SignedIn;
                var canEnable = isSignedOn && (isForeground || isBackground);
                var enableGeofence = canEnable;
                var enableClient = canEnable;
                // Duress mode forces realtime tracking without any EnableRealtime request.
                var enableRealtime = canEnable && (_enableRealtimeCount > 0 || this.IsDuressModeEnabled);
                // Realtime overrides profile. With one realtime and two profile requests while
                // signed in and in the foreground with permission, realtime, background execution
                // and the agent are on, and profile is off.
                var enableProfile = canEnable && _enableProfileCount > 0 && !enableRealtime;
                var enableBackgroundExecution = enableRealtime;
                var enableAgent = enableRealtime || enableProfile;

                this.Agent.IsEnabled = enableAgent;

                // Each feature follows the same pattern. A handle is taken only if none is held,
                // so repeated runs do not stack requests. When the feature turns off, the handle
                // is disposed and nulled so that the next enable takes a new one.
                if (enableGeofence)
                {
                    if (_enableGeofenceSubscription == null)
                    {
                        _enableGeofenceSubscription = _settings.GeofenceService.Enable();
                    }
                }
                else
                {
                    _enableGeofenceSubscription?.Dispose();
                    _enableGeofenceSubscription = null;
                }

                if (enableClient)
                {
                    if (_enableClientSubscription == null)
                    {
                        _enableClientSubscription = _settings.ClientChannelService.Enable();
                    }
                }
                else
                {
                    _enableClientSubscription?.Dispose();
                    _enableClientSubscription = null;
                }

                if (enableRealtime)
                {
                    if (_enableRealtimeLocationsSubscription == null)
                    {
                        _enableRealtimeLocationsSubscription = _settings.LocationService.EnableRealtime();
                    }

                    if (_realtimeBatteryStatisticsSubscription == null)
                    {
                        // Each tracking mode activates its own named battery-statistics context,
                        // so realtime and profile usage are kept apart.
                        _realtimeBatteryStatisticsSubscription = _settings.BatteryStatisticsService.ActivateContext("AssetService.Realtime");
                    }

                    Tracer.For(this).Verbose("Realtime asset locations enabled.");
                }
                else
                {
                    _enableRealtimeLocationsSubscription?.Dispose();
                    _enableRealtimeLocationsSubscription = null;

                    _realtimeBatteryStatisticsSubscription?.Dispose();
                    _realtimeBatteryStatisticsSubscription = null;
                }

                if (enableProfile)
                {
                    if (_enableProfileLocationsSubscription == null)
                    {
                        _enableProfileLocationsSubscription = _settings.LocationService.EnableProfile();
                    }

                    if (_profileBatteryStatisticsSubscription == null)
                    {
                        _profileBatteryStatisticsSubscription = _settings.BatteryStatisticsService.ActivateContext("AssetService.Profile");
                    }

                    Tracer.For(this).Verbose("Profile asset locations enabled.");
                }
                else
                {
                    _enableProfileLocationsSubscription?.Dispose();
                    _enableProfileLocationsSubscription = null;

                    _profileBatteryStatisticsSubscription?.Dispose();
                    _profileBatteryStatisticsSubscription = null;
                }

                // The condition checks the held handles rather than the flags, and after the
                // blocks above it is true exactly when both modes are off.
                if (_enableProfileLocationsSubscription == null && _enableRealtimeLocationsSubscription == null)
                {
                    Tracer.For(this).Verbose("Asset locations disabled.");
                }

                if (enableBackgroundExecution)
                {
                    if (_enableBackgroundExecutionSubscription == null)
                    {
                        _enableBackgroundExecutionSubscription = _settings.BackgroundService.EnableBackgroundExecution();
                    }
                }
                else
                {
                    _enableBackgroundExecutionSubscription?.Dispose();
                    _enableBackgroundExecutionSubscription = null;
                }
            });
        }

        /// <summary>
        /// Only the first outstanding request (count 0→1) reevaluates and raises IsEnabled. Every
        /// call returns its own handle, whose disposal runs DisableProfile.
        /// </summary>
        public IDisposable EnableProfile()
        {
            return this.Dispatcher.Invoke(() =>
            {
                if (++_enableProfileCount == 1)
                {
                    this.EnableDisable();
                    this.OnPropertyChanged(nameof(this.IsEnabled));
                }

                return SolteLio.Disposable.Delegate(this.DisableProfile).WithFinalizer();
            });
        }

        /// <summary>
        /// Only the first outstanding request (count 0→1) reevaluates and raises IsEnabled. While
        /// any realtime handle is held, profile requests stay counted but are not acted on.
        /// </summary>
        public IDisposable EnableRealtime()
        {
            return this.Dispatcher.Invoke(() =>
            {
                if (++_enableRealtimeCount == 1)
                {
                    this.EnableDisable();
                    this.OnPropertyChanged(nameof(this.IsEnabled));
                }

                return SolteLio.Disposable.Delegate(this.DisableRealtime).WithFinalizer();
            });
        }

        /// <summary>
        /// When the agent reports a pending update, background execution and the client channel are
        /// held for PendingUpdateTimeout (30 seconds by default) and then released. These handles
        /// are separate from the fields, so they add to whatever EnableDisable holds. A change to
        /// false does nothing.
        /// </summary>
        private async void OnHasPendingUpdateChanged()
        {
            if (this.Agent.HasPendingUpdate)
            {
                using (_settings.BackgroundService.EnableBackgroundExecution())
                using (_settings.ClientChannelService.Enable())
                {
                    await TaskEx.Delay(_settings.PendingUpdateTimeout);
                }
            }
        }

        /// <summary>
        /// The status is resent because duress replaces the visible status. The decision is rerun
        /// because duress forces realtime tracking.
        /// </summary>
        private void OnDuressModeChanged(bool value)
        {
            this.UpdateStatus();
            this.EnableDisable();
        }

        [LogInformation()]
        private async Task OnSignInAsync(
            [CancelAsync()] AsyncOptions asyncOptions)
        {
            // The agent is switched on directly, ahead of the enable decision driven by the
            // sign-in state change.
            this.Agent.IsEnabled = true;

            // With credentials not marked Invalid, the client channel stays held until the agent's
            // Status stream, filtered by While("offline"), yields its next value, or until
            // asyncOptions cancels.
            if (_settings.ClientChannelService.CredentialsState != CredentialsState.Invalid)
            {
                using (_settings.ClientChannelService.Enable())
                {
                    await this.Agent.ToObservable(x => x.Status, true)
                        .While("offline")
                        .NextAsync(asyncOptions);
                }
            }
        }

        [LogInformation()]
        private async Task OnSignOutAsync(
            [CancelAsync()] AsyncOptions asyncOptions)
        {
            // Duress is cleared first, so the "duress" status and the forced realtime mode do not
            // outlast the session.
            this.IsDuressModeEnabled = false;
            this.Agent.IsEnabled = false;

            // With credentials not marked Invalid, the client channel stays held until the agent's
            // Status stream, filtered by When("offline"), yields its next value, or until
            // asyncOptions cancels.
            if (_settings.ClientChannelService.CredentialsState != CredentialsState.Invalid)
            {
                using (_settings.ClientChannelService.Enable())
                {
                    await this.Agent.ToObservable(x => x.Status, true)
                        .When("offline")
                        .NextAsync(asyncOptions);
                }
            }
        }

        public void UpdateStatus(
            [NotNull] string value)
        {
            // The value is stored even in duress mode, so it can be restored once duress ends.
            this.InternalStatus = value;
            this.UpdateStatus();
        }

        private void UpdateStatus()
        {
            // With InternalStatus "busy", the agent receives "duress" while duress mode is on and
            // "busy" once it is off.
            var value = this.IsDuressModeEnabled ? "duress" : this.InternalStatus;

            this.Agent.UpdateStatus(value);
        }

        #endregion

        #region Properties

        public bool IsDuressModeEnabled
        {
            get { return this.Get(ref _isDuressModeEnabled); }
            set { this.Set(ref _isDuressModeEnabled, value, nameof(this.IsDuressModeEnabled)); }
        }

        /// <summary>
        /// Change notifications come from the Link in the constructor and from the explicit raises
        /// made when a request count moves between 0 and 1.
        /// </summary>
        public bool IsEnabled
        {
            get { return this.Agent.IsEnabled; }
        }

        public string Status
        {
            get { return this.Agent.Status; }
        }
        
        #endregion

        #region Variables

        private readonly AssetServiceSettings _settings;
        private IDisposable _enableGeofenceSubscription;
        private IDisposable _enableClientSubscription;
        private IDisposable _enableRealtimeLocationsSubscription;
        private IDisposable _enableProfileLocationsSubscription;
        private IDisposable _enableBackgroundExecutionSubscription;
        private IDisposable _profileBatteryStatisticsSubscription;
        private IDisposable _realtimeBatteryStatisticsSubscription;
        private bool _isDuressModeEnabled;
        /// <summary>
        /// These counts track outstanding EnableRealtime and EnableProfile handles and change only
        /// inside dispatcher callbacks.
        /// </summary>
        private int _enableRealtimeCount;
        private int _enableProfileCount;
        private string _internalStatus = "available";

        #endregion
    }
}
