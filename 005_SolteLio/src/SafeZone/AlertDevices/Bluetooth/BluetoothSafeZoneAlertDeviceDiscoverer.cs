/*
 * Turns Bluetooth peripherals into SafeZone alert devices through pluggable providers, caches the
 * devices by peripheral id, and keeps the ids of enabled devices in a comma-separated setting.
 * DiscoverAsync scans for the service ids of all providers and also retrieves the stored enabled
 * ids, while RetrieveAsync only retrieves stored ids. In both, the Bluetooth central reports
 * peripherals through a progress callback into an async queue, and a parallel consumer passes each
 * new peripheral to CreateAsync. Each created device is watched for IsEnabled changes, which
 * rewrite the enabled-ids setting under a lock.
 */
using SolteLio.Bluetooth;
using SolteLio.Collections.Concurrent;
using SolteLio.Configuration;
using SolteLio.Diagnostics;
using SolteLio.Linq;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SolteLio.SafeZone.AlertDevices.Bluetooth
{
    public sealed class BluetoothSafeZoneAlertDeviceDiscoverer : DisposableObject, ISafeZoneAlertDeviceDiscoverer
    {
        /// <summary>
        /// Holds the BluetoothId values of enabled devices, joined with commas; it is read and
        /// written only through EnabledDeviceIds.
        /// </summary>
        private const string EnabledDevicesSettingName = "SafeZoneAlertDevices/Enabled/BLE";
        /// <summary>
        /// Limits each provider's CreateAsync attempt in the fallback loop; the caller's token can
        /// still cancel it sooner.
        /// </summary>
        private static readonly TimeSpan CreateTimeout = TimeSpan.FromSeconds(30);
        /// <summary>
        /// Keyed by peripheral id; the first device stored for an id wins, and later duplicates are
        /// disposed in CreateAsync.
        /// </summary>
        private readonly ConcurrentDictionary<string, ISafeZoneAlertDevice> _devices = new ConcurrentDictionary<string, ISafeZoneAlertDevice>();
        /// <summary>
        /// Collects the IsEnabled subscriptions made in CreateAsync so disposal ends them.
        /// </summary>
        private readonly Disposable _disposable = new Disposable();
        private readonly BluetoothSafeZoneAlertDeviceDiscovererSettings _settings;
        /// <summary>
        /// Guards the read-modify-write of the enabled-ids setting; OnDeviceEnabledDisabled takes
        /// it and the property re-enters it on the same thread.
        /// </summary>
        private readonly object _syncRoot = new object();

        public BluetoothSafeZoneAlertDeviceDiscoverer([NotNull] BluetoothSafeZoneAlertDeviceDiscovererSettings settings)
        {
            _settings = settings.AsSealed();
        }

        protected override void OnDisposing()
        {
            // The nested usings with an empty body dispose the cached devices first, then the
            // subscriptions.
            using (_disposable)
            using (Disposable.ForEach(_devices.Values))
            { }

            base.OnDisposing();
        }

        private IEnumerable<string> EnabledDeviceIds
        {
            get
            {
                lock (_syncRoot.CheckLock())
                {
                    return _settings.SettingsProvider.GetStrings(EnabledDevicesSettingName, ',');
                }
            }
            set
            {
                lock (_syncRoot.CheckLock())
                {
                    _settings.SettingsProvider.SetValue(EnabledDevicesSettingName, value, ',');
                }
            }
        }

        /// <summary>
        /// Returns the cached device for the peripheral, or builds one by first trying the provider
        /// whose type was stored for this id and then every provider in turn. The first success has
        /// its type stored, so later calls take the synchronous path. Returns null when no provider
        /// yields a device.
        /// </summary>
        [TraceAsync]
        private async Task<ISafeZoneAlertDevice> CreateAsync(IBluetoothPeripheral peripheral, AsyncOptions asyncOptions)
        {
            if (_devices.TryGetValue(peripheral.Id, out ISafeZoneAlertDevice device))
            {
                return device;
            }

            // For a peripheral id "AB12" the key is "SafeZoneAlertDevice/BLE/AB12/Type".
            string key = Culture.Invariant($"SafeZoneAlertDevice/BLE/{peripheral.Id}/Type");
            string deviceType = _settings.SettingsProvider.GetString(key);
            BluetoothSafeZoneAlertDeviceSettings deviceSettings = new BluetoothSafeZoneAlertDeviceSettings(peripheral, _settings.SettingsProvider);
            
            if (!string.IsNullOrEmpty(deviceType))
            {
                // No provider may match the stored type; the null-conditional call then leaves
                // device null and the fallback loop runs.
                IBluetoothSafeZoneAlertDeviceProvider provider = _settings.Providers.FirstOrDefault(x => x.DeviceType == deviceType);

                try
                {
                    // A throwing provider is logged and the fallback loop is tried instead.
                    device = provider?.Create(deviceSettings);
                }
                catch (Exception ex)
                {
                    Tracer.For(this).With(ex).Error($"Failed to create bluetooth SafeZone alert device '{peripheral.Name}' with id '{peripheral.Id}'.");
                }
            }
            
            // Also reached when the stored-type provider returned null.
            if (device == null)
            {
                foreach (IBluetoothSafeZoneAlertDeviceProvider provider in _settings.Providers)
                {
                    try
                    {
                        // The timeout source cancels itself after CreateTimeout; the linked source
                        // lets either it or the caller's token abort this one provider attempt.
                        using (CancellationTokenSource timeoutCancellationTokenSource = new CancellationTokenSource())
                        using (var _ = timeoutCancellationTokenSource.CancelAfterEx(CreateTimeout))
                        using (CancellationTokenSource cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(timeoutCancellationTokenSource.Token, asyncOptions.CancellationToken))
                        { 
                            device = await provider.CreateAsync(deviceSettings, asyncOptions.With(cancellationTokenSource.Token));
                            
                            if (device != null)
                            {
                                // Remembers the device type so the next call for this peripheral
                                // uses the provider matched at the stored-type check.
                                _settings.SettingsProvider.SetValue(key, device.Type);
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception, cancellation included, is logged and the next provider is
                        // tried.
                        Tracer.For(this).With(ex).Error($"Failed to create bluetooth SafeZone alert device '{peripheral.Name}' with id '{peripheral.Id}'.");
                    }
                }
            }

            if (device == null)
            {
                Tracer.For(this).Error($"No provider could create bluetooth SafeZone alert device '{peripheral.Name}' with id '{peripheral.Id}'.");
                return null;
            }

            // Concurrent calls for the same id may both build a device; GetOrAdd keeps only one.
            ISafeZoneAlertDevice addedDevice = _devices.GetOrAdd(peripheral.Id, device);
            
            if (device == addedDevice)
            {
                // The cast throws InvalidCastException if a provider returns another
                // ISafeZoneAlertDevice type.
                var bluetoothDevice = (BluetoothSafeZoneAlertDevice)device;
                _disposable.Add(device.Subscribe(x => nameof(x.IsEnabled), () => OnDeviceEnabledDisabled(bluetoothDevice)));
                // Applies the current IsEnabled state at once, since the subscription only reacts
                // to later changes.
                OnDeviceEnabledDisabled(bluetoothDevice);
                Tracer.For(this).Verbose($"Created bluetooth SafeZone alert device '{addedDevice.Name}' with id '{addedDevice.Id}'.");
            }
            else
            {
                // The losing duplicate is released and the caller gets the cached device instead.
                device.Dispose();
            }

            return addedDevice;
        }

        /// <summary>
        /// Adds or removes the device's BluetoothId so the setting matches IsEnabled, writing only
        /// on change. For stored ids [A] and enabled device B, [A, B] is written; if B is already
        /// listed nothing is written.
        /// </summary>
        private void OnDeviceEnabledDisabled(BluetoothSafeZoneAlertDevice device)
        {
            lock (_syncRoot.CheckLock())
            { 
                List<string> ids = EnabledDeviceIds.ToList();
                
                if (device.IsEnabled && !ids.Contains(device.BluetoothId))
                {
                    ids.Add(device.BluetoothId);
                    EnabledDeviceIds = ids;
                }
                else if (!device.IsEnabled && ids.Contains(device.BluetoothId))
                {
                    ids.Remove(device.BluetoothId);
                    EnabledDeviceIds = ids;
                }
            }
        }

        /// <summary>
        /// Runs retrieval of stored ids and a timed scan concurrently, creates a device for each
        /// distinct peripheral, reports each one through asyncOptions as it appears, and returns
        /// all created devices once the queue drains.
        /// </summary>
        [TraceAsync]
        public async Task<IEnumerable<ISafeZoneAlertDevice>> DiscoverAsync([MustBeRestricted] AsyncOptions<ISafeZoneAlertDevice> asyncOptions)
        {
            // Providers may share service ids; Distinct keeps each once in the scan filter.
            Guid[] serviceIds = _settings.Providers
                .SelectMany(x => x.ServiceIds)
                .Distinct()
                .ToArray();

            Tracer.For(this).Verbose($"Started discovering bluetooth SafeZone alert devices with service ids: {string.Join(", ", serviceIds)}.");

            // Counts peripherals queued but not yet fully processed; the drain loop waits for it
            // to reach zero.
            var consumeCount = new InterlockedInt32();
            var discoveredDevicesQueue = new ConcurrentQueue<ISafeZoneAlertDevice>();
            var peripheralIds = new ConcurrentSet<string>();
            var discoveredPeripheralsQueue = new AsyncConcurrentQueue<IBluetoothPeripheral>();
            
            void OnPeripheralDiscovered(IBluetoothPeripheral x)
            {
                // Incremented before enqueueing so the drain loop cannot see zero while a
                // peripheral sits in the queue.
                consumeCount.Increment();
                discoveredPeripheralsQueue.Enqueue(x);
            }

            async Task ConsumeDiscoveredAsync(IBluetoothPeripheral peripheral)
            {
                try
                {
                    // Retrieval and scanning can report the same peripheral more than once; only
                    // the first report is processed, but each report still decrements the count.
                    if (peripheralIds.TryAdd(peripheral.Id))
                    {
                        Tracer.For(this).Verbose($"Discovered bluetooth SafeZone alert device '{peripheral.Name}' with id '{peripheral.Id}'.");
                        
                        if (await CreateAsync(peripheral, asyncOptions) is ISafeZoneAlertDevice device)
                        {
                            discoveredDevicesQueue.Enqueue(device);
                            asyncOptions.ReportProgress(device);
                            Tracer.For(this).Verbose($"Reported discovered bluetooth SafeZone alert device '{device.Name}' with id '{device.Id}'.");
                        }
                    }
                }
                finally
                {
                    consumeCount.Decrement();
                }
            }

            using (discoveredPeripheralsQueue)
            {
                var progress = new DelegateProgress<IBluetoothPeripheral>(OnPeripheralDiscovered);

                // The first source is cancelled in the finally block to stop the consumer; the
                // linked source also stops it when the caller cancels.
                using (var timeoutCancellationTokenSource = new CancellationTokenSource())
                using (var cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(timeoutCancellationTokenSource.Token, asyncOptions.CancellationToken))
                {
                    // Started before the producers so peripherals are handled while the scan is
                    // still running.
                    Task task = AsyncParallel.ConsumeAsync(discoveredPeripheralsQueue, new AsyncParallelOptions { CancellationToken = cancellationTokenSource.Token }, ConsumeDiscoveredAsync);

                    try
                    {
                        // Completed defaults keep WhenAll valid when a producer is skipped.
                        Task retrieveTask = Task.CompletedTask;
                        Task discoverTask = Task.CompletedTask;

                        IEnumerable<string> enabledDeviceIds = EnabledDeviceIds;

                        // Retrieval runs only when ids are stored; the scan below runs only when
                        // providers declare service ids.
                        if (!enabledDeviceIds.IsEmpty())
                        {
                            retrieveTask = _settings.BluetoothCentral.RetrieveAsync(enabledDeviceIds, asyncOptions.With(progress));
                        }

                        if (!serviceIds.IsEmpty())
                        {
                            discoverTask = _settings.BluetoothCentral.DiscoverAsync(serviceIds, _settings.ScanPeriod, asyncOptions.With(progress));
                        }

                        await Task.WhenAll(retrieveTask, discoverTask);

                        // Polls every 100 ms until all queued peripherals are processed; caller
                        // cancellation ends the wait by throwing, and the finally block still
                        // stops the consumer.
                        while (consumeCount > 0)
                        {
                            await TaskEx.Delay(TimeSpan.FromMilliseconds(100), asyncOptions.CancellationToken);
                        }
                    }
                    finally
                    {
                        // Stops the consumer loop, whose cancellation is then swallowed; other
                        // exceptions from it propagate.
                        timeoutCancellationTokenSource.Cancel();

                        try
                        {
                            await task;
                        }
                        catch (OperationCanceledException)
                        { }
                    }
                }
            }
            
            Tracer.For(this).Verbose($"Finished discovering bluetooth SafeZone alert devices with service ids: {string.Join(", ", serviceIds)}.");

            // Holds the created devices in completion order; it is empty when nothing was found.
            return discoveredDevicesQueue;
        }

        /// <summary>
        /// Same queue, counter and consumer pattern as DiscoverAsync, but only retrieves
        /// peripherals whose ids are stored as enabled and never scans; with no stored ids it
        /// returns an empty result.
        /// </summary>
        [TraceAsync]
        public async Task<IEnumerable<ISafeZoneAlertDevice>> RetrieveAsync([MustBeRestricted] AsyncOptions<ISafeZoneAlertDevice> asyncOptions)
        {
            Tracer.For(this).Verbose($"Started retrieving bluetooth SafeZone alert devices.");

            var consumeCount = new InterlockedInt32();
            var retrievedDevicesQueue = new ConcurrentQueue<ISafeZoneAlertDevice>();
            var peripheralIds = new ConcurrentSet<string>();
            var retrievedPeripheralsQueue = new AsyncConcurrentQueue<IBluetoothPeripheral>();
            
            void OnPeripheralRetrieved(IBluetoothPeripheral x)
            {
                consumeCount.Increment();
                retrievedPeripheralsQueue.Enqueue(x);
            }

            async Task ConsumeRetrievedAsync(IBluetoothPeripheral peripheral)
            {
                try
                {
                    if (peripheralIds.TryAdd(peripheral.Id))
                    {
                        Tracer.For(this).Verbose($"Retrieved bluetooth SafeZone alert device '{peripheral.Name}' with id '{peripheral.Id}'.");
                        
                        if (await CreateAsync(peripheral, asyncOptions) is ISafeZoneAlertDevice device)
                        {
                            retrievedDevicesQueue.Enqueue(device);
                            asyncOptions.ReportProgress(device);
                            Tracer.For(this).Verbose($"Reported retrieved bluetooth SafeZone alert device '{device.Name}' with id '{device.Id}'.");
                        }
                    }
                }
                finally
                {
                    consumeCount.Decrement();
                }
            }

            using (retrievedPeripheralsQueue)
            {
                var progress = new DelegateProgress<IBluetoothPeripheral>(OnPeripheralRetrieved);

                using (var timeoutCancellationTokenSource = new CancellationTokenSource())
                using (var cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(timeoutCancellationTokenSource.Token, asyncOptions.CancellationToken))
                {
                    Task task = AsyncParallel.ConsumeAsync(retrievedPeripheralsQueue, new AsyncParallelOptions { CancellationToken = cancellationTokenSource.Token }, ConsumeRetrievedAsync);

                    try
                    {
                        IEnumerable<string> enabledDeviceIds = EnabledDeviceIds;

                        if (!enabledDeviceIds.IsEmpty())
                        {
                            await _settings.BluetoothCentral.RetrieveAsync(enabledDeviceIds, asyncOptions.With(progress));
                        }

                        while (consumeCount > 0)
                        {
                            await TaskEx.Delay(TimeSpan.FromMilliseconds(100), asyncOptions.CancellationToken);
                        }
                    }
                    finally
                    {
                        timeoutCancellationTokenSource.Cancel();

                        try
                        {
                            await task;
                        }
                        catch (OperationCanceledException)
                        { }
                    }
                }
            }
            
            Tracer.For(this).Verbose($"Finished retrieving bluetooth SafeZone alert devices.");

            return retrievedDevicesQueue;
        }

        /// <summary>
        /// Reads the setting on each call; true when it lists at least one id.
        /// </summary>
        public bool HasEnabledDevices => EnabledDeviceIds.Any();
    }
}
