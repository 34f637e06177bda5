/*
 * Supplies the alert tile icons for the available and unavailable states.
 */
using SolteLio.Drawing;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public interface ITileImageService : IService
	{
		NImage AlertAvailableTileIcon { get; }
		NImage AlertUnavailableTileIcon { get; }
	}
}
