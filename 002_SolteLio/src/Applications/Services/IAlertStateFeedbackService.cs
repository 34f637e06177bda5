/*
 * Declares a service that reports alert state feedback, with separate calls for a state that was
 * reached, a state that failed, and a failure with no state.
 */
using SolteLio.SafeZone.Alerts.Application;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface IAlertStateFeedbackService : IService, IObservablePropertyChanged
	{
		void Notify(SafeZoneAlertState state);

		void NotifyFailed(SafeZoneAlertState state);

		void NotifyFailed();
	}
}
