/*
 * Declares a service that gives access to a SafeZone check-in client through one read-only
 * property with change notifications.
 */
using SolteLio.SafeZone.CheckIns.Service;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface ICheckInClientService : IService, IObservablePropertyChanged
	{
		ISafeZoneCheckInClient CheckInClient
		{
			get;
		}
	}
}
