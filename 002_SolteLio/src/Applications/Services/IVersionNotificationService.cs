/*
 * Holds a settable preference to always skip new versions, with observable changes.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public interface IVersionNotificationService : IService, IObservablePropertyChanged
	{
		#region Properties

		bool AlwaysSkipNewVersion { get; set; }

		#endregion

	}
}
