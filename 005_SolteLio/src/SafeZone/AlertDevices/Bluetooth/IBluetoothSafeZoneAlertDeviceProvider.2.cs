using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.AlertDevices.Bluetooth
{
    /// <summary>
    /// Builds alert devices of one Bluetooth type; contract attributes are inherited by
    /// implementations.
    /// </summary>
    [HasInheritedAttribute]
    public interface IBluetoothSafeZoneAlertDeviceProvider
    {
        string DeviceType { get; }

        /// <summary>
        /// Bluetooth service identifiers used to recognise devices this provider handles.
        /// </summary>
        IEnumerable<Guid> ServiceIds { get; }

        /// <summary>
        /// The settings must not be null in both the synchronous and asynchronous form.
        /// </summary>
        ISafeZoneAlertDevice Create([NotNull] BluetoothSafeZoneAlertDeviceSettings settings);

        Task<ISafeZoneAlertDevice> CreateAsync([NotNull] BluetoothSafeZoneAlertDeviceSettings settings, AsyncOptions asyncOptions);
    }
}
