using System;

namespace SolteLio.Bluetooth
{
    /// <summary>
    /// The standard GATT services the alert devices use, by their assigned 16-bit numbers on the
    /// Bluetooth base UUID.
    /// </summary>
    public static class BluetoothServices
    {
        public static class GenericAccess
        {
            public static readonly Guid Id = Guid.Parse("00001800-0000-1000-8000-00805F9B34FB");
        }

        public static class ImmediateAlert
        {
            public static readonly Guid Id = Guid.Parse("00001802-0000-1000-8000-00805F9B34FB");
        }

        public static class Battery
        {
            public static readonly Guid Id = Guid.Parse("0000180F-0000-1000-8000-00805F9B34FB");
        }
    }

    /// <summary>
    /// The standard GATT characteristics and descriptors the alert devices use.
    /// </summary>
    public static class BluetoothCharacteristics
    {
        public static class GenericAccess
        {
            public static readonly Guid DeviceNameId = Guid.Parse("00002A00-0000-1000-8000-00805F9B34FB");
        }

        public static class AlertLevel
        {
            public static readonly Guid Id = Guid.Parse("00002A06-0000-1000-8000-00805F9B34FB");
        }

        public static class BatteryLevel
        {
            public static readonly Guid Id = Guid.Parse("00002A19-0000-1000-8000-00805F9B34FB");
        }

        public static class ClientCharacteristicConfiguration
        {
            public static readonly Guid Id = Guid.Parse("00002902-0000-1000-8000-00805F9B34FB");
        }
    }
}
