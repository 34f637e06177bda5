/*
 * Declares a service that exposes the application identifier as a read-only XServerId, with
 * property-change notifications.
 */
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IApplicationIdService : IService, IObservablePropertyChanged
	{
		XServerId ApplicationId
		{
			get;
		}
	}
}
