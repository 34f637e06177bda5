/*
 * Describes a Bluetooth characteristic by its identifier, its read, write and notify capabilities,
 * and its current byte value.
 */
using System;

namespace SolteLio.Bluetooth
{
	public interface IBluetoothCharacteristic
	{
		#region Properties
		bool CanNotify { get; }
		bool CanRead { get; }
		bool CanWrite { get; }
		Guid Id { get; }
		Bytes Value { get; set; }
		#endregion

		#region Methods
		IBluetoothCharacteristic WithValue(Bytes value);
		#endregion
	}
}
