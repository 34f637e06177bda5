/*
 * Keeps incapacity detection for an external alert device and for the built-in detector in step
 * with stored settings and the check-in state, and turns detected falls or high-G events into
 * alerts. The stored settings hold one mode per source. Callers edit SelectedMode, and
 * CommitSelectedMode filters it, stores it, pushes the device mode with retries and applies the
 * built-in mode. Check-in property changes feed a subject whose distinct values either re-send the
 * stored modes when a timed check-in starts or commit AllDisabled when it ends. Every detection is
 * published to the event broker, but it raises an escalated check-in alert only when the stored
 * mode for that source has the matching flag.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using SolteLio.Applications.Data.Location;
using SolteLio.Applications.Services.Events;
using SolteLio.Configuration;
using SolteLio.Coordinates;
using SolteLio.Diagnostics;
using SolteLio.IncapacityDetection.Detector;
using SolteLio.Messaging;
using SolteLio.MicroWorkflows;
using SolteLio.MicroWorkflows.Contexts;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.SafeZone.AlertDevices;
using SolteLio.SafeZone.CheckIns.Application;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
    public class IncapacityDetectionService : Service,
                                              IIncapacityDetectionService
    {
        /// <summary>
        /// Settings keys for the two stored modes. SavedMode reads both as enums and falls back to
        /// None when a key is absent.
        /// </summary>
        private const string EnabledDevicesSettingName = "SafeZoneAlertDevices/IncapacityDetection/WantedMode";
        private const string EnabledBuiltInSettingName = "SafeZone/IncapacityDetection/BuiltIn/WantedMode";

        /// <summary>
        /// Guards SavedMode so the two keys are read or written together, and a reader never sees
        /// one key updated and the other stale.
        /// </summary>
        private readonly object _syncRoot = new object();

        private static readonly IWaitStrategy IncapacityDetectionRetryWaitStrategy = WaitStrategy.Fixed(TimeSpan.FromSeconds(0.2)).SetMaxIterations(10); // 2 Seconds.

        // Required to represent CheckInService state in order to notify state changes via observablePropertyChanged implementations.
        private readonly WeakSubject<bool> _timedCheckInSubject = new WeakSubject<bool>();

        /// <summary>
        /// Holds every collaborating service this class calls: check-in, alert device, alert,
        /// settings, event broker and platform information.
        /// </summary>
        private readonly IncapacityDetectionServiceSettings _settings;

        [Preserve]
        public IncapacityDetectionService([NotNull] IncapacityDetectionServiceSettings settings)
        {
            _settings = settings;

            // Starts the editable mode from the stored one, so a RollbackSelectedMode before any
            // edit changes nothing.
            SelectedMode = SavedMode;

            // DistinctUntilChanged lets only the first value and later true/false transitions
            // reach TimedCheckInChanged. Repeated notifications with the same value do not re-send
            // or re-commit modes.
            Disposable.Add(_timedCheckInSubject.Subscriber.DistinctUntilChanged().Subscribe(TimedCheckInChanged));

            // Changes to State and to EscalateTimestamp go through the same handler, which decides
            // from both values together.
            Subscribe(settings.CheckInService, x => nameof(x.State), CheckInOrEscalateTimestampChanged);
            Subscribe(settings.CheckInService, x => nameof(x.EscalateTimestamp), CheckInOrEscalateTimestampChanged);
            // When the set of connected devices changes, the current detection-capable device is
            // sent the stored mode again.
            Subscribe(_settings.AlertDeviceService, x => nameof(x.HasConnectedDevices), HasConnectedDevicesChanged);

            Subscribe(_settings.AlertDeviceService.DeviceConnected, OnDeviceConnected);

            // Events from the external device are tagged ExternalDevice, so OnEventDetected checks
            // them against DeviceMode rather than BuiltInMode.
            Subscribe(_settings.AlertDeviceService.HighGDetected,
                      () => OnEventDetected(SafeZoneIncapacityDetectionEventSource.ExternalDevice,
                                            SafeZoneIncapacityDetectionEventType.HighG));
            Subscribe(_settings.AlertDeviceService.FallDetected,
                      () => OnEventDetected(SafeZoneIncapacityDetectionEventSource.ExternalDevice,
                                            SafeZoneIncapacityDetectionEventType.Fall));
            Subscribe(_settings.DeviceBasedIncapacityDetectionService.Detected, OnBuiltInEventDetected);
        }

        protected override void OnDisposing()
        {
            // The empty using block only disposes the subject, and it runs before the base
            // disposal.
            using (_timedCheckInSubject) { }

            base.OnDisposing();
        }

        /// <summary>
        /// Maps the built-in detector's event to the shared event type. Any value other than Fall
        /// or HighG throws.
        /// </summary>
        private void OnBuiltInEventDetected(MultiEventDetector.Event e)
        {
            SafeZoneIncapacityDetectionEventType type;
            switch (e)
            {
                case MultiEventDetector.Event.Fall:
                    type = SafeZoneIncapacityDetectionEventType.Fall;
                    break;
                case MultiEventDetector.Event.HighG:
                    type = SafeZoneIncapacityDetectionEventType.HighG;
                    break;
                default: throw new ArgumentOutOfRangeException(nameof(e), e, null);
            }
            OnEventDetected(SafeZoneIncapacityDetectionEventSource.BuiltIn, type);
        }

        private void HasConnectedDevicesChanged()
        {
            // Passes the current detection-capable device on, so the equality check in
            // SetModeForDeviceConnected passes unless the connected device changes in between.
            var device = _settings.AlertDeviceService.ConnectedDeviceWithIncapacityDetection;
            if (device != null)
            {
                SetModeForDeviceConnected(device);
            }
        }

        /// <summary>
        /// Each get reads the settings anew, so a value written by a commit is seen at once by the
        /// detection and sending paths.
        /// </summary>
        private SafeZoneIncapacityDetectionMultiDeviceMode SavedMode
        {
            get
            {
                var provider = _settings.SettingsService;
                lock (_syncRoot.CheckLock())
                {
                    var deviceMode = provider.Provider.GetEnumOrDefault(EnabledDevicesSettingName,
                                                                        SafeZoneIncapacityDetectionMode.None);
                    var builtInMode = provider.Provider.GetEnumOrDefault(EnabledBuiltInSettingName,
                                                                         SafeZoneIncapacityDetectionMode.None);
                    return new SafeZoneIncapacityDetectionMultiDeviceMode(deviceMode, builtInMode);
                }
            }
            set
            {
                var provider = _settings.SettingsService;
                lock (_syncRoot.CheckLock())
                {
                    provider.Provider.SetValue(EnabledDevicesSettingName, value.DeviceMode);
                    provider.Provider.SetValue(EnabledBuiltInSettingName, value.BuiltInMode);
                }
            }
        }

        private void OnEventDetected(SafeZoneIncapacityDetectionEventSource eventSource,
                                     SafeZoneIncapacityDetectionEventType eventDetected)
        {
            // The event is published before the mode check, so the broker sees every detection
            // even when alerts for it are off. A null broker skips publishing.
            _settings.EventBrokerService.EventBroker?.Raise(
                    new IncapacityDetectionEventReceived(eventSource,
                                                     eventDetected));

            var sourceName = Enum.GetName(typeof(SafeZoneIncapacityDetectionEventSource), eventSource);
            var typeName = Enum.GetName(typeof(SafeZoneIncapacityDetectionEventType), eventDetected);

            // Example: a HighG event from ExternalDevice while DeviceMode holds only
            // IncapacitatedFromFall selects DeviceMode, maps to IncapacitatedFromCrash, fails
            // HasFlag and returns without an alert.
            var savedModeForDevice =
                    eventSource == SafeZoneIncapacityDetectionEventSource.BuiltIn
                            ? SavedMode.BuiltInMode
                            : eventSource == SafeZoneIncapacityDetectionEventSource.ExternalDevice
                                    ? SavedMode.DeviceMode
                                    : throw new ArgumentOutOfRangeException(nameof(eventSource), eventSource, null);
            // The label becomes the alert trigger text: "fall" for Fall and "crash" for HighG.
            var (mode, label) =
                    eventDetected == SafeZoneIncapacityDetectionEventType.Fall
                            ? (SafeZoneIncapacityDetectionMode.IncapacitatedFromFall, "fall")
                            : eventDetected == SafeZoneIncapacityDetectionEventType.HighG
                            ? (SafeZoneIncapacityDetectionMode.IncapacitatedFromCrash, "crash")
                            : throw new ArgumentOutOfRangeException(nameof(eventDetected), eventDetected, null);
            if (!savedModeForDevice.HasFlag(mode))
            {
                return;
            }
            ActivateAlertForEscalatedCheckIn(label);
        }

        private void ActivateAlertForEscalatedCheckIn(string trigger)
        {
            // The alert settings are replaced before Activate, so the activated alert carries this
            // trigger and the check-in's current user note.
            _settings.AlertService.AlertSettings =
                _settings.AlertSettingsService.CreateForEscalatedCheckIn(alertId: default, trigger: trigger,
                                                                         userNote: _settings.CheckInService.UserNote);
            _settings.AlertService.Activate();
        }

        private void OnDeviceConnected(ISafeZoneAlertDevice device)
        {
            SetModeForDeviceConnected(device);
        }

        /// <summary>
        /// Sends only when the given device is the current detection-capable one. A newly connected
        /// device without detection, or a device that is no longer current, gets nothing.
        /// </summary>
        private async void SetModeForDeviceConnected(ISafeZoneAlertDevice device)
        {
            var connectedDevice = _settings.AlertDeviceService.ConnectedDeviceWithIncapacityDetection;
            if (connectedDevice == null)
            {
                return;
            }
            if (device == connectedDevice)
            {
                await SendSavedModeToDeviceAsync(AsyncOptions.None);
            }
        }

        /// <summary>
        /// On true, only sources whose stored mode is not None are pushed, and the device send runs
        /// on the thread pool so the handler does not wait on retries. On false, AllDisabled goes
        /// through the same filter and commit path as a user change, which overwrites the stored
        /// modes.
        /// </summary>
        private void TimedCheckInChanged(bool isTimedCheckInActive)
        {
            if (isTimedCheckInActive)
            {
                if (SavedMode.DeviceMode != SafeZoneIncapacityDetectionMode.None)
                {
                    Task.Run(() => SendSavedModeToDeviceAsync(AsyncOptions.None));
                }
                if (SavedMode.BuiltInMode != SafeZoneIncapacityDetectionMode.None)
                {
                    SendSavedModeToBuiltIn();
                }
            }
            else
            {
                SelectedMode = SafeZoneIncapacityDetectionMultiDeviceMode.AllDisabled;

                CommitSelectedMode();
            }
        }

        private void CheckInOrEscalateTimestampChanged()
        {
            // A check-in that is Checked and still has an escalation timestamp publishes nothing.
            // Every other combination publishes IsTimedCheckInOngoing, for example true when a
            // timestamp is set and the state lacks Checked.
            if (_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.Checked) &&
                _settings.CheckInService.EscalateTimestamp != null)
            {
                return;
            }
            _timedCheckInSubject.OnNext(IsTimedCheckInOngoing);
        }

        private bool IsTimedCheckInOngoing =>
                _settings.CheckInService.EscalateTimestamp != null &&
                !_settings.CheckInService.State.HasFlag(SafeZoneCheckInState.Checked);

        public ISafeZoneAlertDevice ConnectedDeviceWithIncapacityDetection =>
                _settings.AlertDeviceService.ConnectedDeviceWithIncapacityDetection;

        /// <summary>
        /// The pending, unapplied choice. Nothing is stored or sent until CommitSelectedMode runs.
        /// </summary>
        public SafeZoneIncapacityDetectionMultiDeviceMode SelectedMode { get; set; }

        public void CommitSelectedMode()
        {
            // Filtering comes first, so the stored and sent mode is the one the server modes and
            // the platform allow, not the raw selection.
            FilterSelectedMode();

            SavedMode = SelectedMode;

            // The device send is not awaited and may still be retrying after this method returns.
            // The built-in detector is applied synchronously.
            Task.Run(() => SendSavedModeToDeviceAsync(AsyncOptions.None));
            SendSavedModeToBuiltIn();
        }

        public void RollbackSelectedMode()
        {
            SelectedMode = SavedMode;
        }

        /// <summary>
        /// Sends only DeviceMode. With no detection-capable device connected, nothing is sent and
        /// nothing is queued for later.
        /// </summary>
        private async Task SendSavedModeToDeviceAsync(AsyncOptions asyncOptions)
        {
            var device = _settings.AlertDeviceService.ConnectedDeviceWithIncapacityDetection;
            if (device == null)
            {
                return;
            }
            await SendModeToDeviceAsync(device, SavedMode.DeviceMode, asyncOptions);
        }

        private void SendSavedModeToBuiltIn()
        {
            var service = _settings.DeviceBasedIncapacityDetectionService;

            // None disables a running detector. A non-None mode enables it only when it is
            // stopped, and a running detector keeps its parameters and event set.
            if (SavedMode.BuiltInMode == SafeZoneIncapacityDetectionMode.None)
            {
                if (service.IsEnabled)
                {
                    service.Disable();
                }
            }
            else
            {
                if (!service.IsEnabled)
                {
                    // Example: a BuiltInMode with both IncapacitatedFromFall and
                    // IncapacitatedFromCrash yields {Fall, HighG}, and with only the fall flag it
                    // yields {Fall}.
                    var builtInModes = new HashSet<MultiEventDetector.Event>();

                    if (SavedMode.BuiltInMode.HasFlag(SafeZoneIncapacityDetectionMode.IncapacitatedFromFall))
                    {
                        builtInModes.Add(MultiEventDetector.Event.Fall);
                    }
                    if (SavedMode.BuiltInMode.HasFlag(SafeZoneIncapacityDetectionMode.IncapacitatedFromCrash))
                    {
                        builtInModes.Add(MultiEventDetector.Event.HighG);
                    }

                    // Parameters and events are set before Enable, so the detector starts with
                    // them.
                    service.ChangeParams(EffectiveDetectorParameters, builtInModes);

                    // The handle returned by Enable is kept in the service's disposables and
                    // released when the service is disposed.
                    Disposable.Add(service.Enable());
                }
            }
        }

        private DetectorParameters EffectiveDetectorParameters
        {
            get
            {
                // The profile is chosen by the platform's profile name. An unknown name logs a
                // warning and uses DetectorParameters.Defaults.
                var profileName = _settings.IncapacityDetectionPlatformInformationService.IncapacityDetectionProfileName;
                var parameters = DetectorParameters.GetProfileByName(profileName);
                if (parameters == null)
                {
                    this.Warning($"Incapacity Detection Parameters Profile '{profileName}' not found - using defaults");
                    parameters = DetectorParameters.Defaults;
                }

                return parameters;
            }
        }

        private void FilterSelectedMode()
        {
            var serverModes = _settings.IncapacityDetectionFeaturesService.IncapacityDetectionServerModes;
            // The filter combines the selection with the server's allowed modes and platform
            // information. A log line is written only when the result differs from the selection.
            var mode = IncapacityDetectionSetModeFilter.Filter(SelectedMode,
                                                               serverModes,
                                                               _settings.IncapacityDetectionPlatformInformationService);
            if (SelectedMode != mode)
            {
                this.Verbose($"Filtered {SelectedMode} via {serverModes} down to {mode}");

                SelectedMode = mode;
            }
        }

        private async Task SendModeToDeviceAsync(ISafeZoneAlertDevice device,
                                                 SafeZoneIncapacityDetectionMode mode,
                                                 AsyncOptions asyncOptions)
        {
            try
            {
                // Each attempt calls the device once. Retries follow the fixed 0.2 s strategy with
                // at most 10 iterations, and InvalidOperationException is passed to the retry
                // helper's exception handler.
                await AsyncRetryable.ExecuteAsync(
                        async () =>
                        {
                            this.Verbose($"Attempting SetIncapacityDetectionModeAsync {mode}");
                            await device.SetIncapacityDetectionModeAsync(mode, asyncOptions);
                            this.Verbose($"SetIncapacityDetectionModeAsync {mode} was successful.");
                        },
                        ExceptionHandler.Default.Ignore<InvalidOperationException>(),
                        IncapacityDetectionRetryWaitStrategy,
                        asyncOptions);
            }
            catch (Exception ex)
            {
                // Any exception that escapes the retry helper is logged with its stack trace and
                // not rethrown, so the Task.Run and async void callers never observe it.
                this.With(ex).Error($"Exception caught when trying to set mode to {mode}.\n{ex.StackTrace}");
            }
        }
    }
}
