/*
 * Declares a service that gives access to a SafeZone asset client through one read-only property
 * with change notifications.
 */
using SolteLio.SafeZone.Assets.Service;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IAssetClientService : IService, IObservablePropertyChanged
	{
		ISafeZoneAssetClient AssetClient
		{
			get;
		}
	}
}
