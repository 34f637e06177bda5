/*
 * Wraps a SafeZoneAlertDeviceManager: it republishes the manager's device and detection events
 * through weak subjects and turns its alert requests into event broker events, but only while a
 * user is signing in or signed in. Granting Bluetooth permission creates the Bluetooth discoverer.
 * Retrieval runs at construction when enabled devices exist and again whenever Bluetooth turns on,
 * while callers start discovery themselves. Both retrieval and discovery add newly seen devices to
 * one shared set. Activation and cancellation, whether from broker events or from the sign-in
 * checks, are all queued on one task queue, and their failures are logged, not thrown.
 */
namespace SolteLio.Applications.Services
{
    using SolteLio.Collections;
    using SolteLio.Collections.Concurrent;
    using SolteLio.Diagnostics;
    using SolteLio.Reactive;
    using SolteLio.Reactive.Subjects;
    using SolteLio.SafeZone.AlertDevices;
    using SolteLio.SafeZone.AlertDevices.Bluetooth;
    using SolteLio.SafeZone.AlertDevices.Bluetooth.VBttn;
    using SolteLio.Threading;
    using SolteLio.Threading.Tasks;
    using SolteLio.UI;
    using Microsoft;
    using PostSharp.Patterns.Contracts;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reactive;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

#pragma warning disable CA1001 // Types that own disposable fields should be disposable. This type is disposed in OnDisposing method.
    [CancelAsync]
    public class AlertDeviceService : Service, IAlertDeviceService
#pragma warning restore CA1001 // Types that own disposable fields should be disposable
    {
        private readonly WeakSubject<ISafeZoneAlertDevice> _deviceAdded;
        private readonly WeakSubject<ISafeZoneAlertDevice> _deviceConnected;
        private readonly WeakSubject<ISafeZoneAlertDevice> _deviceDisconnected;
        private readonly WeakSubject<Unit> _highGDetected;
        private readonly WeakSubject<Unit> _fallDetected;
        /// <summary>
        /// Holds every device reported by retrieval or discovery; TryAdd rejects duplicates, so
        /// DeviceAdded fires once per device, and nothing in this class removes entries.
        /// </summary>
        private readonly ConcurrentSet<ISafeZoneAlertDevice> _devices;

        /// <summary>
        /// Set for the duration of a Discover call, so overlapping calls return at once instead of
        /// starting a second discovery.
        /// </summary>
        private readonly InterlockedFlag _discovering;
        private readonly SafeZoneAlertDeviceManager _manager;
        /// <summary>
        /// Same guard as _discovering, for Retrieve.
        /// </summary>
        private readonly InterlockedFlag _retrieving;
        private readonly AlertDeviceServiceSettings _settings;
        private readonly InterlockedTask _retrieveTask;
        private readonly InterlockedTask _discoverTask;
        private readonly TaskQueue _activateCancelQueue;

        /// <summary>
        /// Null until Bluetooth permission is granted; read and written only under SyncRoot.
        /// </summary>
        private BluetoothSafeZoneAlertDeviceDiscoverer? _bluetoothDeviceDiscoverer;
        private bool _isDiscovering;

        [Preserve]
        public AlertDeviceService([NotNull] AlertDeviceServiceSettings settings)
        {
            _deviceAdded = new();
            _deviceConnected = new();
            _deviceDisconnected = new();
            _highGDetected = new();
            _fallDetected = new();
            _devices = new ConcurrentSet<ISafeZoneAlertDevice>();
            _discovering = new();
            _retrieving = new();
            _retrieveTask = new();
            _discoverTask = new();
            _activateCancelQueue = TaskQueue.StartNew();

            _settings = settings.AsSealed();

            Bind(settings.DevicePermissionsService, x => nameof(x.HasBluetoothPermission), x => x.HasBluetoothPermission, OnBluetoothPermissionChanged);

            // DeviceDiscoverers is handed over as a lazy iterator, not a snapshot: each
            // enumeration takes SyncRoot and yields the Bluetooth discoverer only if permission
            // has created it by then.
            _manager = new SafeZoneAlertDeviceManager(new SafeZoneAlertDeviceManagerSettings(DeviceDiscoverers));
            Subscribe(_manager.AlertActivated, OnAlertActivated);
            Subscribe(_manager.AlertCanceled, OnAlertCanceled);
            Subscribe(_manager.FallDetected, _ => _fallDetected.OnNext());
            Subscribe(_manager.HighGDetected, _ => _highGDetected.OnNext());
            Subscribe(_manager.DeviceConnected, OnConnected);
            Subscribe(_manager.DeviceDisconnected, OnDisconnected);

            Link(_manager, x => nameof(x.HasLowBatteryDevice), nameof(HasLowBatteryDevice));
            Subscribe(_manager.AlertActivationRequested, OnAlertActivationRequested);
            Subscribe(_manager.AlertCancellationRequested, OnAlertCancellationRequested);

            Bind(settings.BluetoothService, x => nameof(x.IsEnabled), x => x.IsEnabled, OnBluetoothEnabledDisabled);
            Link(_manager, x => nameof(x.HasEnabledDevices), nameof(HasEnabledDevices));
            Link(_manager, x => nameof(x.HasConnectedDevices), nameof(HasConnectedDevices));

            // Activate and cancel requests from the broker go onto the same queue as the
            // cancellations enqueued by the sign-in checks below.
            Disposable.Add(_settings.EventBrokerService.EventBroker.Listen<Events.AlertCanceled>(_ => _activateCancelQueue.Enqueue(() => Cancel())));
            Disposable.Add(_settings.EventBrokerService.EventBroker.Listen<Events.AlertActivated>(_ => _activateCancelQueue.Enqueue(() => Activate())));
            Disposable.Add(_manager!);

            // Later retrievals are triggered by Bluetooth being enabled.
            if (HasEnabledDevices)
                Retrieve();
        }

        #region Service

        protected override void OnDisposing()
        {
            // Using blocks dispose in reverse order at the end of the block, so the queue goes
            // first, then the manager and discoverer, and the subjects last; a null discoverer is
            // skipped.
            using (_deviceAdded)
            using (_deviceConnected)
            using (_deviceDisconnected)
            using (_highGDetected)
            using (_fallDetected)
            using (_devices.ForEach())
            using (_bluetoothDeviceDiscoverer)
            using (_manager)
            using (_activateCancelQueue)
            {
            }

            base.OnDisposing();
        }

        #endregion

        /// <summary>
        /// Because this is an iterator holding a lock across yield return, SyncRoot stays held
        /// while the caller handles the yielded discoverer, until the next MoveNext or disposal of
        /// the enumerator.
        /// </summary>
        private IEnumerable<ISafeZoneAlertDeviceDiscoverer> DeviceDiscoverers
        {
            get
            {
                lock (SyncRoot)
                {
                    if (_bluetoothDeviceDiscoverer is not null)
                        yield return _bluetoothDeviceDiscoverer;
                }
            }
        }

        /// <summary>
        /// Only a grant acts; revoking permission leaves an existing discoverer in place.
        /// </summary>
        private void OnBluetoothPermissionChanged(bool value)
        {
            if (value)
            {
                lock (SyncRoot)
                {
                    // Repeated grants create one discoverer and enable Bluetooth once.
                    if (_bluetoothDeviceDiscoverer is not null)
                        return;

                    // The result of Enable is kept in Disposable so it is released with the
                    // service.
                    Disposable.Add(_settings.BluetoothService.Enable());
                    _bluetoothDeviceDiscoverer = new BluetoothSafeZoneAlertDeviceDiscoverer(new BluetoothSafeZoneAlertDeviceDiscovererSettings(
                        new[] { VBttnSafeZoneAlertDeviceProvider.Default },
                        _settings.BluetoothService.Central,
                        _settings.SettingsService.Provider));
                }
            }
        }

        /// <summary>
        /// Errors are logged here, so the queued task completes rather than faults.
        /// </summary>
        private async Task Activate()
        {
            try
            {
                await _manager.ActivateAlertAsync(AsyncOptions.None);
            }
            catch (Exception e)
            {
                Tracer.For(this).With(e).Error("Failed to activate alert devices.");
            }
        }

        private async Task Cancel()
        {
            try
            {
                await _manager.CancelAlertAsync(AsyncOptions.None);
            }
            catch (Exception e)
            {
                Tracer.For(this).With(e).Error("Failed to cancel alert devices.");
            }
        }

        /// <summary>
        /// With a sign-in in progress or complete, the request is passed on to the broker; in any
        /// other state the device alert is cancelled instead.
        /// </summary>
        private void OnAlertActivationRequested()
        {
            switch (_settings.SignInService.State)
            {
                case SignInState.SigningIn:
                case SignInState.SignedIn:
                    _settings.EventBrokerService.EventBroker.Raise<Events.AlertDevicesActivationRequested>();
                    break;

                default:
                    _activateCancelQueue.Enqueue(() => Cancel());
                    break;
            }
        }

        private void OnAlertActivated()
        {
            switch (_settings.SignInService.State)
            {
                case SignInState.SigningIn:
                case SignInState.SignedIn:
                    _settings.EventBrokerService.EventBroker.Raise<Events.AlertDevicesActivated>();
                    break;

                default:
                    _activateCancelQueue.Enqueue(() => Cancel());
                    break;
            }
        }

        /// <summary>
        /// Unlike the other handlers there is no default branch: a cancellation while signed out
        /// needs no further cancel, so it is simply not reported.
        /// </summary>
        private void OnAlertCanceled()
        {
            switch (_settings.SignInService.State)
            {
                case SignInState.SigningIn:
                case SignInState.SignedIn:
                    _settings.EventBrokerService.EventBroker.Raise<Events.AlertDevicesCanceled>();
                    break;
            }
        }

        private void OnAlertCancellationRequested()
        {
            switch (_settings.SignInService.State)
            {
                case SignInState.SigningIn:
                case SignInState.SignedIn:
                    _settings.EventBrokerService.EventBroker.Raise<Events.AlertDevicesCancellationRequested>();
                    break;

                default:
                    _activateCancelQueue.Enqueue(() => Cancel());
                    break;
            }
        }

        private void OnBluetoothEnabledDisabled(bool value)
        {
            if (value)
                Retrieve();
        }

        private void OnConnected(ISafeZoneAlertDevice device)
        {
            _deviceConnected.OnNext(device);
        }

        private void OnDisconnected(ISafeZoneAlertDevice device)
        {
            _deviceDisconnected.OnNext(device);
        }

        /// <summary>
        /// Async void, so every exception must be caught here; nothing can observe it otherwise.
        /// </summary>
        private async void Retrieve()
        {
            // A call made while a retrieval is running returns without queuing another one.
            if (!_retrieving.TrySet())
                return;

            try
            {
                // With no enabled devices nothing is retrieved and the flag is simply reset.
                if (_manager.HasEnabledDevices)
                {
                    // Each device reported through progress is added to the shared set; a device
                    // already found by discovery is not announced again.
                    IProgress<ISafeZoneAlertDevice> progress = new DelegateProgress<ISafeZoneAlertDevice>(x =>
                    {
                        if (_devices.TryAdd(x))
                            _deviceAdded.OnNext(x);
                    });

                    await _retrieveTask.GetOrSet(() => _manager.RetrieveAsync(new AsyncOptions<ISafeZoneAlertDevice>(progress)));
                }
            }
            catch (Exception e)
            {
                Tracer.For(this).With(e).Error("Failed to retrieve alert devices.");
            }
            finally
            {
                // Runs on success, failure or the skipped branch, so Retrieve can run again later.
                _retrieving.Reset();
            }
        }

        #region IAlertDeviceService

        /// <summary>
        /// Async void like Retrieve: failures are logged, and a call while a discovery is running
        /// is ignored.
        /// </summary>
        public async void Discover()
        {
            if (!_discovering.TrySet())
                return;

            try
            {
                // Raised before the discovery starts and cleared in finally, so it stays true for
                // exactly the span of the await.
                IsDiscovering = true;

                IProgress<ISafeZoneAlertDevice> progress = new DelegateProgress<ISafeZoneAlertDevice>(x =>
                {
                    if (_devices.TryAdd(x))
                        _deviceAdded.OnNext(x);
                });

                await _discoverTask.GetOrSet(() => _manager.DiscoverAsync(new AsyncOptions<ISafeZoneAlertDevice>(progress)));
            }
            catch (Exception e)
            {
                Tracer.For(this).With(e).Error("Failed to discover alert devices.");
            }
            finally
            {
                // Cleared before the flag is reset, so a Discover that starts right afterwards
                // sets it back to true instead of being overwritten.
                IsDiscovering = false;
                _discovering.Reset();
            }
        }

        public IObservable<ISafeZoneAlertDevice> DeviceAdded => _deviceAdded.Subscriber;

        public IObservable<ISafeZoneAlertDevice> DeviceConnected => _deviceConnected.Subscriber;

        public IObservable<ISafeZoneAlertDevice> DeviceDisconnected => _deviceDisconnected.Subscriber;

        /// <summary>
        /// The live shared set, not a copy; it grows as retrieval and discovery report devices.
        /// </summary>
        public IEnumerable<ISafeZoneAlertDevice> Devices => _devices;

        /// <summary>
        /// Read straight from the manager; the Link calls in the constructor tie this property to
        /// the manager's one.
        /// </summary>
        public bool HasConnectedDevices => _manager.HasConnectedDevices;

        public bool HasEnabledDevices => _manager.HasEnabledDevices;

        public bool HasLowBatteryDevice => _manager.HasLowBatteryDevice;

        /// <summary>
        /// Picks the first connected device that supports both high-G and fall detection, or null
        /// if none does; a device with only one of the two features is skipped.
        /// </summary>
        public ISafeZoneAlertDevice? ConnectedDeviceWithIncapacityDetection => Devices.FirstOrDefault(device => device.State is SafeZoneAlertDeviceState.Connected
            && device.IncapacityDetectionFeatures.Contains(SafeZoneIncapacityDetectionDeviceFeature.HighGDetection)
            && device.IncapacityDetectionFeatures.Contains(SafeZoneIncapacityDetectionDeviceFeature.FallDetection));

        public IObservable<Unit> FallDetected => _fallDetected.Subscriber;

        public IObservable<Unit> HighGDetected => _highGDetected.Subscriber;

        /// <summary>
        /// Set only by Discover, around its own run.
        /// </summary>
        public bool IsDiscovering
        {
            get => Get(ref _isDiscovering);
            private set => Set(ref _isDiscovering, value);
        }

        #endregion
    }
}
