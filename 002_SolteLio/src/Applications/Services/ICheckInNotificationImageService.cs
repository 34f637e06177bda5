/*
 * Declares a service that supplies the check-in notification icon as a read-only NImage, with
 * change notifications.
 */
using SolteLio.Drawing;
using SolteLio.Reactive.ComponentModel;
using SolteLio.Threading.Tasks;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	[CancelAsync]
	public interface ICheckInNotificationImageService : IService, IObservablePropertyChanged
	{
		NImage CheckInNotifyIcon
		{
			get;
		}
	}
}
