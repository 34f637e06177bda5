/*
 * Gathers every alert device its discoverers report into a dictionary keyed by device id and
 * merges each device's alert, detection and connection signals into the manager's own subjects.
 * DiscoverAsync and RetrieveAsync pass on the caller's options with a progress that calls Track
 * before it forwards each device, so a device is already wired up when the caller first sees it.
 * Track subscribes only once per id. After that, the Connected, Disconnected, IsEnabled and
 * BatteryGrade signals raise change notifications for the computed Has* properties. Activating or
 * cancelling an alert goes to the devices connected at the time of the call.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Reactive;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.AlertDevices
{
    /// <summary>
    /// Gathers the devices of all discoverers: forwards their alert, detection and connection
    /// signals as one stream each, raises an alert on, or cancels it on, every connected device, and
    /// reconnects the devices enabled in an earlier session when they are retrieved.
    /// </summary>
    public class SafeZoneAlertDeviceManager : ObservablePropertyObject
    {
        /// <summary>
        /// Each tracked device's observable of the same kind is subscribed into these subjects, so
        /// a subscriber to the manager sees the merged stream of all devices.
        /// </summary>
        private readonly WeakSubject<Unit> _alertActivated = new WeakSubject<Unit>();
        private readonly WeakSubject<Unit> _alertActivationRequested = new WeakSubject<Unit>();
        private readonly WeakSubject<Unit> _alertCanceled = new WeakSubject<Unit>();
        private readonly WeakSubject<Unit> _alertCancellationRequested = new WeakSubject<Unit>();
        private readonly WeakSubject<ISafeZoneAlertDevice> _deviceConnected = new WeakSubject<ISafeZoneAlertDevice>();
        private readonly WeakSubject<ISafeZoneAlertDevice> _deviceDisconnected = new WeakSubject<ISafeZoneAlertDevice>();
        /// <summary>
        /// Nothing in this class removes an entry, so a device stays tracked after it disconnects;
        /// ConnectedDevices filters by state whenever it is read.
        /// </summary>
        private readonly ConcurrentDictionary<string, ISafeZoneAlertDevice> _devices = new ConcurrentDictionary<string, ISafeZoneAlertDevice>();
        private readonly WeakSubject<Unit> _fallDetected = new WeakSubject<Unit>();
        private readonly WeakSubject<Unit> _highGDetected = new WeakSubject<Unit>();
        private readonly SafeZoneAlertDeviceManagerSettings _settings;

        public SafeZoneAlertDeviceManager([NotNull] SafeZoneAlertDeviceManagerSettings settings)
        {
            _settings = settings.AsSealed();
        }

        protected override void OnDisposing()
        {
            // The devices belong to their discoverers; only the forwarding subjects end here.
            using (_alertActivated)
            using (_alertActivationRequested)
            using (_alertCanceled)
            using (_alertCancellationRequested)
            using (_deviceConnected)
            using (_deviceDisconnected)
            using (_fallDetected)
            using (_highGDetected)
            {
            }

            base.OnDisposing();
        }

        public IObservable<Unit> AlertActivated => _alertActivated.Subscriber;

        public IObservable<Unit> AlertActivationRequested => _alertActivationRequested.Subscriber;

        public IObservable<Unit> AlertCanceled => _alertCanceled.Subscriber;

        public IObservable<Unit> AlertCancellationRequested => _alertCancellationRequested.Subscriber;

        public IObservable<ISafeZoneAlertDevice> DeviceConnected => _deviceConnected.Subscriber;

        public IObservable<ISafeZoneAlertDevice> DeviceDisconnected => _deviceDisconnected.Subscriber;

        public IObservable<Unit> FallDetected => _fallDetected.Subscriber;

        public IObservable<Unit> HighGDetected => _highGDetected.Subscriber;

        /// <summary>
        /// Computed on each read. Its change notification comes from the Connected and Disconnected
        /// handlers in Track.
        /// </summary>
        public bool HasConnectedDevices => ConnectedDevices.Any();

        /// <summary>
        /// Asks the discoverers, so devices enabled in an earlier session count before they are
        /// retrieved.
        /// </summary>
        public bool HasEnabledDevices => _settings.Discoverers.ToArray().Any(x => x.HasEnabledDevices);

        /// <summary>
        /// Both the Empty and the Low grade count. It is notified both on connection changes and on
        /// each device's BatteryGrade change, because it reads only connected devices.
        /// </summary>
        public bool HasLowBatteryDevice => ConnectedDevices.Any(x => x.BatteryGrade is SafeZoneAlertDeviceBatteryGrade.Empty or SafeZoneAlertDeviceBatteryGrade.Low);

        /// <summary>
        /// The State filter is applied again on every enumeration, so each caller sees the states
        /// at that moment.
        /// </summary>
        private IEnumerable<ISafeZoneAlertDevice> ConnectedDevices => _devices.Values.Where(x => x.State == SafeZoneAlertDeviceState.Connected);

        public Task ActivateAlertAsync(AsyncOptions asyncOptions)
        {
            // ToArray fixes the device set before the calls start. With no connected device,
            // Task.WhenAll over an empty list completes at once. If a device fails, the returned
            // task faults only after every device's call has finished.
            return Task.WhenAll(ConnectedDevices.ToArray().Select(x => x.ActivateAlertAsync(asyncOptions)));
        }

        public Task CancelAlertAsync(AsyncOptions asyncOptions)
        {
            return Task.WhenAll(ConnectedDevices.ToArray().Select(x => x.CancelAlertAsync(asyncOptions)));
        }

        [TraceAsync]
        public async Task DiscoverAsync(AsyncOptions<ISafeZoneAlertDevice> asyncOptions)
        {
            // The discoverers are read again on each call, so one created after this manager is used.
            foreach (ISafeZoneAlertDeviceDiscoverer discoverer in _settings.Discoverers.ToArray())
            {
                // Discoverers run one after another, and an exception from one stops the loop
                // before the remaining discoverers are asked.
                await discoverer.DiscoverAsync(WithTracking(asyncOptions));
            }
        }

        [TraceAsync]
        public async Task RetrieveAsync(AsyncOptions<ISafeZoneAlertDevice> asyncOptions)
        {
            // Discoverers that report no enabled device are skipped, so nothing is retrieved from
            // them.
            foreach (ISafeZoneAlertDeviceDiscoverer discoverer in _settings.Discoverers.ToArray().Where(x => x.HasEnabledDevices))
            {
                // Devices reported through progress are tracked by WithTracking; the returned list
                // is used only to pick those to reconnect.
                IEnumerable<ISafeZoneAlertDevice> devices = await discoverer.RetrieveAsync(WithTracking(asyncOptions));

                // A device keeps IsEnabled only while the user wants it connected, so every
                // retrieved one that is enabled and not connected is connected again.
                await Task.WhenAll(devices
                    .Where(x => x.IsEnabled && x.State == SafeZoneAlertDeviceState.Disconnected)
                    .Select(x => ReconnectAsync(x, asyncOptions)));
            }
        }

        /// <summary>
        /// Reconnects one device. A failure is traced and not rethrown, so one device that cannot
        /// connect neither faults RetrieveAsync nor stops the other reconnects or later
        /// discoverers.
        /// </summary>
        private async Task ReconnectAsync(ISafeZoneAlertDevice device, AsyncOptions asyncOptions)
        {
            try
            {
                await device.ConnectAsync(asyncOptions);
            }
            catch (Exception ex)
            {
                Tracer.For(this).With(ex).Error($"Failed to reconnect SafeZone alert device '{device.Name}' with id '{device.Id}'.");
            }
        }

        /// <summary>
        /// Each device reported is tracked before the caller hears of it.
        /// </summary>
        private AsyncOptions<ISafeZoneAlertDevice> WithTracking(AsyncOptions<ISafeZoneAlertDevice> asyncOptions)
        {
            // The progress handed on belongs to the new options, while the caller's own options
            // still carry the original progress that ReportProgress uses.
            return asyncOptions.With<ISafeZoneAlertDevice>(new DelegateProgress<ISafeZoneAlertDevice>(x =>
            {
                Track(x);
                asyncOptions.ReportProgress(x);
            }));
        }

        private void Track(ISafeZoneAlertDevice device)
        {
            // TryAdd keeps subscriptions to one set per id. A device reported by both discovery
            // and retrieval is not subscribed twice, so its signals are not doubled. A second
            // instance with an id already known is ignored.
            if (!_devices.TryAdd(device.Id, device))
                return;

            // Each subscription is added to the manager's Disposable, so it lives until the
            // manager is disposed, not until the device goes.
            Disposable.Add(device.AlertActivated.Subscribe(_alertActivated));
            Disposable.Add(device.AlertActivationRequested.Subscribe(_alertActivationRequested));
            Disposable.Add(device.AlertCanceled.Subscribe(_alertCanceled));
            Disposable.Add(device.AlertCancellationRequested.Subscribe(_alertCancellationRequested));
            Disposable.Add(device.FallDetected.Subscribe(_fallDetected));
            Disposable.Add(device.HighGDetected.Subscribe(_highGDetected));
            // Both flags depend on ConnectedDevices, so both are announced before the device
            // itself is forwarded.
            Disposable.Add(device.Connected.Subscribe(_ =>
            {
                OnPropertyChanged(nameof(HasConnectedDevices));
                OnPropertyChanged(nameof(HasLowBatteryDevice));
                _deviceConnected.OnNext(device);
            }));
            Disposable.Add(device.Disconnected.Subscribe(_ =>
            {
                OnPropertyChanged(nameof(HasConnectedDevices));
                OnPropertyChanged(nameof(HasLowBatteryDevice));
                _deviceDisconnected.OnNext(device);
            }));
            // The first argument names the property to watch. HasEnabledDevices asks the
            // discoverers, but a device's IsEnabled change is the signal shown here that it may
            // have changed.
            Disposable.Add(device.Subscribe(x => nameof(x.IsEnabled), () => OnPropertyChanged(nameof(HasEnabledDevices))));
            Disposable.Add(device.Subscribe(x => nameof(x.BatteryGrade), () => OnPropertyChanged(nameof(HasLowBatteryDevice))));
        }
    }
}
