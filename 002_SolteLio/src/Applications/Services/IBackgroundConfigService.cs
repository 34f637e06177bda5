/*
 * Declares a service that holds one settable AllowRemoteBackgroundSchedule flag, with
 * property-change notifications.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IBackgroundConfigService : IService, IObservablePropertyChanged
	{
		bool AllowRemoteBackgroundSchedule
		{
			get;
			set;
		}
	}
}
