/*
 * Provider for one Bluetooth alert device type. It exposes a shared Default instance, the device
 * type label and the service ids it lists, and its CreateCore override builds a
 * VBttnSafeZoneAlertDevice from the settings it is given.
 */
using System;
using System.Collections.Generic;
using PostSharp.Patterns.Contracts;
using SolteLio.Bluetooth;

namespace SolteLio.SafeZone.AlertDevices.Bluetooth.VBttn
{
    public class VBttnSafeZoneAlertDeviceProvider : BluetoothSafeZoneAlertDeviceProvider
    {
        public static readonly VBttnSafeZoneAlertDeviceProvider Default;

        static VBttnSafeZoneAlertDeviceProvider()
            => Default = new VBttnSafeZoneAlertDeviceProvider();

        public override string DeviceType => "V.BTTN";

        /// <summary>
        /// Built once per instance: the standard immediate-alert service and the device's own
        /// version service.
        /// </summary>
        public override IEnumerable<Guid> ServiceIds { get; } = new[]
        {
            BluetoothServices.ImmediateAlert.Id,
            VBttnBluetooth.Services.VersionService.Id
        };

        protected override ISafeZoneAlertDevice CreateCore([NotNull] BluetoothSafeZoneAlertDeviceSettings settings)
        {
            ISafeZoneAlertDevice device;

            device = new VBttnSafeZoneAlertDevice(settings);
            return device;
        }
    }
}
