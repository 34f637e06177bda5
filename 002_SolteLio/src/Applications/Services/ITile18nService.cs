/*
 * Localized strings for the alert tile's active, default, inactive and unavailable states.
 */
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public interface ITile18nService : IService
	{
		#region Properties

		string AlertActiveTile { get; }
		string AlertDefaultTile { get; }
		string AlertInactiveTile { get; }
		string AlertUnavailableTile { get; }

		#endregion

	}
}
