/*
 * Wraps an Android GATT characteristic, exposing its property flags as capabilities, its UUID as a
 * Guid, and its value as Bytes read from and written to the wrapped object.
 */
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
        /// True for either write form, with or without a response.
        /// </summary>
        public bool CanWrite => Characteristic.Properties.HasFlag(GattProperty.WriteNoResponse) || Characteristic.Properties.HasFlag(GattProperty.Write);

        /// <summary>
        /// Parsed from the UUID string on every access.
        /// </summary>
        public Guid Id => Guid.Parse(Characteristic.Uuid.ToString());

        /// <summary>
        /// The value is kept by the GATT characteristic itself, so a value read or notified
        /// through it is seen here too.
        /// </summary>
        public Bytes Value
        {
            // A characteristic holding no byte array yields null.
            get => Characteristic.GetValue() is byte[] value ? new Bytes(value) : null;
            // Setting null passes null down to the characteristic.
            set => Characteristic.SetValue(value?.ToArray());
        }

        public IBluetoothCharacteristic WithValue(Bytes value)
        {
            // Returns this same instance, so chained calls change the shared underlying
            // characteristic.
            Value = value;
            return this;
        }
    }
}
