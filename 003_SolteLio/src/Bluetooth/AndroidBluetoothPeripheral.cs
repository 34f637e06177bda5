/*
 * Wraps an Android Bluetooth device as a BluetoothPeripheral and turns Android's callback-based
 * GATT API into awaitable tasks. One GATT callback object and one adapter-state broadcast receiver
 * last as long as the peripheral. The peripheral subscribes to them permanently for notifications,
 * connection changes and RSSI reads. Each AsyncBluetoothGatt operation subscribes to the same
 * streams only while it runs, starts the Android call, and completes a TaskCompletionSource from
 * whichever comes first: a matching result, a failure status, a disconnect, an adapter state
 * change or a ten-second timeout. Every public operation runs one at a time under a single-slot
 * semaphore, and every operation except connect and disconnect needs the GATT instance that
 * ConnectAsync creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

using SolteLio.Diagnostics;
using SolteLio.Reactive;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;

using Android.Bluetooth;
using Android.Content;

using static SolteLio.Culture;

using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;


namespace SolteLio.Bluetooth
{
    /// <summary>
    /// Holds at most one live AsyncBluetoothGatt at a time in _gatt. A failed reconnect,
    /// DisconnectAsync or disposal replaces or clears it, while the callback and receiver objects
    /// are reused for every instance.
    /// </summary>
    public class AndroidBluetoothPeripheral : BluetoothPeripheral
    {
        /// <summary>
        /// Passed to every AsyncBluetoothGatt, so a Bluetooth adapter state change fails whatever
        /// operation is pending.
        /// </summary>
        readonly ObservableBroadcastReceiver _broadcastReceiver;
        /// <summary>
        /// Given to ConnectGatt for every GATT instance this peripheral creates, so the
        /// constructor's subscriptions keep working across reconnects without being redone.
        /// </summary>
        readonly ObservableBluetoothGattCallback _callbacks = new ObservableBluetoothGattCallback();
        readonly Context _context;
        readonly BluetoothManager _manager;
        readonly BluetoothDevice _device;
        /// <summary>
        /// Lets only one operation of this class be in flight at once. Because every operation
        /// listens on the shared callback streams, this keeps a read, write or RSSI result from
        /// being taken by a different pending operation.
        /// </summary>
        readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Volatile because Services and ThrowIfNotConnected read it without taking the semaphore.
        /// Null means there is no usable GATT connection.
        /// </summary>
        volatile AsyncBluetoothGatt? _gatt;
        /// <summary>
        /// Last known signal strength. It stays null until the scan constructor, SetRssi or an RSSI
        /// callback supplies a value.
        /// </summary>
        int? _rssi;

        /// <summary>
        /// Maps Android's profile state to the platform-neutral enum. Disconnected and any unlisted
        /// value both map to Disconnected.
        /// </summary>
        static BluetoothPeripheralState GetState(ProfileState state)
        {
            switch (state)
            {
                case ProfileState.Connecting:
                    return BluetoothPeripheralState.Connecting;
                case ProfileState.Connected:
                    return BluetoothPeripheralState.Connected;
                case ProfileState.Disconnecting:
                    return BluetoothPeripheralState.Disconnecting;
                default:
                    return BluetoothPeripheralState.Disconnected;
            }
        }

        /// <summary>
        /// Used when a signal strength is already known; chains to the main constructor first, then
        /// records the value.
        /// </summary>
        public AndroidBluetoothPeripheral([NotNull] Context context, [NotNull] BluetoothManager manager, [NotNull] BluetoothDevice device, int rssi)
            : this(context, manager, device)
        {
            _rssi = rssi;
        }

        public AndroidBluetoothPeripheral([NotNull] Context context, [NotNull] BluetoothManager manager, [NotNull] BluetoothDevice device)
        {
            _context = context;
            _manager = manager;
            _device = device;
            // The receiver registers itself with the context as soon as it is built, so adapter
            // state changes are observed from construction onwards.
            _broadcastReceiver = new ObservableBroadcastReceiver(context);

            // These subscriptions go into the base Disposable, so they end with the peripheral.
            // Each change notification wraps the raw Android characteristic in a new
            // AndroidBluetoothCharacteristic before raising it.
            Disposable.Add(_callbacks.CharacteristicChanged.Subscribe(x => OnCharacteristicChanged(new AndroidBluetoothCharacteristic(x.Characteristic), x.Value)));
            Disposable.Add(_callbacks.ConnectionStateChanged.Subscribe(OnConnectionStateChanged));
            Disposable.Add(_callbacks.RemoteRssiRead.Subscribe(OnRemoteRssiRead));
        }

        /// <summary>
        /// The empty nested using blocks dispose the four objects in reverse order of listing:
        /// semaphore, GATT, receiver, then callbacks. Disposal continues even if one of them
        /// throws, and a null _gatt is skipped.
        /// </summary>
        protected override void OnDisposing()
        {
            using (_callbacks)
            using (_broadcastReceiver)
            using (_gatt)
            using (_semaphore)
            {
            }

            base.OnDisposing();
        }

        public override string Id => _device.Address!;

        public override string Name => _device.Name!;

        public override int? Rssi => _rssi;

        /// <summary>
        /// Empty when not connected. Each enumeration wraps the Android services in fresh
        /// AndroidBluetoothService objects, so the wrappers are not identity-stable between calls.
        /// </summary>
        public override IEnumerable<IBluetoothService> Services => _gatt?.Services?.Select(d => new AndroidBluetoothService(d)) ?? Enumerable.Empty<IBluetoothService>();

        /// <summary>
        /// Asks BluetoothManager for the GATT profile state on every read instead of tracking
        /// callbacks, so the value reflects the system's view even when no local GATT instance
        /// exists.
        /// </summary>
        public override BluetoothPeripheralState State => GetState(_manager.GetConnectionState(_device, ProfileType.Gatt));

        /// <summary>
        /// Checks the local GATT instance first, so a peripheral that was never connected fails
        /// here before the base check runs.
        /// </summary>
        protected override void ThrowIfNotConnected()
        {
            if (_gatt == null)
            {
                throw new InvalidOperationException("Bluetooth peripheral must be connected to perform this function.");
            }

            base.ThrowIfNotConnected();
        }

        /// <summary>
        /// Reuses the existing GATT instance when there is one. If reconnecting through it fails,
        /// the failure is logged, the instance is disposed and cleared, and a brand-new instance is
        /// tried. _gatt is assigned only after a successful connect, so a failed attempt leaves it
        /// null.
        /// </summary>
        public override async Task ConnectAsync(AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            // Waiting happens outside the try block, so a cancellation while waiting throws
            // without reaching the finally and never releases a slot it did not take.
            await _semaphore.WaitAsync(asyncOptions.CancellationToken);
            try
            {
                if (_gatt != null)
                {
                    try
                    {
                        await _gatt.ConnectAsync(asyncOptions);
                        return;
                    }
                    catch (Exception ex)
                    {
                        Tracer.For(this).With(ex).Error("Bluetooth peripheral failed to connect using existing GATT instance, recreating.");
                        // Disposing the old wrapper closes its Android GATT client before the
                        // replacement is created.
                        using (_gatt)
                        {
                            _gatt = null;
                        }
                    }
                }

                var gatt = new AsyncBluetoothGatt(this, _context, _device, _callbacks, _broadcastReceiver);
                try
                {
                    await gatt.ConnectAsync(asyncOptions);
                    _gatt = gatt;
                }
                catch
                {
                    // The new instance is closed before the exception is rethrown, so a failed
                    // connect leaves no open Android GATT client behind.
                    gatt.Dispose();
                    throw;
                }
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Clears _gatt before awaiting, so later operations fail fast at ThrowIfNotConnected. The
        /// using block closes the instance even if disconnecting throws or times out. When nothing
        /// is connected, this only takes and releases the semaphore.
        /// </summary>
        public override async Task DisconnectAsync(AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            await _semaphore.WaitAsync(asyncOptions.CancellationToken);
            try
            {
                using (var gatt = _gatt)
                {
                    _gatt = null;
                    if (gatt != null)
                    {
                        await gatt.DisconnectAsync(asyncOptions);
                    }
                }
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Runs service discovery on the current connection; once it completes, Services reflects
        /// the discovered services. serviceIds is not passed to Android, so all services are
        /// discovered.
        /// </summary>
        public override async Task DiscoverAsync(IEnumerable<Guid> serviceIds, AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfNotConnected();
            await _semaphore.WaitAsync(asyncOptions.CancellationToken);
            try
            {
                await _gatt!.DiscoverServicesAsync();
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Runs for every connection callback, whatever its status. Only Connected and Disconnected
        /// raise the matching events, while Connecting and Disconnecting raise only the generic
        /// state change.
        /// </summary>
        void OnConnectionStateChanged((ProfileState Profile, GattStatus State) d)
        {
            if (d.Profile == ProfileState.Connected)
            {
                OnConnected();
            }
            else if (d.Profile == ProfileState.Disconnected)
            {
                OnDisconnected();
            }

            OnStateChanged();
        }

        /// <summary>
        /// Stores the RSSI from every remote RSSI callback, including those started by
        /// ReadRssiAsync. The status is not checked, so a failed read still overwrites the value.
        /// </summary>
        void OnRemoteRssiRead((int Rssi, GattStatus State) d)
        {
            _rssi = d.Rssi;
            OnPropertyChanged(nameof(Rssi));
        }

        /// <summary>
        /// The characteristic must be an AndroidBluetoothCharacteristic, otherwise the cast throws
        /// InvalidCastException. The result can be null when Android supplied no value.
        /// </summary>
        public override async Task<Bytes?> ReadAsync([AssignableTo(typeof(AndroidBluetoothCharacteristic))] IBluetoothCharacteristic characteristic, AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfNotConnected();
            await _semaphore.WaitAsync(asyncOptions.CancellationToken);
            try
            {
                var result = await _gatt!.ReadCharacteristicAsync(((AndroidBluetoothCharacteristic)characteristic).Characteristic);
                return result.Value;
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Returns the freshly read value. The same callback also updates Rssi through
        /// OnRemoteRssiRead.
        /// </summary>
        public override async Task<int> ReadRssiAsync(AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfNotConnected();
            await _semaphore.WaitAsync(asyncOptions.CancellationToken);
            try
            {
                return await _gatt!.ReadRssiAsync();
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Two steps are needed: enable or disable notification delivery locally on the GATT
        /// client, then write the enable or disable value to the characteristic's client
        /// characteristic configuration descriptor on the device. The local step throws if Android
        /// rejects it.
        /// </summary>
        public override async Task SetNotificationsAsync([AssignableTo(typeof(AndroidBluetoothCharacteristic))] IBluetoothCharacteristic characteristic, bool value, AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfNotConnected();
            await _semaphore.WaitAsync(asyncOptions.CancellationToken);
            try
            {
                var gattCharacteristic = ((AndroidBluetoothCharacteristic)characteristic).Characteristic;
                // Looks up the descriptor by the standard client characteristic configuration
                // UUID, formatted with "D" to get the hyphenated form that Java UUID.fromString
                // parses.
                var descriptor = gattCharacteristic.GetDescriptor(Java.Util.UUID.FromString(BluetoothCharacteristics.ClientCharacteristicConfiguration.Id.ToStringInvariant("D")));
                if (!_gatt!.SetCharacteristicNotification(gattCharacteristic, value))
                {
                    throw new InvalidOperationException(Invariant($"Bluetooth peripheral failed to enable or disable notifications on characteristic with id '{characteristic.Id}'."));
                }

                // Android's predefined notification values are copied into a Bytes that is passed
                // to the descriptor write.
                var bytes = new Bytes(value ? BluetoothGattDescriptor.EnableNotificationValue!.ToArray() : BluetoothGattDescriptor.DisableNotificationValue!.ToArray());
                await _gatt.WriteDescriptorAsync(descriptor!, bytes);
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Lets other code in the assembly update the stored RSSI and raise the change
        /// notification, just like an RSSI callback does.
        /// </summary>
        internal void SetRssi(int? rssi)
        {
            _rssi = rssi;
            OnPropertyChanged(nameof(Rssi));
        }

        /// <summary>
        /// Returns once the device confirms the write through the characteristic-written callback.
        /// </summary>
        public override async Task WriteAsync([AssignableTo(typeof(AndroidBluetoothCharacteristic))] IBluetoothCharacteristic characteristic, [NotNull] Bytes value, AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfNotConnected();
            await _semaphore.WaitAsync(asyncOptions.CancellationToken);
            try
            {
                await _gatt!.WriteCharacteristicAsync(((AndroidBluetoothCharacteristic)characteristic).Characteristic, value);
            }
            finally
            {
                _semaphore.Release();
            }
        }

        /// <summary>
        /// Owns one Android BluetoothGatt client. Every async method follows the same pattern:
        /// create a completion source, arm the timeout, subscribe to adapter changes and connection
        /// changes, subscribe to the result callback, start the Android call, then await. Each
        /// subscription is disposed by using declarations when the method returns, so it only sees
        /// events raised during that operation.
        /// </summary>
        class AsyncBluetoothGatt : DisposableObject
        {
            /// <summary>
            /// Applies to each operation separately, counted from the moment the operation creates
            /// its own CancellationTokenSource.
            /// </summary>
            static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);

            readonly AndroidBluetoothPeripheral _peripheral;
            readonly ObservableBroadcastReceiver _broadcastReceiver;
            readonly ObservableBluetoothGattCallback _callbacks;

            readonly BluetoothGatt _gatt;

            public AsyncBluetoothGatt(AndroidBluetoothPeripheral peripheral, Context context, BluetoothDevice device, ObservableBluetoothGattCallback callbacks, ObservableBroadcastReceiver broadcastReceiver)
            {
                _peripheral = peripheral;
                _callbacks = callbacks;
                _broadcastReceiver = broadcastReceiver;
                // Opens the Android client with autoConnect off and the LE transport. The shared
                // callback object is passed so that events reach both the peripheral and the
                // pending operation.
                _gatt = device.ConnectGatt(context, false, callbacks, BluetoothTransports.Le);
            }

            /// <summary>
            /// Close releases the Android GATT client; the using block then disposes the managed
            /// wrapper around it.
            /// </summary>
            protected override void OnDisposing()
            {
                using (_gatt)
                {
                    _gatt.Close();
                }

                base.OnDisposing();
            }

            public IEnumerable<BluetoothGattService> Services => _gatt.Services;

            /// <summary>
            /// Subscriptions are made before Connect is called, so an immediate callback is not
            /// missed. A successful Disconnected event triggers another Connect unless the caller
            /// has cancelled. A non-success status fails the task right away.
            /// </summary>
            public async Task ConnectAsync(AsyncOptions asyncOptions)
            {
                var tcs = new TaskCompletionSource();
                using var cancelationTokenSource = new CancellationTokenSource(Timeout);
                // If the 10-second timer fires first, the task faults with TimeoutException.
                // TrySet calls mean that whichever outcome arrives later is ignored.
                using var t1 = cancelationTokenSource.Token.RegisterSafe(() => tcs.TrySetException(new TimeoutException("Bluetooth adapter operation failed due to a timeout.")));
                // Any adapter state change at all, not only a switch to off, fails the connect.
                using var t2 = _broadcastReceiver.StateChanged.AsStrong().Subscribe(d => tcs.TrySetException(new InvalidOperationException("Bluetooth adapter state changed while attempting to connect.")));
                using var t3 = _callbacks.ConnectionStateChanged.AsStrong().Subscribe(d =>
                {
                    if (d.State == GattStatus.Success)
                    {
                        if (d.Profile == ProfileState.Connected)
                        {
                            tcs.TrySetResult();
                        }
                        else if (d.Profile == ProfileState.Disconnected)
                        {
                            // Cancellation path traced: the token fires and t4 calls Disconnect.
                            // Android reports Disconnected with success, this branch sees the
                            // cancellation request, and the task is cancelled instead of
                            // reconnecting.
                            if (asyncOptions.CancellationToken.IsCancellationRequested)
                            {
                                tcs.TrySetCanceled();
                            }
                            else if (!_gatt.Connect())
                            {
                                tcs.TrySetException(new InvalidOperationException("Bluetooth peripheral was not in the correct state to attempt a connection."));
                            }
                        }
                    }
                    else
                    {
                        tcs.TrySetException(new InvalidOperationException(Invariant($"Bluetooth peripheral failed to connect due to gatt status '{d.State}' with state '{d.Profile}'.")));
                    }
                });

                if (!_gatt.Connect())
                {
                    throw new InvalidOperationException("Bluetooth peripheral was not in the correct state to attempt a connection.");
                }

                // Registered only after Connect succeeds, so cancellation acts by disconnecting.
                // The registration is removed when the method returns.
                using var t4 = asyncOptions.CancellationToken.RegisterSafe(_gatt.Disconnect);
                await Disposable.WaitAsync(this, tcs);
            }

            /// <summary>
            /// Mirror of ConnectAsync: a successful Connected event triggers Disconnect again.
            /// Cancellation has no registration here, so it only takes effect when a Connected
            /// event arrives; otherwise the task waits for Disconnected, a failure or the timeout.
            /// </summary>
            public async Task DisconnectAsync(AsyncOptions asyncOptions)
            {
                var tcs = new TaskCompletionSource();
                using var cancelationTokenSource = new CancellationTokenSource(Timeout);
                using var t1 = cancelationTokenSource.Token.RegisterSafe(() => tcs.TrySetException(new TimeoutException("Bluetooth adapter operation failed due to a timeout.")));
                using var t2 = _broadcastReceiver.StateChanged.AsStrong().Subscribe(d => tcs.TrySetException(new InvalidOperationException("Bluetooth adapter state changed while attempting to disconnect.")));
                using var t3 = _callbacks.ConnectionStateChanged.AsStrong().Subscribe(d =>
                {
                    if (d.State == GattStatus.Success)
                    {
                        if (d.Profile == ProfileState.Disconnected)
                        {
                            tcs.TrySetResult();
                        }
                        else if (d.Profile == ProfileState.Connected)
                        {
                            if (asyncOptions.CancellationToken.IsCancellationRequested)
                            {
                                tcs.TrySetCanceled();
                            }
                            else
                            {
                                _gatt.Disconnect();
                            }
                        }
                    }
                    else
                    {
                        tcs.TrySetException(new InvalidOperationException(Invariant($"Bluetooth peripheral failed to disconnect due to gatt status '{d.State}'.")));
                    }
                });

                _gatt.Disconnect();
                await Disposable.WaitAsync(this, tcs);
            }

            /// <summary>
            /// Only a successful-status Disconnected event fails discovery; connection callbacks
            /// with other statuses are ignored. Completion comes solely from the
            /// services-discovered callback.
            /// </summary>
            public async Task DiscoverServicesAsync()
            {
                var tcs = new TaskCompletionSource();
                using var cancelationTokenSource = new CancellationTokenSource(Timeout);
                using var t1 = cancelationTokenSource.Token.RegisterSafe(() => tcs.TrySetException(new TimeoutException("Bluetooth adapter operation failed due to a timeout.")));
                using var t2 = _broadcastReceiver.StateChanged.AsStrong().Subscribe(d => tcs.TrySetException(new InvalidOperationException("Bluetooth adapter state changed while attempting to discover services.")));
                using var t3 = _callbacks.ConnectionStateChanged.AsStrong().Subscribe(d =>
                {
                    if (d.State == GattStatus.Success && d.Profile == ProfileState.Disconnected)
                    {
                        tcs.TrySetException(new InvalidOperationException("Bluetooth peripheral was disconnected while attempting to discover services."));
                    }
                });
                using var t4 = _callbacks.ServicesDiscovered.AsStrong().Subscribe(d =>
                {
                    if (d == GattStatus.Success)
                    {
                        tcs.TrySetResult();
                    }
                    else
                    {
                        tcs.TrySetException(new InvalidOperationException(Invariant($"Bluetooth peripheral failed to discover services due to gatt status '{d}'.")));
                    }
                });

                // If Android refuses to start discovery, this throws synchronously, and the using
                // declarations still remove every subscription.
                if (!_gatt.DiscoverServices())
                {
                    throw new InvalidOperationException("Bluetooth peripheral was not in the correct state to discover services.");
                }

                await Disposable.WaitAsync(this, tcs);
            }

            /// <summary>
            /// Returns the characteristic reported by the callback together with its value, which
            /// may be null.
            /// </summary>
            public async Task<(BluetoothGattCharacteristic Characteristic, Bytes? Value)> ReadCharacteristicAsync(BluetoothGattCharacteristic characteristic)
            {
                var tcs = new TaskCompletionSource<(BluetoothGattCharacteristic Characteristic, Bytes? Value)>();
                using var cancelationTokenSource = new CancellationTokenSource(Timeout);
                using var t1 = cancelationTokenSource.Token.RegisterSafe(() => tcs.TrySetException(new TimeoutException("Bluetooth adapter operation failed due to a timeout.")));
                using var t2 = _broadcastReceiver.StateChanged.AsStrong().Subscribe(d => tcs.TrySetException(new InvalidOperationException("Bluetooth adapter state changed while attempting to read a characteristic.")));
                using var t3 = _callbacks.ConnectionStateChanged.AsStrong().Subscribe(d =>
                {
                    if (d.State == GattStatus.Success && d.Profile == ProfileState.Disconnected)
                    {
                        tcs.TrySetException(new InvalidOperationException("Bluetooth peripheral was disconnected while attempting to read a characteristic."));
                    }
                });
                using var t4 = _callbacks.CharacteristicRead.AsStrong().Subscribe(d =>
                {
                    // Matches results by UUID only, so a read callback for a characteristic with a
                    // different UUID is ignored and the operation keeps waiting.
                    if (d.Characteristic.Uuid!.Equals(characteristic.Uuid))
                    {
                        if (d.State == GattStatus.Success)
                        {
                            tcs.TrySetResult((d.Characteristic, d.Value));
                        }
                        else
                        {
                            tcs.TrySetException(new InvalidOperationException(Invariant($"Bluetooth peripheral failed to read a characteristic with id '{d.Characteristic.Uuid}' due to gatt status '{d.State}'.")));
                        }
                    }
                });

                if (!_gatt.ReadCharacteristic(characteristic))
                {
                    throw new InvalidOperationException(Invariant($"Bluetooth peripheral failed to read a characteristic with id '{characteristic.Uuid}'."));
                }

                return await Disposable.WaitAsync(this, tcs);
            }

            /// <summary>
            /// The RSSI callback is not matched to a request, so any RSSI result raised while this
            /// operation waits completes it.
            /// </summary>
            public async Task<int> ReadRssiAsync()
            {
                var tcs = new TaskCompletionSource<int>();
                using var cancelationTokenSource = new CancellationTokenSource(Timeout);
                using var t1 = cancelationTokenSource.Token.RegisterSafe(() => tcs.TrySetException(new TimeoutException("Bluetooth adapter operation failed due to a timeout.")));
                using var t2 = _broadcastReceiver.StateChanged.AsStrong().Subscribe(d => tcs.TrySetException(new InvalidOperationException("Bluetooth adapter state changed while attempting to read RSSI.")));
                using var t3 = _callbacks.ConnectionStateChanged.AsStrong().Subscribe(d =>
                {
                    if (d.State == GattStatus.Success && d.Profile == ProfileState.Disconnected)
                    {
                        tcs.TrySetException(new InvalidOperationException("Bluetooth peripheral was disconnected while attempting to read RSSI."));
                    }
                });
                using var t4 = _callbacks.RemoteRssiRead.AsStrong().Subscribe(d =>
                {
                    if (d.State == GattStatus.Success)
                    {
                        tcs.TrySetResult(d.Rssi);
                    }
                    else
                    {
                        tcs.TrySetException(new InvalidOperationException(Invariant($"Bluetooth peripheral failed to read RSSI due to gatt status '{d.State}'.")));
                    }
                });

                if (!_gatt.ReadRemoteRssi())
                {
                    throw new InvalidOperationException(Invariant($"Bluetooth peripheral failed to read RSSI."));
                }

                return await Disposable.WaitAsync(this, tcs);
            }

            /// <summary>
            /// Purely local and synchronous: it only tells Android whether to deliver notifications
            /// for this characteristic; the descriptor write is a separate step.
            /// </summary>
            public bool SetCharacteristicNotification(BluetoothGattCharacteristic characteristic, bool enabled)
            {
                return _gatt.SetCharacteristicNotification(characteristic, enabled);
            }

            /// <summary>
            /// Completion comes from the characteristic-written callback with a matching UUID, not
            /// from the start call, which only reports whether the write was queued.
            /// </summary>
            public async Task WriteCharacteristicAsync(BluetoothGattCharacteristic characteristic, Bytes value)
            {
                var tcs = new TaskCompletionSource();
                using var cancelationTokenSource = new CancellationTokenSource(Timeout);
                using var t1 = cancelationTokenSource.Token.RegisterSafe(() => tcs.TrySetException(new TimeoutException("Bluetooth adapter operation failed due to a timeout.")));
                using var t2 = _broadcastReceiver.StateChanged.AsStrong().Subscribe(d => tcs.TrySetException(new InvalidOperationException("Bluetooth adapter state changed while attempting to write a characteristic.")));
                using var t3 = _callbacks.ConnectionStateChanged.AsStrong().Subscribe(d =>
                {
                    if (d.State == GattStatus.Success && d.Profile == ProfileState.Disconnected)
                    {
                        tcs.TrySetException(new InvalidOperationException("Bluetooth peripheral was disconnected while attempting to write a characteristic."));
                    }
                });
                using var t4 = _callbacks.CharacteristicWritten.AsStrong().Subscribe(d =>
                {
                    if (d.Characteristic.Uuid!.Equals(characteristic.Uuid))
                    {
                        if (d.State == GattStatus.Success)
                        {
                            tcs.TrySetResult();
                        }
                        else
                        {
                            tcs.TrySetException(new InvalidOperationException(Invariant($"Bluetooth peripheral failed to write a characteristic with id '{d.Characteristic.Uuid}' due to gatt status '{d.State}'.")));
                        }
                    }
                });

                // Below API level 33 the value is first stored on the characteristic and then
                // written. From 33 on, the bytes and the write type are passed in one call that
                // returns a status code.
                if (AndroidVersion.ApiLevel < 33)
                {
                    if (!characteristic.SetValue(value.ToArray()))
                    {
                        throw new InvalidOperationException(Invariant($"Bluetooth peripheral failed to set the value on characteristic with id '{characteristic.Uuid}'."));
                    }

                    if (!_gatt.WriteCharacteristic(characteristic))
                    {
                        throw new InvalidOperationException(Invariant($"Bluetooth peripheral failed to write a characteristic with id '{characteristic.Uuid}'."));
                    }
                }
                else
                {
                    // GattWriteType.Default asks for a write with response, which is what makes
                    // the characteristic-written callback arrive and complete the task.
                    var status = _gatt.WriteCharacteristic(characteristic, value.ToArray()!, (int)GattWriteType.Default)!;
                    if (status != BluetoothStatusCodes.Success)
                    {
                        throw new InvalidOperationException(Invariant($"Bluetooth peripheral failed to write a characteristic with id '{characteristic.Uuid}'."));
                    }
                }

                await Disposable.WaitAsync(this, tcs);
            }

            /// <summary>
            /// Same flow as WriteCharacteristicAsync, but completion is matched on the descriptor's
            /// UUID through the descriptor-written callback.
            /// </summary>
            public async Task WriteDescriptorAsync(BluetoothGattDescriptor descriptor, Bytes value)
            {
                var tcs = new TaskCompletionSource();
                using var cancelationTokenSource = new CancellationTokenSource(Timeout);
                using var t1 = cancelationTokenSource.Token.RegisterSafe(() => tcs.TrySetException(new TimeoutException("Bluetooth adapter operation failed due to a timeout.")));
                using var t2 = _broadcastReceiver.StateChanged.AsStrong().Subscribe(d => tcs.TrySetException(new InvalidOperationException("Bluetooth adapter state changed while attempting to write a descriptor.")));
                using var t3 = _callbacks.ConnectionStateChanged.AsStrong().Subscribe(d =>
                {
                    if (d.State == GattStatus.Success && d.Profile == ProfileState.Disconnected)
                    {
                        tcs.TrySetException(new InvalidOperationException("Bluetooth peripheral was disconnected while attempting to write a descriptor."));
                    }
                });
                using var t4 = _callbacks.DescriptorWritten.AsStrong().Subscribe(d =>
                {
                    if (d.Descriptor.Uuid!.Equals(descriptor.Uuid))
                    {
                        if (d.State == GattStatus.Success)
                        {
                            tcs.TrySetResult();
                        }
                        else
                        {
                            tcs.TrySetException(new InvalidOperationException(Invariant($"Bluetooth peripheral failed to write a descriptor with id '{d.Descriptor.Uuid}' due to gatt status '{d.State}'.")));
                        }
                    }
                });

                // Below API level 33 the value is stored on the descriptor and then written; from
                // 33 on, the value goes into the call and a status code is checked.
                if (AndroidVersion.ApiLevel < 33)
                {
                    if (!descriptor.SetValue(value.ToArray()))
                    {
                        throw new InvalidOperationException(Invariant($"Bluetooth peripheral failed to set the value on descriptor with id '{descriptor.Uuid}'."));
                    }

                    if (!_gatt.WriteDescriptor(descriptor))
                    {
                        throw new InvalidOperationException(Invariant($"Bluetooth peripheral failed to write the descriptor with id '{descriptor.Uuid}'."));
                    }
                }
                else
                {
                    var status = _gatt.WriteDescriptor(descriptor, value.ToArray()!)!;
                    if (status != BluetoothStatusCodes.Success)
                    {
                        throw new InvalidOperationException(Invariant($"Bluetooth peripheral failed to write the descriptor with id '{descriptor.Uuid}'."));
                    }
                }

                await Disposable.WaitAsync(this, tcs);
            }
        }

        /// <summary>
        /// Relays each Android GATT callback into its own observable stream. Arguments are reshaped
        /// into tuples, and raw byte arrays become Bytes or null.
        /// </summary>
        class ObservableBluetoothGattCallback : BluetoothGattCallback
        {
            readonly WeakSubject<(BluetoothGattCharacteristic Characteristic, Bytes? Value)> _characteristicChanged = new WeakSubject<(BluetoothGattCharacteristic Characteristic, Bytes? Value)>();
            readonly WeakSubject<(BluetoothGattCharacteristic Characteristic, Bytes? Value, GattStatus State)> _characteristicRead = new WeakSubject<(BluetoothGattCharacteristic Characteristic, Bytes? Value, GattStatus State)>();
            readonly WeakSubject<(BluetoothGattCharacteristic Characteristic, GattStatus State)> _characteristicWritten = new WeakSubject<(BluetoothGattCharacteristic Characteristic, GattStatus State)>();
            readonly WeakSubject<(ProfileState Profile, GattStatus State)> _connectionStateChanged = new WeakSubject<(ProfileState Profile, GattStatus State)>();
            readonly WeakSubject<(BluetoothGattDescriptor Descriptor, GattStatus State)> _descriptorWritten = new WeakSubject<(BluetoothGattDescriptor Descriptor, GattStatus State)>();
            /// <summary>
            /// Its Guard makes the disposal body in Dispose run at most once.
            /// </summary>
            readonly Disposable _disposable = new Disposable();
            readonly WeakSubject<(int Rssi, GattStatus State)> _remoteRssiRead = new WeakSubject<(int Rssi, GattStatus State)>();
            readonly WeakSubject<GattStatus> _servicesDiscovered = new WeakSubject<GattStatus>();

            /// <summary>
            /// Disposes the guard and every subject only on the first explicit dispose. Finalizer
            /// calls go straight to the base class.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && _disposable.Guard())
                {
                    using (_disposable)
                    using (_characteristicChanged)
                    using (_characteristicRead)
                    using (_characteristicWritten)
                    using (_connectionStateChanged)
                    using (_descriptorWritten)
                    using (_servicesDiscovered)
                    using (_remoteRssiRead)
                    {
                    }
                }

                base.Dispose(disposing);
            }

            public IObservable<(BluetoothGattCharacteristic Characteristic, Bytes? Value)> CharacteristicChanged => _characteristicChanged.Subscriber;

            public IObservable<(BluetoothGattCharacteristic Characteristic, Bytes? Value, GattStatus State)> CharacteristicRead => _characteristicRead.Subscriber;

            public IObservable<(BluetoothGattCharacteristic Characteristic, GattStatus State)> CharacteristicWritten => _characteristicWritten.Subscriber;

            public IObservable<(ProfileState Profile, GattStatus State)> ConnectionStateChanged => _connectionStateChanged.Subscriber;

            public IObservable<(BluetoothGattDescriptor Descriptor, GattStatus State)> DescriptorWritten => _descriptorWritten.Subscriber;

            public IObservable<(int Rssi, GattStatus State)> RemoteRssiRead => _remoteRssiRead.Subscriber;

            public IObservable<GattStatus> ServicesDiscovered => _servicesDiscovered.Subscriber;

            public override void OnCharacteristicChanged(BluetoothGatt? gatt, BluetoothGattCharacteristic? characteristic)
            {
                // The value is read from the characteristic itself; a null array becomes a null
                // Bytes.
                _characteristicChanged.OnNext((characteristic!, characteristic!.GetValue().To(b => b == null ? null : new Bytes(b)))); // NOTE: This method is deprecated as of API level 33.
            }

            public override void OnCharacteristicRead(BluetoothGatt? gatt, BluetoothGattCharacteristic? characteristic, GattStatus state)
            {
                _characteristicRead.OnNext((characteristic!, characteristic!.GetValue().To(b => b == null ? null : new Bytes(b)), state)); // NOTE: This method is deprecated as of API level 33.
            }

            /// <summary>
            /// These overloads receive the value as an argument, so it is wrapped directly instead
            /// of being read back from the characteristic.
            /// </summary>
            public override void OnCharacteristicChanged(BluetoothGatt? gatt, BluetoothGattCharacteristic? characteristic, byte[]? value)
            {
                _characteristicChanged.OnNext((characteristic!, value == null ? null : new Bytes(value)));
            }

            public override void OnCharacteristicRead(BluetoothGatt? gatt, BluetoothGattCharacteristic? characteristic, byte[]? value, GattStatus state)
            {
                _characteristicRead.OnNext((characteristic!, value == null ? null : new Bytes(value), state));
            }

            public override void OnCharacteristicWrite(BluetoothGatt? gatt, BluetoothGattCharacteristic? characteristic, GattStatus state)
            {
                _characteristicWritten.OnNext((characteristic!, state));
            }

            /// <summary>
            /// Android passes the status before the new state; the tuple stores them as (profile,
            /// status), which is the order every subscriber here reads.
            /// </summary>
            public override void OnConnectionStateChange(BluetoothGatt? gatt, GattStatus state, ProfileState profile)
            {
                _connectionStateChanged.OnNext((profile, state));
            }

            /// <summary>
            /// Publishes a connection event in the same tuple shape without an Android GATT object.
            /// </summary>
            public void OnConnectionStateChanged(ProfileState profile, GattStatus state)
            {
                _connectionStateChanged.OnNext((profile, state));
            }

            public override void OnDescriptorWrite(BluetoothGatt? gatt, BluetoothGattDescriptor? descriptor, GattStatus state)
            {
                _descriptorWritten.OnNext((descriptor!, state));
            }

            /// <summary>
            /// Every RSSI result goes to a single stream, which both the peripheral's RSSI tracking
            /// and ReadRssiAsync consume.
            /// </summary>
            public override void OnReadRemoteRssi(BluetoothGatt? gatt, int rssi, GattStatus state)
            {
                _remoteRssiRead.OnNext((rssi, state));
            }

            public override void OnServicesDiscovered(BluetoothGatt? gatt, GattStatus state)
            {
                _servicesDiscovered.OnNext(state);
            }
        }

        /// <summary>
        /// Watches the Bluetooth adapter state broadcast from the moment it is built until it is
        /// disposed.
        /// </summary>
        class ObservableBroadcastReceiver : BroadcastReceiver
        {
            readonly Context _context;
            readonly Disposable _disposable = new Disposable();
            readonly WeakSubject<State> _stateChanged = new WeakSubject<State>();

            public ObservableBroadcastReceiver(Context context)
            {
                _context = context;
                // Filters on the adapter state-changed action only, so OnReceive sees only those
                // broadcasts plus its own defensive check.
                _context.RegisterReceiver(this, new IntentFilter(BluetoothAdapter.ActionStateChanged));
            }

            protected override void Dispose(bool disposing)
            {
                // Guard lets the body run once. The receiver is unregistered inside the using
                // blocks, so the guard and subject are disposed even if unregistering throws.
                if (disposing && _disposable.Guard())
                {
                    using (_disposable)
                    using (_stateChanged)
                    {
                        _context.UnregisterReceiver(this);
                    }
                }

                base.Dispose(disposing);
            }

            public IObservable<State> StateChanged => _stateChanged.Subscriber;

            public override void OnReceive(Context? context, Intent? intent)
            {
                // Ignores any other action; the null-forgiving operator assumes Android always
                // supplies an intent.
                if (intent!.Action == BluetoothAdapter.ActionStateChanged)
                {
                    // Int32.MinValue is the default when the state extra is missing; such
                    // broadcasts are dropped rather than raised as a bogus state.
                    var state = intent!.GetIntExtra(BluetoothAdapter.ExtraState, Int32.MinValue);
                    if (state != Int32.MinValue)
                    {
                        // The raw integer is cast directly to State without range checking.
                        _stateChanged.OnNext((State)state);
                    }
                }
            }
        }
    }
}
