using SolteLio.Bluetooth;
using SolteLio.Configuration;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.AlertDevices.Bluetooth
{
    /// <summary>
    /// Settings of one alert device reached over Bluetooth: the peripheral it talks to and the
    /// settings provider it keeps its state in.
    /// </summary>
    public class BluetoothSafeZoneAlertDeviceSettings : SafeZoneAlertDeviceSettings
    {
        /// <summary>
        /// Creates a new <see cref="BluetoothSafeZoneAlertDeviceSettings"/> instance.
        /// </summary>
        /// <param name="peripheral">The Bluetooth peripheral of the device.</param>
        /// <param name="settingsProvider">The settings provider.</param>
        public BluetoothSafeZoneAlertDeviceSettings([NotNull] IBluetoothPeripheral peripheral, [NotNull] ISettingsProvider settingsProvider)
            : base(settingsProvider)
        {
            Peripheral = peripheral;
        }

        /// <summary>
        /// The Bluetooth peripheral of the device.
        /// </summary>
        public IBluetoothPeripheral Peripheral { get; }

        /// <summary>
        /// The incapacity detection mode the device is configured with when it is created; detection
        /// is off unless set.
        /// </summary>
        public SafeZoneIncapacityDetectionMode InitialIncapacityDetectionMode { get; set; } = SafeZoneIncapacityDetectionMode.Disabled;
    }
}
