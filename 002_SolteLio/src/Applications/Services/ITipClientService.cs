using SolteLio.SafeZone.Tips.Service;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	/// <summary>
	/// Host application's safe zone tip service.
	/// </summary>
	public interface ITipClientService : IService
	{
		#region Properties

		/// <summary>
		/// Client used to send safe zone tips.
		/// </summary>
		ISafeZoneTipClient TipClient { get; }

		#endregion
	}
}
