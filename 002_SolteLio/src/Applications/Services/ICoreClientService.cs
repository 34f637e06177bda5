/*
 * Declares a service that gives access to a SafeZone core client through one read-only property
 * with change notifications.
 */
using SolteLio.SafeZone.Core.Service;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface ICoreClientService : IService, IObservablePropertyChanged
	{
		ISafeZoneCoreClient CoreClient
		{
			get;
		}
	}
}
