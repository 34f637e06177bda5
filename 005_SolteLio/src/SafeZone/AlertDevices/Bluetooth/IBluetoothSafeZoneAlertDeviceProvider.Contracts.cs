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
    public partial interface IBluetoothSafeZoneAlertDeviceProvider
    {
    }
}
