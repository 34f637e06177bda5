/*
 * Declares a service that wraps a Bluetooth central, with flags for whether Bluetooth is available
 * and enabled, and an Enable call that returns an IDisposable.
 */
using System;
using SolteLio.Bluetooth;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IBluetoothService : IService, IObservablePropertyChanged
	{
		IBluetoothCentral Central
		{
			get;
		}

		bool IsAvailable
		{
			get;
		}

		bool IsEnabled
		{
			get;
		}

		IDisposable Enable();
	}
}
