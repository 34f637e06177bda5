/*
 * Holds the two subjects that a platform central fills in. Derived classes implement IsEnabled,
 * discovery and retrieval, and call OnPeripheralConnected or OnPeripheralDisconnected as the
 * platform reports. Subscribers reach the subjects only through the observables.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Reactive.Subjects;
using SolteLio.Threading.Tasks;

namespace SolteLio.Bluetooth
{
	/// <summary>
	/// Base of a platform's Bluetooth central: the platform discovers and retrieves peripherals and
	/// reports their connections, which this class raises as events.
	/// </summary>
	public abstract class BluetoothCentral : ObservablePropertyObject, IBluetoothCentral
	{
		private readonly WeakSubject<IBluetoothPeripheral> _peripheralConnected = new WeakSubject<IBluetoothPeripheral>();
		private readonly WeakSubject<IBluetoothPeripheral> _peripheralDisconnected = new WeakSubject<IBluetoothPeripheral>();

		/// <summary>
		/// The empty nested using blocks exist only to dispose both subjects,
		/// _peripheralDisconnected first; the language still disposes the outer one if the inner
		/// disposal throws.
		/// </summary>
		protected override void OnDisposing()
		{
			using (_peripheralConnected)
			using (_peripheralDisconnected)
			{
			}

			base.OnDisposing();
		}

		public abstract bool IsEnabled { get; }

		/// <summary>
		/// Exposes the subject's Subscriber rather than the subject, so listeners cannot push
		/// peripherals; only OnPeripheralConnected feeds it.
		/// </summary>
		public IObservable<IBluetoothPeripheral> PeripheralConnected => _peripheralConnected.Subscriber;

		public IObservable<IBluetoothPeripheral> PeripheralDisconnected => _peripheralDisconnected.Subscriber;

		public abstract Task<IEnumerable<IBluetoothPeripheral>> DiscoverAsync(IEnumerable<Guid> serviceIds, TimeSpan scanPeriod, AsyncOptions<IBluetoothPeripheral> asyncOptions);

		public abstract Task<IEnumerable<IBluetoothPeripheral>> RetrieveAsync(IEnumerable<string> peripheralIds, AsyncOptions<IBluetoothPeripheral> asyncOptions);

		protected void OnPeripheralConnected([NotNull] IBluetoothPeripheral peripheral) => _peripheralConnected.OnNext(peripheral);

		protected void OnPeripheralDisconnected([NotNull] IBluetoothPeripheral peripheral) => _peripheralDisconnected.OnNext(peripheral);

		/// <summary>
		/// Meant for derived operations to call before platform work; IsEnabled is read on every
		/// call, so the check follows the adapter's current state.
		/// </summary>
		protected void ThrowIfNotEnabled()
		{
			if (!IsEnabled)
				throw new InvalidOperationException("Bluetooth is not enabled.");
		}
	}
}
