/*
 * Base for Bluetooth alert-device providers that test whether a peripheral belongs to their device
 * type and build a device for it. CreateAsync hands off to CreateAsyncCore, which connects,
 * discovers only the services listed in ServiceIds, records the ids it found, and disconnects.
 * When every required id was found, it calls Create, which hands off to the subclass's CreateCore;
 * otherwise it returns null. An exception from connect, discover or disconnect propagates to the
 * caller of CreateAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SolteLio.Bluetooth;
using SolteLio.Diagnostics;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.AlertDevices.Bluetooth
{
    public abstract class BluetoothSafeZoneAlertDeviceProvider : IBluetoothSafeZoneAlertDeviceProvider
    {
        /// <summary>
        /// Fixed one-second wait, repeated for at most ten iterations.
        /// </summary>
        private static readonly IWaitStrategy DiscoverRetryWaitStrategy = WaitStrategy
            .Fixed(TimeSpan.FromSeconds(1))
            .SetMaxIterations(10);

        public abstract string DeviceType { get; }

        public abstract IEnumerable<Guid> ServiceIds { get; }

        public ISafeZoneAlertDevice Create([NotNull] BluetoothSafeZoneAlertDeviceSettings settings)
        {
            var result = CreateCore(settings);

            return result;
        }

        public Task<ISafeZoneAlertDevice> CreateAsync([NotNull] BluetoothSafeZoneAlertDeviceSettings settings, AsyncOptions asyncOptions)
        {
            var result = CreateAsyncCore(settings, asyncOptions);
            return result;
        }

        /// <summary>
        /// Subclasses build the device here, and Required on the return means a null result is
        /// rejected.
        /// </summary>
        [NotNull][return: Required]
        protected abstract ISafeZoneAlertDevice CreateCore(
            [NotNull]BluetoothSafeZoneAlertDeviceSettings settings);

        [NotNull]
        protected virtual async Task<ISafeZoneAlertDevice> CreateAsyncCore(
            [NotNull] BluetoothSafeZoneAlertDeviceSettings settings,
            AsyncOptions asyncOptions)
        {
            this.For()
                .Verbose($"Connecting to device: {settings.Peripheral.Name}");
            await settings.Peripheral.ConnectAsync(asyncOptions);

            this.For()
                .Verbose($"Discovering device: {settings.Peripheral.Name}");
            await settings.Peripheral.DiscoverAsync(ServiceIds, asyncOptions);
            // The ids are copied into an array before disconnecting, so the check below uses what
            // this discovery returned.
            var serviceIds = settings.Peripheral.Services.Select(x => x.Id).ToArray();

            this.For()
                .Verbose($"Disconnecting from device: {settings.Peripheral.Name}");
            await settings.Peripheral.DisconnectAsync(asyncOptions);

            // The peripheral is of this device type only when it offers every service the type
            // needs; otherwise the next provider is tried.
            return ServiceIds.All(serviceIds.Contains) ? Create(settings) : null;
        }
    }
}
