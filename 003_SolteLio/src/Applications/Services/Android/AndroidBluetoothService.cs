using System;
using SolteLio.Bluetooth;
using SolteLio.UI;
using Application = Android.App.Application;
using Service = SolteLio.UI.Service;

namespace SolteLio.Applications.Services.Android
{
	/// <summary>
	/// The device's Bluetooth central. It is available and enabled while the adapter is on; the
	/// handles from Enable are counted.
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
			Link(central, x => nameof(x.IsEnabled), nameof(IsEnabled));
		}

		public IBluetoothCentral Central { get; }

		public bool IsAvailable => Central.IsEnabled;

		public bool IsEnabled => Central.IsEnabled;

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
