/*
 * Supplies, as an NImage, the icon shown with new-version notifications.
 */
using SolteLio.Drawing;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public interface IVersionNotificationImageService : IService
	{
		NImage VersionNotifyIcon { get; }
	}
}
