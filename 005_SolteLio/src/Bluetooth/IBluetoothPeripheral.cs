/*
 * Models a remote Bluetooth peripheral driven through async connect, discover, read, write, RSSI
 * and notification calls, each taking AsyncOptions. Connection events, characteristic updates and
 * property changes are pushed to callers through observables.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;

namespace SolteLio.Bluetooth
{
	public interface IBluetoothPeripheral : IEquatableEx<IBluetoothPeripheral>, IObservablePropertyChanged
	{
		#region Properties
		IObservable<IBluetoothCharacteristic> CharacteristicChanged { get; }
		IObservable<Unit> Connected { get; }
		IObservable<Unit> Disconnected { get; }
		string Id { get; }
		string Name { get; }
		/// <summary>
		/// Nullable, so a peripheral can expose no signal strength here, while ReadRssiAsync always
		/// yields a plain int.
		/// </summary>
		int? Rssi { get; }
		IEnumerable<IBluetoothService> Services { get; }
		BluetoothPeripheralState State { get; }
		#endregion

		#region Methods
		Task ConnectAsync(AsyncOptions asyncOptions);
		Task DisconnectAsync(AsyncOptions asyncOptions);
		Task DiscoverAsync(IEnumerable<Guid> serviceIds, AsyncOptions asyncOptions);
		Task<IBluetoothCharacteristic> ReadAsync(IBluetoothCharacteristic characteristic, AsyncOptions asyncOptions);
		Task<int> ReadRssiAsync(AsyncOptions asyncOptions);
		Task SetNotificationsAsync(IBluetoothCharacteristic characteristic, bool value, AsyncOptions asyncOptions);
		/// <summary>
		/// There is no separate value argument, so the bytes to write travel inside the
		/// characteristic, for example one built with WithValue.
		/// </summary>
		Task WriteAsync(IBluetoothCharacteristic characteristic, AsyncOptions asyncOptions);
		#endregion
	}
}
