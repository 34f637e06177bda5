/*
 * Declares a service that supplies two cache providers, one shared and one per user, as read-only
 * properties with change notifications.
 */
using SolteLio.Messaging.Storage;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface ICacheService : IService, IObservablePropertyChanged
	{
		IXCacheProvider SharedProvider
		{
			get;
		}

		IXCacheProvider UserProvider
		{
			get;
		}
	}
}
