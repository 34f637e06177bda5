/*
 * Describes a peripheral service by its identifier and characteristics. DiscoverAsync takes the
 * characteristic identifiers to look for.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;

namespace SolteLio.Bluetooth
{
	public interface IBluetoothService
	{
		#region Properties
		IEnumerable<IBluetoothCharacteristic> Characteristics { get; }
		Guid Id { get; }
		#endregion

		#region Methods
		Task DiscoverAsync(IEnumerable<Guid> characteristicIds, AsyncOptions asyncOptions);
		#endregion
	}
}
