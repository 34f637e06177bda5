/*
 * Wraps a Bluetooth peripheral as a safe-zone alert device, exposing its battery level, name,
 * proximity and connection state. The constructor subscribes to the peripheral's characteristic,
 * connection and property events, so later changes flow into these handlers and then out as
 * property-change notifications. Connecting runs a fixed sequence: the peripheral link, then
 * service discovery, then configuration, then notification subscription; each later step relies on
 * what the earlier ones found. State and proximity are guarded by a private lock, and
 * property-change events are raised only after that lock is released.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SolteLio.Bluetooth;
using SolteLio.Configuration;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Diagnostics;
using SolteLio.Reactive;
using SolteLio.Data;
using SolteLio.Diagnostics;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.AlertDevices.Bluetooth {
    public abstract class BluetoothSafeZoneAlertDevice : SafeZoneAlertDevice {
        /// <summary>
        /// RSSI thresholds for proximity: a reading above ImmediateRssi counts as Immediate, and a
        /// reading above NearRssi counts as Near.
        /// </summary>
        private const int ImmediateRssi = -45;
        private const int NearRssi = -75;

        private readonly BluetoothSafeZoneAlertDeviceSettings _settings;
        private readonly object _syncRoot; 

        private int? _batteryLevel;
        private IBluetoothCharacteristic _batteryLevelCharacteristic;
        private IBluetoothService _batteryService;
        private IBluetoothCharacteristic _deviceNameCharacteristic;
        private IBluetoothService _genericAccessService;
        private SafeZoneAlertDeviceProximity _proximity;
        private SafeZoneAlertDeviceState _state;

        /// <summary>
        /// The lock object is created before argument validation, so it exists even if validation
        /// throws.
        /// </summary>
        protected BluetoothSafeZoneAlertDevice([NotNull] BluetoothSafeZoneAlertDeviceSettings settings) : base(settings) {
            _syncRoot = new object();

            // Each subscription below is added to the base class's Disposable collection, which
            // ties its lifetime to that collection.
            Validate.Argument.IsNotNull(settings, nameof(settings));

            //
            // Ensure our settings are immutable
            //
            _settings = settings.AsSealed();

            //
            // Bind to the Bluetooth peripheral
            //
            Disposable.Add(
                settings
                .Peripheral
                .CharacteristicChanged
                .Subscribe(OnCharacteristicChanged));

            Disposable.Add(
                settings
                .Peripheral
                .Connected
                .Subscribe(OnConnected));

            Disposable.Add(
                settings
                .Peripheral
                .Disconnected
                .Subscribe(OnDisconnected));

            // Each Bind passes the current value of the named peripheral property to its handler.
            Disposable.Add(
                settings
                .Peripheral
                .Bind(
                    p => "State",
                    p => p.State,
                    OnPeripheralStateChanged));

            Disposable.Add(
                settings
                .Peripheral
                .Bind(
                    p => "Name",
                    p => p.Name,
                    OnPeripheralNameChanged));

            Disposable.Add(
                settings
                .Peripheral
                .Bind(
                    p => "Rssi",
                    p => p.Rssi,
                    OnPeripheralRssiChanged));
        }

        public override int? BatteryLevel => _batteryLevel;

        public string BluetoothId => Peripheral.Id;

        /// <summary>
        /// Persisted under a key built from Id, such as "SafeZoneAlertDevice/BLE/{peripheral
        /// id}/Name", so a name seen earlier can be shown while the peripheral reports none.
        /// </summary>
        private string CachedName {
            get => SettingsProvider.GetString(Culture.Invariant($"SafeZoneAlertDevice/{Id}/Name"));
            set => SettingsProvider.SetValue(Culture.Invariant($"SafeZoneAlertDevice/{Id}/Name"), value);
        }

        public override string Id => Culture.Invariant($"BLE/{Peripheral.Id}");

        public override string RawId => Peripheral.Id;

        /// <summary>
        /// The live peripheral name wins; the persisted copy is used only when the peripheral's
        /// name is null.
        /// </summary>
        public override string Name => Peripheral.Name ?? CachedName;

        protected IBluetoothPeripheral Peripheral => _settings.Peripheral;

        public override SafeZoneAlertDeviceProximity Proximity => Sync.Get(_syncRoot, ref _proximity);

        /// <summary>
        /// A stored Connected is reported only while the peripheral itself is connected, so a
        /// dropped link shows as Disconnected even before any handler runs. All other stored states
        /// pass through unchanged.
        /// </summary>
        public override SafeZoneAlertDeviceState State {
            get {
                var state = StateInternal;

                if (state == SafeZoneAlertDeviceState.Connected) {
                    state = Peripheral.State == BluetoothPeripheralState.Connected ? SafeZoneAlertDeviceState.Connected : SafeZoneAlertDeviceState.Disconnected;
                }

                return state;
            }
        }

        private SafeZoneAlertDeviceState StateInternal {
            get {
                lock (_syncRoot.CheckLock()) {
                    return _state;
                }
            }
            // The change event is raised outside the lock and only when the value actually
            // changed, so a repeated assignment stays silent.
            set {
                var stateChanged = false;

                lock (_syncRoot.CheckLock()) {
                    if (_state != value) {
                        _state = value;
                        stateChanged = true;
                    }
                }

                if (stateChanged) {
                    OnPropertyChanged(nameof(State));
                }
            }
        }

        /// <summary>
        /// False until discovery has found a device-name characteristic that accepts writes.
        /// </summary>
        public override bool SupportsRenaming => _deviceNameCharacteristic?.CanWrite ?? false;

        /// <summary>
        /// ConfigureAsync, DiscoverAsync, SubscribeAsync and UnsubscribeAsync each validate the
        /// options, then delegate to a virtual Core method that subclasses override.
        /// </summary>
        protected Task ConfigureAsync(AsyncOptions asyncOptions) {
            Validate.Argument.IsNotNull(asyncOptions, nameof(asyncOptions));

            return ConfigureAsyncCore(asyncOptions);
        }

        protected virtual Task ConfigureAsyncCore(AsyncOptions asyncOptions) {
            return Task.CompletedTask;
        }

        protected override async Task ConnectAsyncCore(AsyncOptions asyncOptions) {
            // The check and the move to Connecting happen under one lock, so two concurrent
            // connect calls cannot both pass the check.
            lock (_syncRoot.CheckLock()) {
                ThrowIfNotDisconnected();
                _state = SafeZoneAlertDeviceState.Connecting;
            }
            OnPropertyChanged(nameof(State));

            try {
                Tracer
                    .For(this)
                    .Verbose($"Connecting to alert device {Name}");

                await Peripheral.ConnectAsync(asyncOptions);

                Tracer
                    .For(this)
                    .Verbose($"Discovering alert device {Name}");

                // Discovery must come before subscription, because SubscribeAsync uses the battery
                // characteristic that discovery stores.
                await DiscoverAsync(asyncOptions);

                Tracer
                    .For(this)
                    .Verbose($"Configuring alert device {Name}");

                await ConfigureAsync(asyncOptions);

                Tracer
                    .For(this)
                    .Verbose($"Subscribing alert device {Name}");

                await SubscribeAsync(asyncOptions);

                Tracer
                    .For(this)
                    .Verbose($"Connected alert device {Name}");

                // Connected is set only after every step succeeds. Any failure resets the state to
                // Disconnected and rethrows.
                StateInternal = SafeZoneAlertDeviceState.Connected;
            }
            catch (Exception ex) {
                Tracer
                    .For(this)
                    .With(ex)
                    .Error($"Failed to connect to alert device {Name}");

                StateInternal = SafeZoneAlertDeviceState.Disconnected;

                throw;
            }
        }

        protected override async Task DisconnectAsyncCore(AsyncOptions asyncOptions) {
            lock (_syncRoot.CheckLock()) {
                ThrowIfNotDisconnectable();
                _state = SafeZoneAlertDeviceState.Disconnecting;
            }
            OnPropertyChanged(nameof(State));

            try {
                Tracer
                    .For(this)
                    .Verbose($"Disconnecting from alert device {Name}");             
                
                // Notifications are switched off only while a link exists. If the peripheral has
                // already dropped, the code goes straight to DisconnectAsync.
                if (Peripheral.State == BluetoothPeripheralState.Connected) {
                    await UnsubscribeAsync(asyncOptions);
                }

                await Peripheral.DisconnectAsync(asyncOptions);

                Tracer
                    .For(this)
                    .Verbose($"Disconnected from alert device {Name}");             
            }
            catch (Exception ex) {
                Tracer
                    .For(this)
                    .With(ex)
                    .Error($"Failed to disconnect from alert device {Name}");

                throw;
            }
            finally {
                // The state ends as Disconnected whether or not the disconnect threw.
                StateInternal = SafeZoneAlertDeviceState.Disconnected;
            }
        }

        protected Task DiscoverAsync(AsyncOptions asyncOptions) {
            Validate.Argument.IsNotNull(asyncOptions, nameof(asyncOptions));

            return DiscoverAsyncCore(asyncOptions);
        }

        /// <summary>
        /// For each service and characteristic, the peripheral's known list is checked first, and
        /// discovery is requested only when the item is missing. The lookup is then repeated. Any
        /// of the four fields can end up null when the device lacks that service or characteristic.
        /// </summary>
        protected virtual async Task DiscoverAsyncCore(AsyncOptions asyncOptions) {
            // Force discovery of battery services...

            _batteryService = Peripheral.Services.FirstOrDefault(x => x.Id == BluetoothServices.Battery.Id);

            if (_batteryService is null) {
                await Peripheral.DiscoverAsync(new[] { BluetoothServices.Battery.Id }, asyncOptions);
            }

            _batteryService = Peripheral.Services.FirstOrDefault(x => x.Id == BluetoothServices.Battery.Id);
            _batteryLevelCharacteristic = _batteryService?.Characteristics.FirstOrDefault(x => x.Id == BluetoothCharacteristics.BatteryLevel.Id);

            // Characteristic discovery is attempted only when the service exists.
            if (_batteryLevelCharacteristic is null && _batteryService is object) {
                await _batteryService.DiscoverAsync(new[] { BluetoothCharacteristics.BatteryLevel.Id }, asyncOptions);
            }

            _batteryLevelCharacteristic = _batteryService?.Characteristics.FirstOrDefault(x => x.Id == BluetoothCharacteristics.BatteryLevel.Id);

            // Force discovery of generic services...

            _genericAccessService = Peripheral.Services.FirstOrDefault(x => x.Id == BluetoothServices.GenericAccess.Id);

            if (_genericAccessService is null) {
                await Peripheral.DiscoverAsync(new[] { BluetoothServices.GenericAccess.Id }, asyncOptions);
            }

            _genericAccessService = Peripheral.Services.FirstOrDefault(x => x.Id == BluetoothServices.GenericAccess.Id);
            _deviceNameCharacteristic = _genericAccessService?.Characteristics.FirstOrDefault(x => x.Id == BluetoothCharacteristics.GenericAccess.DeviceNameId);

            if (_deviceNameCharacteristic is null && _genericAccessService is object) {
                await _genericAccessService.DiscoverAsync(new[] { BluetoothCharacteristics.GenericAccess.DeviceNameId }, asyncOptions);
            }

            _deviceNameCharacteristic = _genericAccessService?.Characteristics.FirstOrDefault(x => x.Id == BluetoothCharacteristics.GenericAccess.DeviceNameId);
        }

        protected virtual void OnCharacteristicChanged([NotNull] IBluetoothCharacteristic characteristic) {
            Validate.Argument.IsNotNull(characteristic, nameof(characteristic));

            // The battery level is taken from the first byte of the value, and a null value clears
            // it. BatteryGrade is raised alongside BatteryLevel.
            if (characteristic.Id == BluetoothCharacteristics.BatteryLevel.Id) {
                _batteryLevel = characteristic.Value?[0];

                OnPropertyChanged(nameof(BatteryLevel));
                OnPropertyChanged(nameof(BatteryGrade));
            }
        }

        private void OnPeripheralNameChanged(string value) {
            // Null or empty names are ignored, so a peripheral that temporarily reports no name
            // does not erase the persisted one.
            if (!string.IsNullOrEmpty(value)) {
                CachedName = value;
            }
        }

        /// <summary>
        /// Readings map to proximity as follows: -40 gives Immediate; -45 or -60 gives Near,
        /// because the comparison is strict; -80 gives Far. A null reading also falls to Far,
        /// because lifted comparisons with null are false.
        /// </summary>
        private void OnPeripheralRssiChanged(int? value) {
            lock (_syncRoot.CheckLock()) {
                if (value > ImmediateRssi) {
                    _proximity = SafeZoneAlertDeviceProximity.Immediate;
                }
                else if (value > NearRssi) {
                    _proximity = SafeZoneAlertDeviceProximity.Near;
                }
                else {
                    _proximity = SafeZoneAlertDeviceProximity.Far;
                }
            }

            OnPropertyChanged(nameof(Proximity));
        }

        private void OnPeripheralStateChanged(BluetoothPeripheralState state) {
            // Only a stored Connected is downgraded, so peripheral state changes during Connecting
            // or Disconnecting leave the connect and disconnect sequences in control. State is
            // raised every time, because its getter also reads Peripheral.State.
            if (state != BluetoothPeripheralState.Connected && StateInternal == SafeZoneAlertDeviceState.Connected) {
                StateInternal = SafeZoneAlertDeviceState.Disconnected;
            }

            OnPropertyChanged(nameof(State));
        }

        protected override Task RefreshProximityAsyncCore(AsyncOptions asyncOptions) {
            // Only the RSSI read is requested here; Proximity itself is updated through
            // OnPeripheralRssiChanged.
            return Peripheral.ReadRssiAsync(asyncOptions);
        }

        /// <summary>
        /// A null name is written as empty bytes, and any other name as its UTF-8 encoding, to the
        /// device-name characteristic found during discovery.
        /// </summary>
        protected override Task RenameAsyncCore(string name, AsyncOptions asyncOptions) {
            return _settings
                .Peripheral
                .WriteAsync(
                    _deviceNameCharacteristic.WithValue(name == null ? Bytes.Empty : Bytes.GetUtf8Bytes(name)),
                    asyncOptions);
        }

        protected Task SubscribeAsync(AsyncOptions asyncOptions) {
            Validate.Argument.IsNotNull(asyncOptions, nameof(asyncOptions));

            return SubscribeAsyncCore(asyncOptions);
        }

        protected virtual async Task SubscribeAsyncCore(AsyncOptions asyncOptions) {
            // Nothing happens when discovery found no battery characteristic or it cannot notify.
            if (_batteryLevelCharacteristic?.CanNotify ?? false) {
                await Peripheral.SetNotificationsAsync(_batteryLevelCharacteristic, true, asyncOptions);

                // The current value is read once and fed through OnCharacteristicChanged, so
                // BatteryLevel is filled in without waiting for the first notification. The field
                // keeps the characteristic instance that ReadAsync returns.
                _batteryLevelCharacteristic = await Peripheral.ReadAsync(_batteryLevelCharacteristic, asyncOptions);

                OnCharacteristicChanged(_batteryLevelCharacteristic);
            }
        }

        protected Task UnsubscribeAsync(AsyncOptions asyncOptions) {
            Validate.Argument.IsNotNull(asyncOptions, nameof(asyncOptions));

            return UnsubscribeAsyncCore(asyncOptions);
        }

        protected virtual async Task UnsubscribeAsyncCore(AsyncOptions asyncOptions) {
            // This uses the same condition as SubscribeAsyncCore, so notifications are turned off
            // only when they could have been turned on.
            if (_batteryLevelCharacteristic?.CanNotify ?? false) {
                await Peripheral.SetNotificationsAsync(_batteryLevelCharacteristic, false, asyncOptions);
            }
        }
    }
}
