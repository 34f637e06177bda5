/*
 * Torch on/off switch and availability flag, with observable property change notifications.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public interface ITorchService : IService, IObservablePropertyChanged
	{
		#region Properties

		bool IsAvailable { get; }
		bool IsOn { get; set; }

		#endregion
	}
}
