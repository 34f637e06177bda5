using SolteLio.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SolteLio.SafeZone.AlertDevices.Bluetooth
{
    /// <summary>
    /// Implemented once per supported alert device kind; the discoverer picks one by stored
    /// DeviceType or by trying each in turn.
    /// </summary>
    public partial interface IBluetoothSafeZoneAlertDeviceProvider
    {
        /// <summary>
        /// Gets the bluetooth service ids supported by <see cref="IBluetoothSafeZoneAlertDeviceProvider" />.
        /// </summary>
        /// <value>The bluetooth service ids.</value>
        IEnumerable<Guid> ServiceIds { get; }

        string DeviceType { get; }

        ISafeZoneAlertDevice Create(BluetoothSafeZoneAlertDeviceSettings settings);

        /// <summary>
        /// Returning null means this provider does not support the peripheral, and the next
        /// provider is tried.
        /// </summary>
        Task<ISafeZoneAlertDevice> CreateAsync(BluetoothSafeZoneAlertDeviceSettings settings, AsyncOptions asyncOptions);
    }
}
