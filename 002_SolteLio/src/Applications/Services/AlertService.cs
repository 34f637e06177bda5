/*
 * Drives one alert at a time through a SafeZone alert activator and publishes a combined State for
 * property-change listeners. The constructor picks an activator with or without SMS fallback, then
 * wires bindings and event-broker listeners so that moving between sites refreshes AlertSettings
 * and device requests start or cancel an alert. Activate and Cancel are fire-and-forget async
 * methods, each guarded by an interlocked flag; the State getter reads those flags, then
 * ActivateError, then the activator's state. Each activator state change is handled on the
 * dispatcher, which holds subscriptions for realtime location, the client channel, background
 * execution, prompt suppression and a battery context while the alert is not inactive, and starts
 * a timeout watchdog for phases that may stall.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Applications.Services.Events;
using SolteLio.Diagnostics;
using SolteLio.Geography;
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.SafeZone.Alerts.Application;
using SolteLio.SafeZone.AlertDevices;
using SolteLio.SafeZone.Client.Application.Services;
using SolteLio.SafeZone.Core.Application;
using SolteLio.SafeZone.Core.Application.Services;
using SolteLio.SafeZone.Devices.Domain;
using SolteLio.Telephony;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.UI;
using PostSharp.Patterns.Model;

namespace SolteLio.Applications.Services
{
    [CancelAsync]
    public class AlertService : Service, IAlertService
    {
        /// <summary>
        /// Set only for the duration of Activate. Its TrySet lets exactly one concurrent caller
        /// through, and State reports Activating while it is set.
        /// </summary>
        private readonly InterlockedFlag                  _activating = new InterlockedFlag();
        private readonly SafeZoneAlertActivator           _activator;
        /// <summary>
        /// Token source for the auto-call delay. Activate reads its token before starting work, and
        /// a failed activation cancels it so that a pending auto call is dropped.
        /// </summary>
        private readonly AutoResetCancellationTokenSource _autoCallCts = new AutoResetCancellationTokenSource();
        /// <summary>
        /// Counterpart of _activating for Cancel. State reports Canceling while it is set, even
        /// before the activator itself changes state.
        /// </summary>
        private readonly InterlockedFlag                  _canceling = new InterlockedFlag();
        private readonly AlertServiceSettings             _settings;
        /// <summary>
        /// Starts as Default and is put back to Default by ResetAlertSettings whenever State is
        /// Inactive.
        /// </summary>
        private AlertSettings                             _alertSettings = AlertSettings.Default;
        /// <summary>
        /// This and the other subscription fields below are created in OnAlertStateChanged when the
        /// alert leaves Inactive. They are disposed and set to null when it returns to Inactive.
        /// </summary>
        private IDisposable                               _batteryStatisticsSubscription;
        private IDisposable                               _enableBackgroundExecutionSubscription;
        private IDisposable                               _enableClientSubscription;
        private IDisposable                               _enableLocationsSubscription;
        private Exception                                 _error;
        private IDisposable                               _suppressNonCriticalPromptsSubscription;

        [Preserve]
        public AlertService([NotNull] AlertServiceSettings settings)
        {
            // Later code reads services through _settings. The settings parameter itself is only
            // used to construct the activator and, in UpdateSettingsForLocation, to reach
            // SettingsService.
            _settings = settings.AsSealed();

            // When an SMS client service is configured, the activator also gets the transition
            // monitor and SMS client, so it can send the alert by SMS. Otherwise it only needs
            // location and the network alert client.
            if (settings.SmsClientService != null)
            {
                var activatorSettings = new NetSmsFallbackSafeZoneAlertActivatorSettings(settings.LocationService.Provider,
                                                                                         settings.SafeZoneService.TransitionMonitor,
                                                                                         settings.SmsClientService.Client,
                                                                                         settings.AlertClientService.AlertClient);
                _activator = new NetSmsFallbackSafeZoneAlertActivator(activatorSettings);
            }
            else
            {
                var activatorSettings = new NetSafeZoneAlertActivatorSettings(settings.LocationService.Provider,
                                                                              settings.AlertClientService.AlertClient);
                _activator = new NetSafeZoneAlertActivator(activatorSettings);
            }

            // Registering the activator with Disposable ties its lifetime to this service's
            // disposal.
            Disposable.Add(_activator);

            // AlertState reads _activator.State directly, and State falls back to it in its
            // switch, so both names are linked to the activator's State.
            Link(_activator, x => nameof(x.State), "AlertState");
            Link(_activator, x => nameof(x.State), nameof(State));
            Bind(_activator,
                 x => nameof(x.State),
                 x => x.State,
                 OnAlertStateChanged);
            // ResetAlertSettings is bound to both State and ActivateError, because State reports
            // Error while ActivateError is non-null. Clearing the error can therefore be the
            // change that makes State Inactive again.
            Bind(this,
                 x => nameof(x.State),
                 x => x.State,
                 c => ResetAlertSettings());
            Bind(this,
                 x => nameof(x.ActivateError),
                 x => x.ActivateError,
                 c => ResetAlertSettings());

            // State also depends on ActivateError, through its Error branch.
            Link(nameof(ActivateError), $"{nameof(State)}");

            Link(_settings.TelephonyService, x => nameof(x.State), "CallState");

            // Each location the activator reports is republished on the event broker as an
            // AlertLocationUpdated event.
            Subscribe(_activator.LocationUpdated,
                      x => _settings.EventBrokerService.EventBroker.Raise(new AlertLocationUpdated(x)));

            // Settings are refreshed for location only while an alert is not Inactive. Activate
            // refreshes them itself before activating, so an inactive service does not track site
            // changes.
            void UpdateSettingsForLocation()
            {
                if (State != AlertServiceState.Inactive)
                {
                    AlertSettings = settings.SettingsService.UpdateForLocation(AlertSettings);
                }
            }

            Bind(settings.SafeZoneService.TransitionMonitor,
                 x => nameof(x.Nearest),
                 x => x.Nearest,
                 x => UpdateSettingsForLocation());
            // Entering a site need not change the nearest one (a site is nearest from outside too),
            // and the site's numbers are read from the nearest inside, so its change refreshes them as well.
            Bind(settings.SafeZoneService.TransitionMonitor,
                 x => nameof(x.NearestInside),
                 x => x.NearestInside,
                 x => UpdateSettingsForLocation());

            // A device request starts an alert only when State is Inactive. The device passed on
            // is the first enabled one, or null if Devices is null or none is enabled. Activate's
            // own guards still apply after this.
            Listen<AlertDevicesActivationRequested>(_settings.EventBrokerService.EventBroker,
                                                    () =>
                                                    {
                                                        if (State == AlertServiceState.Inactive)
                                                        {
                                                            ISafeZoneAlertDevice device = _settings.AlertDeviceService.Devices?.FirstOrDefault(x => x.IsEnabled);
                                                            AlertSettings        = _settings.SettingsService.CreateForAlertDevice(device);
                                                            Activate();
                                                        }
                                                    });
            Listen<AlertDevicesCancellationRequested>(_settings.EventBrokerService.EventBroker,
                                                      Cancel);
        }

        protected override void OnDisposing()
        {
            // The stacked using blocks dispose their resources in reverse order, _autoCallCts
            // first, and skip any field that is null.
            using (_enableClientSubscription)
            using (_enableLocationsSubscription)
            using (_enableBackgroundExecutionSubscription)
            using (_batteryStatisticsSubscription)
            using (_autoCallCts)
            {
            }

            base.OnDisposing();
        }

        public IObservable<GeoLocation> LocationUpdated => _activator.LocationUpdated;

        /// <summary>
        /// Runs on the activator's State binding. All of the work is marshaled through
        /// Dispatcher.Invoke, so the subscription fields are only touched from the dispatcher.
        /// </summary>
        private void OnAlertStateChanged(SafeZoneAlertState value)
        {
            Dispatcher.Invoke(()=>
                              {
                                  // Back to Inactive releases every held subscription and nulls
                                  // it, so the next activation creates fresh ones.
                                  if (value == SafeZoneAlertState.Inactive)
                                  {
                                      _batteryStatisticsSubscription?.Dispose();
                                      _batteryStatisticsSubscription = null;

                                      _enableClientSubscription?.Dispose();
                                      _enableClientSubscription = null;

                                      _enableLocationsSubscription?.Dispose();
                                      _enableLocationsSubscription = null;

                                      _enableBackgroundExecutionSubscription?.Dispose();
                                      _enableBackgroundExecutionSubscription = null;

                                      _suppressNonCriticalPromptsSubscription?.Dispose();
                                      _suppressNonCriticalPromptsSubscription = null;
                                  }
                                  else
                                  {
                                      // Each resource is acquired only if its field is null.
                                      // Moving between non-inactive states, such as Locating to
                                      // Sending, keeps the existing subscriptions instead of
                                      // stacking new ones.
                                      if (_batteryStatisticsSubscription == null)
                                      {
                                          _batteryStatisticsSubscription = _settings.BatteryStatisticsService.ActivateContext("AlertService.Active");
                                      }

                                      if (_enableClientSubscription == null)
                                      {
                                          _enableClientSubscription = _settings.ClientChannelService.Enable();
                                      }

                                      if (_enableLocationsSubscription == null)
                                      {
                                          _enableLocationsSubscription = _settings.LocationService.EnableRealtime();
                                      }

                                      if (_enableBackgroundExecutionSubscription == null)
                                      {
                                          _enableBackgroundExecutionSubscription = _settings.BackgroundService.EnableBackgroundExecution();
                                      }

                                      if (_suppressNonCriticalPromptsSubscription == null)
                                      {
                                          _suppressNonCriticalPromptsSubscription = _settings.UISuppressionService.SuppressNonCriticalPrompts();
                                      }
                                  }

                                  _settings.FeedbackService.Notify(value);

                                  // The settings and alert id are captured now so the delayed
                                  // check compares against the alert that was current when this
                                  // state began.
                                  AlertSettings alert   = AlertSettings;
                                  XGuid         alertId = _activator.AlertId;
                                  // Only these three phases get a watchdog. Each uses its own
                                  // timeout from the captured settings, and any other state leaves
                                  // the timeout at zero and starts no delay.
                                  if (value == SafeZoneAlertState.Locating ||
                                      value == SafeZoneAlertState.Sending ||
                                      value == SafeZoneAlertState.Acknowledging)
                                  {
                                      TimeSpan timeout = TimeSpan.Zero;
                                      switch (value)
                                      {
                                          case SafeZoneAlertState.Locating:
                                              timeout = alert.LocationTimeout;
                                              break;
                                          case SafeZoneAlertState.Sending:
                                              timeout = alert.SendTimeout;
                                              break;
                                          case SafeZoneAlertState.Acknowledging:
                                              timeout = alert.AcknowledgeTimeout;
                                              break;
                                      }

                                      // Example: on entering Sending with a SendTimeout of 30
                                      // seconds, after 30 seconds NotifyFailed(Sending) is called
                                      // only if AlertState is still Sending and the AlertId is
                                      // unchanged. A newer alert that has reached Sending again
                                      // therefore does not trigger the old watchdog.
                                      TaskEx.Delay(timeout)
                                            .ContinueWith(_ =>
                                                          {
                                                              if (AlertState == value && _activator.AlertId == alertId)
                                                              {
                                                                  _settings.FeedbackService.NotifyFailed(value);
                                                              }
                                                          },
                                                          TaskScheduler.Current)
                                            .IgnoreFaulted();
                                  }
                              });
        }

        /// <summary>
        /// While any alert is in progress or an error is shown, the settings are kept. Once State
        /// reads Inactive they revert to Default, so the next activation starts from Default unless
        /// a caller sets AlertSettings first.
        /// </summary>
        private void ResetAlertSettings()
        {
            if (State == AlertServiceState.Inactive)
            {
                AlertSettings = AlertSettings.Default;
            }
        }

        /// <summary>
        /// Async void, so exceptions never reach the caller. All failures are caught below and
        /// turned into log entries, feedback and ActivateError.
        /// </summary>
        public async void Activate()
        {
            // Activation is refused unless the activator is Inactive. The flag below also rejects
            // a second call that arrives while the first is still in progress.
            if (AlertState != SafeZoneAlertState.Inactive)
            {
                this.Verbose("Alert not in a activatable state.");
                return;
            }

            if (!_activating.TrySet())
            {
                this.Verbose("Alert already activating.");
                return;
            }

            try
            {
                // Setting _activating changes what State returns, but the flag raises no
                // notification of its own, so State is announced by hand. The finally block does
                // the same after the flag is reset.
                OnPropertyChanged(nameof(State));

                ActivateError = null;
                // The settings are refreshed for the current location just before use, because
                // site bindings only update them while State is not Inactive.
                AlertSettings = _settings.SettingsService.UpdateForLocation(AlertSettings);

                AlertSettings alert = AlertSettings;

                // Immediate call alert
                if (alert.Mode == "call")
                {
                    if (_settings.TelephonyService.CanCallNumber(alert.PhoneNumber))
                    {
                        DevicePermissionRequestResult result = await _settings.DevicePermissionsService.RequestPhoneCallPermissionAsync();
                        if (result == DevicePermissionRequestResult.Granted)
                        {
                            _settings.TelephonyService.CallNumber(alert.PhoneNumber);
                            return;
                        }
                    }
                }
                else
                {
                    // The token is read before the work starts, so the auto call below is bound to
                    // this activation's token source state.
                    CancellationToken autoCallToken = _autoCallCts.Token;
                    // Activation runs on the thread pool and is awaited only after the optional
                    // auto call has been started, so the two run side by side.
                    Task              activate = Task.Run(async () =>
                                                          {
                                                              try
                                                              {
                                                                  var activateParameters = new SafeZoneAlertActivateParameters(alert.Type)
                                                                                           {
                                                                                               AlertId           = alert.AlertId,
                                                                                               Trigger           = alert.Trigger,
                                                                                               UserNote          = alert.UserNote,
                                                                                               DevicePhoneNumber = alert.DevicePhoneNumber,
                                                                                               IsTest            = alert.IsTest,
                                                                                               DeviceDetails = new DeviceDetails
                                                                                                               {
                                                                                                                   Device = alert.Device == null
                                                                                                                                ? new DeviceInformation
                                                                                                                                  {
                                                                                                                                      Id           = _settings.HardwareInfoService.DeviceId,
                                                                                                                                      Model        = _settings.HardwareInfoService.Model,
                                                                                                                                      Manufacturer = _settings.HardwareInfoService.Manufacturer,
                                                                                                                                  }
                                                                                                                                : new DeviceInformation
                                                                                                                                  {
                                                                                                                                      Id           = alert.Device.RawId,
                                                                                                                                      Model        = alert.Device.Model,
                                                                                                                                      Manufacturer = alert.Device.Manufacturer
                                                                                                                                  },
                                                                                                                   Host = alert.Device == null
                                                                                                                              ? null
                                                                                                                              : new DeviceInformation
                                                                                                                                {
                                                                                                                                    Id = _settings.HardwareInfoService.DeviceId,
                                                                                                                                    Model = _settings.HardwareInfoService.Model,
                                                                                                                                    Manufacturer = _settings
                                                                                                                                                      .HardwareInfoService
                                                                                                                                                      .Manufacturer,
                                                                                                                                }
                                                                                                               }
                                                                                           };
                                                                  this.Verbose("Activating alert.");

                                                                  await _activator.ActivateAsync(activateParameters, AsyncOptions.None);

                                                                  _settings.EventBrokerService.EventBroker.Raise<AlertActivated>();
                                                              }
                                                              catch
                                                              {
                                                                  // Cancelling the auto-call token stops a pending
                                                                  // auto-call delay when activation fails. Rethrowing
                                                                  // lets the await of activate below reach the outer
                                                                  // catch blocks.
                                                                  _autoCallCts.Cancel();
                                                                  throw;
                                                              }
                                                          });
                    // The auto call starts only when the settings ask for it and the number is
                    // callable. It is not awaited, so Activate finishes when activation does, not
                    // when the call is made.
                    if (alert.ShouldAutoCall && _settings.TelephonyService.CanCallNumber(alert.PhoneNumber))
                    {
                        Task.Run(async () =>
                                 {
                                     try
                                     {
                                         this.Verbose("Starting alert auto call delay.");
                                         await TaskEx.Delay(alert.AutoCallDelay, autoCallToken);
                                         // After the delay the alert may have been cancelled, so
                                         // no call is made while State is Canceling or Inactive.
                                         if (State == AlertServiceState.Canceling ||
                                             State == AlertServiceState.Inactive)
                                         {
                                             this.Verbose("Alert auto call aborted.");
                                             return;
                                         }

                                         this.Verbose("Initiating alert auto call.");
                                         // The permission request is started through the
                                         // dispatcher, while the rest of this lambda runs on the
                                         // thread pool.
                                         DevicePermissionRequestResult result =
                                             await Dispatcher.InvokeAsync(() => _settings.DevicePermissionsService.RequestPhoneCallPermissionAsync());
                                         if (result == DevicePermissionRequestResult.Granted)
                                         {
                                             _settings.TelephonyService.CallNumber(alert.PhoneNumber);
                                         }
                                     }
                                     catch (OperationCanceledException)
                                     {
                                         this.Verbose("Alert auto call canceled.");
                                     }
                                 }).IgnoreFaulted();
                    }

                    await activate;
                }
            }
            catch (OperationCanceledException ex)
            {
                this.With(ex).Verbose("Alert activation canceled.");
            }
            catch (Exception ex)
            {
                // Any other failure gives failure feedback and stores the exception. State then
                // reads Error until ActivateError is cleared by ClearActivateError, Cancel or the
                // next Activate.
                this.With(ex).Error("Failed to activate alert.");
                _settings.FeedbackService.NotifyFailed();
                ActivateError = ex;
            }
            finally
            {
                _activating.Reset();
                OnPropertyChanged(nameof(State));
            }
        }

        /// <summary>
        /// Async void like Activate. Cancellation is allowed while State is Activating, Active or
        /// Error, and an Error state is cleared here because ActivateError is reset.
        /// </summary>
        public async void Cancel()
        {
            if (State == AlertServiceState.Inactive ||
                State == AlertServiceState.Canceling)
            {
                this.Verbose("Alert not in a cancelable state.");
                return;
            }

            // Only one cancel runs at a time. A concurrent call returns once the first has set the
            // flag.
            if (!_canceling.TrySet())
            {
                this.Verbose("Alert already canceling.");
                return;
            }

            try
            {
                OnPropertyChanged(nameof(State));

                ActivateError = null;
                this.Verbose("Canceling alert.");
                await _activator.CancelAsync(AsyncOptions.None);

                _settings.EventBrokerService.EventBroker.Raise<AlertCanceled>();
                this.Verbose("Alert canceled successfully.");
            }
            catch (OperationCanceledException ex)
            {
                this.With(ex).Error("Alert cancellation was aborted.");
            }
            catch (Exception ex)
            {
                this.With(ex).Error("Failed to cancel alert.");
            }
            finally
            {
                _canceling.Reset();
                OnPropertyChanged(nameof(State));
            }
        }

        /// <summary>
        /// Clears a shown error without contacting the activator, then raises the same
        /// AlertCanceled event that a successful Cancel raises.
        /// </summary>
        public void ClearActivateError()
        {
            ActivateError = null;
            _settings.EventBrokerService.EventBroker.Raise<AlertCanceled>();
        }

        public Exception ActivateError
        {
            get => Get(ref _error);
            // Only this class sets the error. Its changes trigger ResetAlertSettings through the
            // binding in the constructor.
            private set => Set(ref _error, value);
        }

        public AlertSettings AlertSettings
        {
            get => Get(ref _alertSettings);
            // Public setter, so device requests and callers can prepare settings before calling
            // Activate.
            set => Set(ref _alertSettings, value);
        }

        public SafeZoneAlertState AlertState => _activator.State;

        public CallState CallState => _settings.TelephonyService.State;

        /// <summary>
        /// The checks are ordered by priority. Example: with ActivateError set and the activator in
        /// Sending, the result is Error, and while _activating is set the result is Activating
        /// whatever else holds. The activator's own Canceling maps to Canceling, Inactive maps to
        /// Inactive, and every other activator state counts as Active.
        /// </summary>
        public AlertServiceState State
        {
            get
            {
                if (_activating)
                {
                    return AlertServiceState.Activating;
                }

                if (_canceling)
                {
                    return AlertServiceState.Canceling;
                }

                if (ActivateError != null)
                {
                    return AlertServiceState.Error;
                }

                switch (AlertState)
                {
                    case SafeZoneAlertState.Inactive:
                        return AlertServiceState.Inactive;
                    case SafeZoneAlertState.Canceling:
                        return AlertServiceState.Canceling;
                    default:
                        return AlertServiceState.Active;
                }
            }
        }
    }
}
