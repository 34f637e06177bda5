/*
 * Declares a service that exposes the application's display name and identifier as read-only
 * strings, observable through property-change notifications.
 */
using System.ComponentModel;
using SolteLio.Messaging;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IApplicationInfoService : IService, IObservablePropertyChanged
	{
		string DisplayName
		{
			get;
		}

		string Id
		{
			get;
		}
	}
}
