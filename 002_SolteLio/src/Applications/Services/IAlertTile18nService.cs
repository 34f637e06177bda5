/*
 * Declares a service that exposes display strings for an alert tile in its active, activating,
 * default, inactive and unavailable forms, all read-only and observable for changes.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IAlertTile18nService : IService, IObservablePropertyChanged
	{
		string AlertActiveTile
		{
			get;
		}

		string AlertActivatingTile
		{
			get;
		}

		string AlertDefaultTile
		{
			get;
		}

		string AlertInactiveTile
		{
			get;
		}

		string AlertUnavailableTile
		{
			get;
		}
	}
}
