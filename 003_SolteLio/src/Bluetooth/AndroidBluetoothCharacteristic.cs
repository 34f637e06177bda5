using System;
using Android.Bluetooth;


namespace SolteLio.Bluetooth
{
    public class AndroidBluetoothCharacteristic : IBluetoothCharacteristic
    {
        public AndroidBluetoothCharacteristic([NotNull] BluetoothGattCharacteristic characteristic)
        {
            Characteristic = characteristic;
        }

        public BluetoothGattCharacteristic Characteristic { get; }

        public bool CanNotify => Characteristic.Properties.HasFlag(GattProperty.Notify);
        public bool CanRead => Characteristic.Properties.HasFlag(GattProperty.Read);
        /// <summary>
        /// Both acknowledged and unacknowledged write modes count as writable.
        /// </summary>
        public bool CanWrite => Characteristic.Properties.HasFlag(GattProperty.WriteNoResponse) || Characteristic.Properties.HasFlag(GattProperty.Write);

        public Guid Id => Guid.Parse(Characteristic.Uuid.ToString());
    }
}
