/*
 * Adapts an Android GATT service to IBluetoothService. DiscoverAsync does no work and completes at
 * once. Characteristics wraps each native characteristic in a new adapter on every enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.Bluetooth;

using SolteLio.Threading.Tasks;

namespace SolteLio.Bluetooth
{
    public class AndroidBluetoothService : IBluetoothService
    {
        public AndroidBluetoothService([NotNull] BluetoothGattService service)
        {
            Service = service;
        }

        public BluetoothGattService Service { get; }

        #region IBluetoothService

        public Task DiscoverAsync(IEnumerable<Guid> serviceIds, AsyncOptions options)
        {
            return Task.CompletedTask;
        }

        public IEnumerable<IBluetoothCharacteristic> Characteristics => Service.Characteristics.Select(d => new AndroidBluetoothCharacteristic(d));

        #endregion IBluetoothService

        /// <summary>
        /// Converted through the Java UUID's string form, which Guid.Parse accepts.
        /// </summary>
        public Guid Id => Guid.Parse(Service.Uuid.ToString());
    }
}
