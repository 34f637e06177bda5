/*
 * Declares a service with a single Crash call, plus the common service and change-notification
 * interfaces.
 */
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface ICrashService : IService, IObservablePropertyChanged
	{
		void Crash();
	}
}
