/*
 * Bundles the Bluetooth central, the settings provider and the alert device providers with a
 * settable scan period, ten seconds by default, for a Bluetooth safe-zone alert device discoverer.
 */
using System;
using System.Collections.Generic;
using SolteLio.Bluetooth;
using SolteLio.Configuration;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.AlertDevices.Bluetooth
{
    public class BluetoothSafeZoneAlertDeviceDiscovererSettings : Settings
    {
        /// <summary>
        /// The PostSharp NotNull contracts reject null arguments, so all three dependencies are set
        /// once here and exposed read-only.
        /// </summary>
        public BluetoothSafeZoneAlertDeviceDiscovererSettings(
            [NotNull] IEnumerable<IBluetoothSafeZoneAlertDeviceProvider> providers,
            [NotNull] IBluetoothCentral bluetoothCentral,
            [NotNull] ISettingsProvider settingsProvider)
        {
            Providers = providers;
            BluetoothCentral = bluetoothCentral;
            SettingsProvider = settingsProvider;
        }

        public IBluetoothCentral BluetoothCentral { get; }

        public IEnumerable<IBluetoothSafeZoneAlertDeviceProvider> Providers { get; }

        /// <summary>
        /// The contract attribute limits ScanPeriod to spans above zero.
        /// </summary>
        [GreaterThanTimeSpanZero]
        public TimeSpan ScanPeriod { get; set; } = TimeSpan.FromSeconds(10);

        public ISettingsProvider SettingsProvider { get; }
    }
}
