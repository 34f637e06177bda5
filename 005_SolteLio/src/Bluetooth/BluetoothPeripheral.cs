/*
 * Bridges a platform layer that reads and writes raw Bytes to an interface that passes
 * characteristics carrying their value. The interface ReadAsync wraps the abstract read's bytes
 * with WithValue, and the interface WriteAsync unwraps Value into the abstract write.
 * OnCharacteristicChanged applies the same wrapping to notifications. Derived classes report
 * connection and state through the protected On methods, which feed three subjects or raise a
 * property change.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Threading.Tasks;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading.Tasks;

namespace SolteLio.Bluetooth
{
	/// <summary>
	/// Base of a platform's Bluetooth peripheral: the platform reads and writes a characteristic's
	/// bytes, this class carries them on characteristics through <see cref="IBluetoothPeripheral"/>,
	/// raises the connection events and compares peripherals by <see cref="Id"/>.
	/// </summary>
	public abstract class BluetoothPeripheral : ObservablePropertyObject, IBluetoothPeripheral
	{
		private readonly WeakSubject<IBluetoothCharacteristic> _characteristicChanged = new WeakSubject<IBluetoothCharacteristic>();
		private readonly WeakSubject<Unit> _connected = new WeakSubject<Unit>();
		private readonly WeakSubject<Unit> _disconnected = new WeakSubject<Unit>();

		/// <summary>
		/// The empty nested using blocks only dispose the three subjects, _disconnected first and
		/// _characteristicChanged last; each outer one is still disposed if an inner disposal
		/// throws.
		/// </summary>
		protected override void OnDisposing()
		{
			using (_characteristicChanged)
			using (_connected)
			using (_disconnected)
			{
			}

			base.OnDisposing();
		}

		#region Properties
		public IObservable<IBluetoothCharacteristic> CharacteristicChanged => _characteristicChanged.Subscriber;
		public IObservable<Unit> Connected => _connected.Subscriber;
		public IObservable<Unit> Disconnected => _disconnected.Subscriber;
		public abstract string Id { get; }
		public abstract string Name { get; }
		public abstract int? Rssi { get; }
		public abstract IEnumerable<IBluetoothService> Services { get; }
		public abstract BluetoothPeripheralState State { get; }
		#endregion

		#region Methods
		public abstract Task ConnectAsync(AsyncOptions asyncOptions);
		public abstract Task DisconnectAsync(AsyncOptions asyncOptions);
		public abstract Task DiscoverAsync(IEnumerable<Guid> serviceIds, AsyncOptions asyncOptions);
		/// <summary>
		/// The bytes read from the characteristic.
		/// </summary>
		public abstract Task<Bytes> ReadAsync(IBluetoothCharacteristic characteristic, AsyncOptions asyncOptions);
		public abstract Task<int> ReadRssiAsync(AsyncOptions asyncOptions);
		public abstract Task SetNotificationsAsync(IBluetoothCharacteristic characteristic, bool value, AsyncOptions asyncOptions);
		public abstract Task WriteAsync(IBluetoothCharacteristic characteristic, [NotNull] Bytes value, AsyncOptions asyncOptions);

		/// <summary>
		/// Explicit implementation, so interface callers receive whatever characteristic.WithValue
		/// returns for the bytes read, while callers of the class get the bytes alone.
		/// </summary>
		async Task<IBluetoothCharacteristic> IBluetoothPeripheral.ReadAsync(IBluetoothCharacteristic characteristic, AsyncOptions asyncOptions) =>
			characteristic.WithValue(await ReadAsync(characteristic, asyncOptions));

		/// <summary>
		/// Interface callers set the value on the characteristic before writing; this forwards
		/// characteristic.Value to the abstract write, whose value parameter is marked NotNull.
		/// </summary>
		Task IBluetoothPeripheral.WriteAsync(IBluetoothCharacteristic characteristic, AsyncOptions asyncOptions) =>
			WriteAsync(characteristic, characteristic.Value, asyncOptions);

		/// <summary>
		/// A notification of the characteristic's new bytes goes out as the characteristic carrying them.
		/// </summary>
		protected void OnCharacteristicChanged([NotNull] IBluetoothCharacteristic characteristic, Bytes value) =>
			_characteristicChanged.OnNext(characteristic.WithValue(value));

		protected void OnConnected() => _connected.OnNext(Unit.Default);

		protected void OnDisconnected() => _disconnected.OnNext(Unit.Default);

		/// <summary>
		/// Carries no value: derived classes call it after the platform state moves, so listeners
		/// re-read the abstract State.
		/// </summary>
		protected void OnStateChanged() => OnPropertyChanged(nameof(State));

		/// <summary>
		/// Virtual, so a derived peripheral may change the test; the base passes only when State is
		/// Connected, and any other state throws.
		/// </summary>
		protected virtual void ThrowIfNotConnected()
		{
			if (State != BluetoothPeripheralState.Connected)
				throw new InvalidOperationException("Bluetooth peripheral must be connected to perform this function.");
		}

		public bool Equals(IBluetoothPeripheral other) => Equatable.Equals<IBluetoothPeripheral>(this, other);

		/// <summary>
		/// Compares only Id, ordinally and case-sensitively, so Name, Rssi and State do not affect
		/// equality.
		/// </summary>
		public bool EqualsMembers([NotNull] IBluetoothPeripheral other) => string.Equals(Id, other.Id, StringComparison.Ordinal);

		public override bool Equals(object obj) => Equatable.Equals<IBluetoothPeripheral>(this, obj);

		/// <summary>
		/// Hashes Id alone to agree with EqualsMembers; string hashing matches ordinal equality,
		/// and a null Id gives 0.
		/// </summary>
		public override int GetHashCode() => Id?.GetHashCode() ?? 0;
		#endregion
	}
}
