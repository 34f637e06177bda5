/*
 * Runs Bluetooth LE discovery and address lookup on Android and keeps one peripheral object per
 * device address, shared by both paths. DiscoverAsync starts an LE scan with a
 * FilteredScanCallback that passes on only results advertising one of the requested service ids.
 * Each new address found is merged into the shared dictionary, queued and reported as progress
 * until the scan period ends, the scan is cancelled, or the scan fails. RetrieveAsync builds
 * peripherals from given addresses through the same dictionary. A peripheral added for the first
 * time has its connect and disconnect events forwarded to the base class, and a wrapper for an
 * address already held is disposed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolteLio.Collections.Concurrent;
using SolteLio.Content;
using SolteLio.Diagnostics;
using SolteLio.Reactive;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.Linq;
using Android.Bluetooth;
using Android.Bluetooth.LE;
using Android.Content;
using Android.OS;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;


namespace SolteLio.Bluetooth
{
    public class AndroidBluetoothCentral : BluetoothCentral
    {
        private readonly BluetoothAdapter _adapter;
        private readonly Context _context;
        private readonly BluetoothManager _manager;
        /// <summary>
        /// Keyed by device address. The value is the single instance handed out by both discovery
        /// and retrieval for that address.
        /// </summary>
        private readonly ConcurrentDictionary<string, AndroidBluetoothPeripheral> _peripherals = new();

        public AndroidBluetoothCentral([NotNull] Context context)
        {
            _context = context;
            _manager = (BluetoothManager)context.GetSystemService(Context.BluetoothService);

            _adapter = _manager.Adapter;

            // The registration is added to Disposable, so it ends with this object. Every adapter
            // state broadcast only re-raises IsEnabled, whose getter reads the adapter again.
            Disposable.Add(context.RegisterReceiver(BluetoothAdapter.ActionStateChanged, (receiverContext, intent) =>
            {
                OnPropertyChanged(nameof(IsEnabled));
            }));
        }

        protected override void OnDisposing()
        {
            // Disposes the manager before the base disposal runs.
            using (_manager) { }

            base.OnDisposing();
        }

        /// <summary>
        /// A null adapter reports false.
        /// </summary>
        public override bool IsEnabled => _adapter?.IsEnabled ?? false;

        public override async Task<IEnumerable<IBluetoothPeripheral>> DiscoverAsync(IEnumerable<Guid> serviceIds, TimeSpan scanPeriod, AsyncOptions<IBluetoothPeripheral> options)
        {
            ThrowIfNotEnabled();

            using var guardLock = new GuardLock();
            var asyncOptions = options;
            // Deduplicates within this one call, so a device reported several times, through
            // single or batch results, is handled once per scan.
            var peripheralIds = new ConcurrentSet<string>();
            var peripherals = new ConcurrentQueue<AndroidBluetoothPeripheral>();

            FilteredScanCallback callback = default;

            try
            {
                Tracer.For(this).Verbose($"Started discovering bluetooth peripherals.");

                var tcs = new TaskCompletionSource();

                callback = new FilteredScanCallback(serviceIds, (device, rssi) => guardLock.TryExecute(() =>
                {
                    if (!peripheralIds.TryAdd(device.Address))
                    {
                        return;
                    }

                    Tracer.For(this).Verbose($"Discovered bluetooth peripheral '{device.Name}' with address '{device.Address}'.");

                    var peripheral = new AndroidBluetoothPeripheral(_context, _manager, device, rssi);
                    // If an earlier scan or RetrieveAsync already stored this address, the stored
                    // instance wins, and the reference comparison below tells which case happened.
                    var result = _peripherals.GetOrAdd(device.Address, (key) => peripheral);

                    if (peripheral == result)
                    {
                        Disposable.Add(peripheral.Connected.Subscribe(() =>
                        {
                            OnPeripheralConnected(peripheral);
                        }));

                        Disposable.Add(peripheral.Disconnected.Subscribe(() =>
                        {
                            OnPeripheralDisconnected(peripheral);
                        }));
                    }
                    else
                    {
                        // The stored peripheral keeps its identity and subscriptions but takes the
                        // fresh signal strength. The temporary wrapper is then disposed.
                        result.SetRssi(peripheral.Rssi);

                        peripheral.Dispose();
                    }

                    peripherals.Enqueue(result);

                    asyncOptions.ReportProgress(result);

                    Tracer.For(this).Verbose($"Reported discovered bluetooth peripheral '{device.Name}' with address '{device.Address}'.");
                }), tcs);

                _adapter.BluetoothLeScanner.StartScan(callback);

                // The delay ends the scan after scanPeriod, and cancelling the token ends it
                // early. WhenAny does not throw on cancellation, so a cancelled scan returns
                // whatever was found so far.
                var task = TaskEx.Delay(scanPeriod, asyncOptions.CancellationToken);

                await Task.WhenAny(task, tcs.Task);

                try
                {
                    // The only completion of tcs shown is OnScanFailed's TrySetException. Awaiting
                    // it rethrows that failure, which is wrapped below. Otherwise the
                    // still-pending tcs is marked with IgnoreFaulted.
                    if (tcs.Task.IsCompleted)
                    {
                        await tcs;
                    }
                    else
                    {
                        tcs.Task.IgnoreFaulted();
                    }
                }
                catch (Exception e)
                {
                    throw new InvalidOperationException("Bluetooth is not in the appropriate state to start discovery.", e);
                }

                return peripherals;
            }
            finally
            {
                // Runs on success, failure and cancellation alike, so the scan is never left
                // running after the method exits.
                _adapter.BluetoothLeScanner.StopScan(callback);

                Tracer.For(this).Verbose($"Finished discovering bluetooth peripherals.");
            }
        }

        public override Task<IEnumerable<IBluetoothPeripheral>> RetrieveAsync(IEnumerable<string> addresses, AsyncOptions<IBluetoothPeripheral> options)
        {
            var asyncOptions = options;

            ThrowIfNotEnabled();

            // Select is lazy, but ToArray at the end forces every lookup and progress report
            // before the already-completed task is returned.
            var peripherals = addresses.Select(_adapter.GetRemoteDevice)
                .Select(device =>
                {
                    Tracer.For(this).Verbose($"Retrieved bluetooth peripheral '{device.Name}' with address '{device.Address}'.");

                    var peripheral = new AndroidBluetoothPeripheral(_context, _manager, device);
                    // The merge rule is the same as in discovery, but no RSSI is passed, and an
                    // existing peripheral keeps the RSSI it already has.
                    var result = _peripherals.GetOrAdd(device.Address, (key) => peripheral);

                    if (peripheral == result)
                    {
                        Disposable.Add(peripheral.Connected.Subscribe(() =>
                        {
                            OnPeripheralConnected(peripheral);
                        }));

                        Disposable.Add(peripheral.Disconnected.Subscribe(() =>
                        {
                            OnPeripheralDisconnected(peripheral);
                        }));
                    }
                    else
                    {
                        peripheral.Dispose();
                    }

                    asyncOptions.ReportProgress(result);

                    Tracer.For(this).Verbose($"Reported retrieved bluetooth peripheral '{device.Name}' with address '{device.Address}'.");

                    return result;
                }).ToArray();

            return Task.FromResult((IEnumerable<IBluetoothPeripheral>)peripherals);
        }

        /// <summary>
        /// Forwards each scan result that advertises at least one requested service id to the
        /// action, and faults the shared tcs when the scan fails.
        /// </summary>
        private class FilteredScanCallback : ScanCallback
        {
            private readonly Action<BluetoothDevice, int> _action;
            private readonly IEnumerable<Guid> _serviceIds;
            private readonly TaskCompletionSource _tcs;

            public FilteredScanCallback(IEnumerable<Guid> serviceIds, Action<BluetoothDevice, int> action, TaskCompletionSource tcs)
            {
                _serviceIds = serviceIds;
                _action = action;
                _tcs = tcs;
            }

            public override void OnBatchScanResults(IList<ScanResult> results)
            {
                // Batch results pass through the same filter one at a time.
                results.ForEach(OnScanResult);
            }

            public override void OnScanFailed(ScanFailure errorCode)
            {
                _tcs.TrySetException(new InvalidOperationException(Culture.Invariant($"Failed to start a scan for bluetooth peripherals: '{errorCode}'.")));
            }

            public override void OnScanResult(ScanCallbackType callbackType, ScanResult result)
            {
                OnScanResult(result);
            }

            private void OnScanResult(ScanResult result)
            {
                // Each advertised UUID is parsed to a Guid and intersected with the requested ids.
                // For example, requested {A} and advertised {B, A} match. A missing scan record or
                // UUID list gives null, which the `is true` check treats as no match, and an empty
                // request list matches nothing.
                if (result.ScanRecord?.ServiceUuids?.Select(uuid => Guid.Parse(uuid.Uuid.ToString())).Intersect(_serviceIds).Any() is true)
                {
                    _action(result.Device, result.Rssi);
                }
            }
        }
    }
}
