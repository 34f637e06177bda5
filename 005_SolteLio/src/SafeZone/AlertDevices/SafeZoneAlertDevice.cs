using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using SolteLio.Configuration;
using SolteLio.Diagnostics;
using SolteLio.Reactive;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using PostSharp.Extensibility;

namespace SolteLio.SafeZone.AlertDevices
{
    /// <summary>
    /// Base-class for SafeZone Alert Devices.
    /// </summary>
    [HasInheritedAttribute]
    [Trace]
    public abstract class SafeZoneAlertDevice : ObservablePropertyObject, ISafeZoneAlertDevice
    {
        /// <summary>
        /// Throttle signals only after 500 ms pass with no new event. A burst of reports from the
        /// accelerometer, for example at 0 ms, 200 ms and 400 ms, gives one signal at about 900 ms.
        /// </summary>
        private static readonly TimeSpan AccelerometerEventDebounceTolerance = TimeSpan.FromMilliseconds(500);
        /// <summary>
        /// Shared by OnActivated and OnCanceled, so a flag change and its matching signal happen
        /// together as one step.
        /// </summary>
        private readonly object _alertActivatedCanceledSyncRoot;
        private readonly WeakSubject<Unit> _alertActivatedSubject;
        private readonly WeakSubject<Unit> _alertActivationRequestedSubject;
        private readonly WeakSubject<Unit> _alertCanceledSubject;
        private readonly WeakSubject<Unit> _alertCancellationRequestedSubject;
        private readonly WeakSubject<Unit> _alertFallDetectedSubject;
        private readonly WeakSubject<Unit> _alertHighGDetectedSubject;
        private readonly WeakSubject<Unit> _connected;
        private readonly WeakSubject<Unit> _disconnected;
        private readonly InterlockedFlag _isAlertActive;
        private readonly SafeZoneAlertDeviceSettings _settings;

        /// <summary>
        /// Initializes a new instance of the <see cref="SafeZoneAlertDevice" /> class.
        /// </summary>
        /// <param name="settings">Alert device settings.</param>
        /// <exception cref="ArgumentNullException">settings</exception>
        protected SafeZoneAlertDevice([NotNull] SafeZoneAlertDeviceSettings settings)
        {
            _alertActivatedCanceledSyncRoot = new object();
            _alertActivatedSubject = new WeakSubject<Unit>();
            _alertActivationRequestedSubject = new WeakSubject<Unit>();
            _alertCanceledSubject = new WeakSubject<Unit>();
            _alertCancellationRequestedSubject = new WeakSubject<Unit>();
            _alertFallDetectedSubject = new WeakSubject<Unit>();
            _alertHighGDetectedSubject = new WeakSubject<Unit>();
            _connected = new WeakSubject<Unit>();
            _disconnected = new WeakSubject<Unit>();
            _isAlertActive = new InterlockedFlag();

            // The settings are sealed once here, so the settings provider and the key prefix stay
            // the same for the whole lifetime of this instance.
            _settings = settings.AsSealed();

            // The setting can change in the store without going through this object, so changes to
            // this device's key are turned into an IsEnabled change notification. The subscription
            // goes into Disposable and ends when this object is disposed.
            Disposable.Add(
                _settings.SettingsProvider
                    .PropertyChanged
                    .Where(x => x == SettingName)
                    .Subscribe(_ => OnPropertyChanged(nameof(IsEnabled)))
                );
        }

        /// <summary>
        /// Gets the battery grade.
        /// </summary>
        public abstract SafeZoneAlertDeviceBatteryGrade BatteryGrade { get; }

        /// <summary>
        /// Gets the battery level from 0-100.
        /// </summary>
        public abstract int? BatteryLevel { get; }

        /// <summary>
        /// Gets the id.
        /// </summary>
        public abstract string Id { get; }

        /// <summary>
        /// Gets the raw id.
        /// </summary>
        public abstract string RawId { get; }

        /// <summary>
        /// Gets a value indicating whether the battery level is accurate.
        /// </summary>
        public abstract bool IsBatteryLevelAccurate { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the model.
        /// </summary>
        public abstract string Model { get; }

        /// <summary>
        /// Gets the manufacturer.
        /// </summary>
        public abstract string Manufacturer { get; }

        /// <summary>
        /// Gets the proximity.
        /// </summary>
        public abstract SafeZoneAlertDeviceProximity Proximity { get; }

        /// <summary>
        /// Gets the state.
        /// </summary>
        public abstract SafeZoneAlertDeviceState State { get; }

        /// <summary>
        /// Gets a value indicating whether this alert device supports renaming.
        /// </summary>
        public abstract bool SupportsRenaming { get; }

        /// <summary>
        /// Gets the type.
        /// </summary>
        public abstract string Type { get; }

        /// <summary>
        /// Gets the features of this device for which incapacity can be detected.
        /// </summary>
        public abstract IEnumerable<SafeZoneIncapacityDetectionDeviceFeature> IncapacityDetectionFeatures { get; }

        /// <summary>
        /// Gets a subset of the features of this device for which incapacity can be detected, with
        /// the expectation that the detection will consume a high amount of battery.
        /// </summary>
        /// <remarks>
        /// The features specified here must be a subset of <see cref="IncapacityDetectionFeatures" />.
        /// </remarks>
        public abstract IEnumerable<SafeZoneIncapacityDetectionDeviceFeature> HighBatteryCostIncapacityDetectionFeatures { get; }

        /// <summary>
        /// Gets a value indicating whether fall detection is currently enabled.
        /// </summary>
        /// <remarks>
        /// Getting this property tells the state of the detection controls given the device state.
        /// In the <see cref="SafeZoneAlertDeviceState.Disposed" />, <see cref="SafeZoneAlertDeviceState.Disconnected" />
        /// and <see cref="SafeZoneAlertDeviceState.Connecting" /> states, it will always return False.
        /// In the <see cref="SafeZoneAlertDeviceState.Connected" /> state, it will report the actual
        /// state of fall detection on the device, which might be different to that specified by <see cref="IsEnabled" />
        /// if the device supports the configuration of fall detection through management software.
        /// </remarks>
        public abstract bool IsFallDetectionEnabled { get; }

        /// <summary>
        /// Gets a value indicating whether High G detection is currently enabled.
        /// </summary>
        /// <remarks>
        /// Getting this property tells the state of the detection controls given the device state.
        /// In the <see cref="SafeZoneAlertDeviceState.Disposed" />, <see cref="SafeZoneAlertDeviceState.Disconnected" />
        /// and <see cref="SafeZoneAlertDeviceState.Connecting" /> states, it will always return False.
        /// In the <see cref="SafeZoneAlertDeviceState.Connected" /> state, it will report the actual
        /// state of High G detection on the device, which might be different to that specified by <see cref="IsEnabled" />
        /// if the device supports the configuration of High G detection through management software.
        /// </remarks>
        public abstract bool IsHighGDetectionEnabled { get; }

        /// <summary>
        /// The setting key is built from Id, so every device has its own enabled flag. If Id
        /// changes, the stored flag is no longer found under the new key, and the subscription in
        /// the constructor also watches the new key.
        /// </summary>
        private string SettingName => Culture.Invariant($"SafeZoneAlertDevice/{Id}/IsEnabled");

        protected ISettingsProvider SettingsProvider => _settings.SettingsProvider;

        /// <summary>
        /// Call when the alert has been activated.
        /// </summary>
        protected void OnActivated()
        {
            lock (_alertActivatedCanceledSyncRoot)
            {
                // TrySet succeeds only on a change from inactive to active, so repeated
                // activations raise one signal. Holding the lock keeps a concurrent cancel from
                // fitting between the flag change and the signal, so subscribers always see
                // activated and canceled alternate.
                if (_isAlertActive.TrySet())
                {
                    _alertActivatedSubject.OnNext();
                }
            }
        }

        /// <summary>
        /// Call when an alert has been requested.
        /// </summary>
        protected void OnActivationRequested()
        {
            // Signals only that an activation was asked for. It does not change IsAlertActive.
            // Only OnActivated does that.
            _alertActivationRequestedSubject.OnNext();
        }

        /// <summary>
        /// Call when a fall has been detected.
        /// </summary>
        protected void OnFallDetected()
        {
            // Raised unthrottled here. The debouncing is applied only by the FallDetected
            // observable.
            _alertFallDetectedSubject.OnNext();
        }

        /// <summary>
        /// Call when a High-G has been detected.
        /// </summary>
        protected void OnHighGDetected()
        {
            // Raised unthrottled here. The debouncing is applied only by the HighGDetected
            // observable.
            _alertHighGDetectedSubject.OnNext();
        }

        /// <summary>
        /// Call when the alert has been canceled.
        /// </summary>
        protected void OnCanceled()
        {
            lock (_alertActivatedCanceledSyncRoot)
            {
                // TryReset succeeds only when an alert was active. A cancel with no active alert,
                // including the one from CancelAlertAsync's finally block, raises nothing.
                if (_isAlertActive.TryReset())
                {
                    _alertCanceledSubject.OnNext();
                }
            }
        }

        /// <summary>
        /// Call when an alert cancellation has been requested.
        /// </summary>
        protected void OnCancellationRequested()
        {
            // Signals only that a cancellation was asked for. IsAlertActive stays set until
            // OnCanceled runs.
            _alertCancellationRequestedSubject.OnNext();
        }

        /// <summary>
        /// Call after the alert device has been connected.
        /// </summary>
        protected void OnConnected()
        {
            _connected.OnNext();
        }

        /// <summary>
        /// Call after the alert device has been disconnected.
        /// </summary>
        protected void OnDisconnected()
        {
            _disconnected.OnNext();
        }

        /// <summary>
        /// Throws an <see cref="InvalidOperationException" /> if the alert device is not connected.
        /// </summary>
        /// <exception cref="InvalidOperationException"><see cref="State" /> is not <see cref="SafeZoneAlertDeviceState.Connected" />.</exception>
        protected void ThrowIfNotConnected()
        {
            if (State != SafeZoneAlertDeviceState.Connected)
            {
                throw new InvalidOperationException("SafeZone alert device must be connected to perform this function.");
            }
        }

        /// <summary>
        /// Throws an <see cref="InvalidOperationException" /> if the alert device is not in a state from which it can be disconnected.
        /// </summary>
        /// <exception cref="InvalidOperationException"><see cref="State" /> is not <see cref="SafeZoneAlertDeviceState.Connected" /> or <see cref="SafeZoneAlertDeviceState.Connecting" />.</exception>
        protected void ThrowIfNotDisconnectable()
        {
            // Connecting is allowed too, so an attempt that is still running can be stopped.
            // Disconnected and Disposed throw.
            switch (State)
            {
                case SafeZoneAlertDeviceState.Connected:
                case SafeZoneAlertDeviceState.Connecting:
                    return;
                default:
                    throw new InvalidOperationException("SafeZone alert device must be connected or connecting to perform this function.");
            }
        }

        /// <summary>
        /// Throws an <see cref="InvalidOperationException" /> if the alert device is not disconnected.
        /// </summary>
        /// <exception cref="InvalidOperationException"><see cref="State" /> is not <see cref="SafeZoneAlertDeviceState.Disconnected" />.</exception>
        protected void ThrowIfNotDisconnected()
        {
            if (State != SafeZoneAlertDeviceState.Disconnected)
            {
                throw new InvalidOperationException("SafeZone alert device must be disconnected to perform this function.");
            }
        }

        /// <summary>
        /// Specifies what happens when this object is disposed.
        /// </summary>
        protected override void OnDisposing()
        {
            // The using blocks dispose every subject when the empty block ends, in reverse order.
            // Subscribers are released before the base class cleans up.
            using (_alertActivationRequestedSubject)
            using (_alertCancellationRequestedSubject)
            using (_alertActivatedSubject)
            using (_alertCanceledSubject)
            using (_alertFallDetectedSubject)
            using (_connected)
            using (_disconnected)
            using (_alertHighGDetectedSubject)
            {
            }

            // Called last, so the subjects are gone before the base class disposes its own
            // resources, including the settings subscription.
            base.OnDisposing();
        }

        /// <summary>
        /// Enables emergency mode on the device.
        /// See remarks.
        /// </summary>
        /// <param name="asyncOptions">Asynchronous options.</param>
        /// <returns>A task to perform the operation.</returns>
        /// <remarks>
        /// When emergency mode is active, the device will respond to fall events.
        /// Tasks returned to the caller may only complete when the emergency mode is canceled.
        /// </remarks>
        [PreferAwait.Async]
        public async Task ActivateAlertAsync([NotNull] AsyncOptions asyncOptions)
        {
            // Checked before the device call. In any other state the call throws and the alert
            // flag is left unchanged.
            ThrowIfNotConnected();

            Task activation = ActivateAlertAsyncCore(asyncOptions);

            // The device call may not complete until emergency mode ends, so the alert is marked
            // active once the call has started without failing. A not-connected activation or one
            // that fails at once never sets the alert flag, so subscribers never see an activated
            // signal for it. A call that fails later clears the flag again.
            var started = !activation.IsFaulted && !activation.IsCanceled;
            if (started)
            {
                OnActivated();
            }

            try
            {
                await activation;
            }
            catch when (started)
            {
                OnCanceled();
                throw;
            }
        }

        /// <summary>
        /// Disables emergency mode on the device.
        /// </summary>
        /// <param name="asyncOptions">Asynchronous options.</param>
        /// <returns>A task to perform the operation.</returns>
        [PreferAwait.Async]
        public async Task CancelAlertAsync([NotNull] AsyncOptions asyncOptions)
        {
            try
            {
                ThrowIfNotConnected();

                await CancelAlertAsyncCore(asyncOptions);
            }
            finally
            {
                // Runs even when ThrowIfNotConnected throws or the device call fails, so the local
                // alert flag is cleared and a canceled signal is raised whenever an alert was
                // active. An alert cannot stay marked active only because the device dropped its
                // connection.
                OnCanceled();
            }
        }

        /// <summary>
        /// Connects the alert device.
        /// </summary>
        /// <param name="asyncOptions">Asynchronous options.</param>
        /// <returns>A task to perform the operation.</returns>
        [PreferAwait.Async]
        public async Task ConnectAsync([NotNull] AsyncOptions asyncOptions)
        {
            // There is no state check here. Implementations that need a disconnected device can
            // call ThrowIfNotDisconnected themselves.
            await ConnectAsyncCore(asyncOptions);

            // Set only after the connection succeeds. A failed connect does not mark the device
            // for automatic reconnection.
            IsEnabled = true;
        }

        /// <summary>
        /// Disconnects the alert device.
        /// </summary>
        /// <param name="asyncOptions">Asynchronous options.</param>
        /// <returns>A task to perform the operation.</returns>
        [PreferAwait.Async]
        public async Task DisconnectAsync([NotNull] AsyncOptions asyncOptions)
        {
            // Cleared before the device call, so the device no longer counts as enabled even when
            // the disconnect fails or throws. Nothing should then try to reconnect it
            // automatically.
            IsEnabled = false;

            await DisconnectAsyncCore(asyncOptions);
        }

        /// <summary>
        /// Refreshes the proximity of the alert device.
        /// </summary>
        /// <param name="asyncOptions">Asynchronous options.</param>
        /// <returns>A task to perform the operation.</returns>
        [PreferAwait.Async]
        public async Task RefreshProximityAsync([NotNull] AsyncOptions asyncOptions)
        {
            ThrowIfNotConnected();

            await RefreshProximityAsyncCore(asyncOptions);
        }

        /// <summary>
        /// Renames the alert device.
        /// </summary>
        /// <param name="name">Device name.</param>
        /// <param name="asyncOptions">Asynchronous options.</param>
        /// <returns>Asynchronous task.</returns>
        [Trace]
        public Task RenameAsync(string name, [NotNull] AsyncOptions asyncOptions)
        {
            // Checked before the device call, so RenameAsyncCore only runs on devices that support
            // renaming. The connection state is not checked here.
            if (!SupportsRenaming)
            {
                throw new InvalidOperationException("This device does not support renaming.");
            }

            // The task is returned without awaiting it, so errors from the device call show up in
            // the caller's await and not in this method.
            return RenameAsyncCore(name, asyncOptions);
        }

        /// <summary>
        /// Gets an observable that signals when the alert has been activated.
        /// </summary>
        public IObservable<Unit> AlertActivated => _alertActivatedSubject.Subscriber;

        /// <summary>
        /// Gets an observable that signals when an activation has been requested.
        /// </summary>
        public IObservable<Unit> AlertActivationRequested => _alertActivationRequestedSubject.Subscriber;

        /// <summary>
        /// Gets an observable that signals when the alert has been canceled.
        /// </summary>
        public IObservable<Unit> AlertCanceled => _alertCanceledSubject.Subscriber;

        /// <summary>
        /// Gets an observable that signals when an alert cancellation has been requested.
        /// </summary>
        public IObservable<Unit> AlertCancellationRequested => _alertCancellationRequestedSubject.Subscriber;

        /// <summary>
        /// Gets an observable that signals when the alert device has connected.
        /// </summary>
        public IObservable<Unit> Connected => _connected.Subscriber;

        /// <summary>
        /// Gets an observable that signals when the alert device has disconnected.
        /// </summary>
        public IObservable<Unit> Disconnected => _disconnected.Subscriber;

        /// <summary>
        /// Gets an observable that signals when a fall has been detected by the device accelerometer.
        /// </summary>
        /// <remarks>
        /// Duplicate events are suppressed by debouncing the signal.
        /// </remarks>
        public IObservable<Unit> FallDetected => _alertFallDetectedSubject.Subscriber.Throttle(AccelerometerEventDebounceTolerance);

        /// <summary>
        /// Gets an observable that signals when a High-G has been detected by the device accelerometer.
        /// </summary>
        /// <remarks>
        /// Duplicate events are suppressed by debouncing the signal.
        /// </remarks>
        public IObservable<Unit> HighGDetected => _alertHighGDetectedSubject.Subscriber.Throttle(AccelerometerEventDebounceTolerance);

        /// <summary>
        /// Gets a value indicating if an the alert device has alerted and has not been cancelled.
        /// </summary>
        public bool IsAlertActive => (bool)_isAlertActive;

        /// <summary>
        /// Gets or sets a value indicating whether the device is enabled.
        /// </summary>
        /// <remarks>
        /// When the <see cref="IsEnabled" /> property is true, the system will automatically attempt to
        /// reconnect the device when last contact was lost with it.
        /// </remarks>
        public bool IsEnabled
        {
            // A missing or null setting reads as false, so a device with no stored value is
            // treated as not enabled.
            get => _settings.SettingsProvider.GetBoolean(SettingName) == true;
            // False is stored as null rather than false. The getter treats a missing value the
            // same as false, so a disabled device leaves no stored value behind.
            private set => _settings.SettingsProvider.SetValue(SettingName, value ? (bool?)true : null);
        }

        /// <summary>
        /// Sets whether fall detection is enabled on the device.
        /// </summary>
        /// <param name="enabled">True if fall detection should be enabled, false otherwise.</param>
        /// <param name="asyncOptions">Asynchronous options.</param>
        /// <returns>A task to perform the operation.</returns>
        /// <remarks>
        /// Check <see cref="IsFallDetectionEnabled" /> to see whether actual detection of falls is
        /// underway.
        /// </remarks>
        [PreferAwait.Async]
        public async Task SetFallDetectionAsync(bool enabled, [NotNull] AsyncOptions asyncOptions)
        {
            // Only a connected device accepts the change. The result is seen in
            // IsFallDetectionEnabled, which may differ from what was asked for.
            ThrowIfNotConnected();

            await SetFallDetectionAsyncCore(enabled, asyncOptions);
        }

        /// <summary>
        /// Sets whether High G detection is enabled on the device.
        /// </summary>
        /// <param name="enabled">True if High G detection should be enabled, false otherwise.</param>
        /// <param name="asyncOptions">Asynchronous options.</param>
        /// <returns>A task to perform the operation.</returns>
        /// <remarks>
        /// Check <see cref="IsHighGDetectionEnabled" /> to see whether actual detection of High G impacts is
        /// underway.
        /// </remarks>
        [PreferAwait.Async]
        public async Task SetHighGDetectionAsync(bool enabled, [NotNull] AsyncOptions asyncOptions)
        {
            // Only a connected device accepts the change. The result is seen in
            // IsHighGDetectionEnabled.
            ThrowIfNotConnected();

            await SetHighGDetectionAsyncCore(enabled, asyncOptions);
        }

        /// <summary>
        /// Sets the incapacity detection mode.
        /// </summary>
        /// <param name="mode">Incapacity detection mode.</param>
        /// <param name="asyncOptions">Asynchronous options</param>
        /// <returns>Asynchronous task to perform the operation.</returns>
        /// <remarks>
        /// Not all devices may support incapacity detection. Those that do will specify the features
        /// for which detection is available. Not enabling sufficient features may result in an inability
        /// to detect incapacity in real-time.
        /// </remarks>
        [PreferAwait.Async]
        public async Task SetIncapacityDetectionModeAsync(SafeZoneIncapacityDetectionMode mode, [NotNull] AsyncOptions asyncOptions)
        {
            // Only a connected device accepts a mode change. Which features the mode can use
            // depends on IncapacityDetectionFeatures.
            ThrowIfNotConnected();

            await SetIncapacityDetectionModeAsyncCore(mode, asyncOptions);
        }

        protected abstract Task ActivateAlertAsyncCore(AsyncOptions asyncOptions);

        protected abstract Task CancelAlertAsyncCore(AsyncOptions asyncOptions);

        protected abstract Task ConnectAsyncCore(AsyncOptions asyncOptions);

        protected abstract Task DisconnectAsyncCore(AsyncOptions asyncOptions);

        protected abstract Task RefreshProximityAsyncCore(AsyncOptions asyncOptions);

        protected abstract Task RenameAsyncCore(string name, AsyncOptions asyncOptions);

        protected abstract Task SetFallDetectionAsyncCore(bool enable, AsyncOptions asyncOptions);

        protected abstract Task SetHighGDetectionAsyncCore(bool enable, AsyncOptions asyncOptions);

        protected abstract Task SetIncapacityDetectionModeAsyncCore(SafeZoneIncapacityDetectionMode mode, AsyncOptions asyncOptions);
    }
}
