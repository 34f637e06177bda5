using System;
using SolteLio.Bluetooth;
using SolteLio.UI;
using Application = Android.App.Application;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// The device's Bluetooth central. It is available while the adapter is on, and enabled while
	/// any handle from Enable is held.
	/// </summary>
	public class AndroidBluetoothService : Service, IBluetoothService
	{
		private int _enableCount;

		[Preserve]
		public AndroidBluetoothService()
		{
			var central = new AndroidBluetoothCentral(Application.Context);
			Central = central;
			Disposable.Add(central);
			Link(central, x => nameof(x.IsEnabled), nameof(IsAvailable));
		}

		public IBluetoothCentral Central { get; }

		public bool IsAvailable => Central.IsEnabled;

		public bool IsEnabled => _enableCount > 0;

		/// <summary>
		/// Only the first handle and the release of the last one announce a change.
		/// </summary>
		public IDisposable Enable()
		{
			return Dispatcher.Invoke(() =>
			{
				if (++_enableCount == 1)
				{
					OnPropertyChanged(nameof(IsEnabled));
				}

				return SolteLio.Disposable.WithFinalizer(SolteLio.Disposable.Delegate(Disable));
			});
		}

		private void Disable()
		{
			Dispatcher.Invoke(() =>
			{
				if (--_enableCount == 0)
				{
					OnPropertyChanged(nameof(IsEnabled));
				}
			});
		}
	}
}
