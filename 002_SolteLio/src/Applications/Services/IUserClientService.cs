using SolteLio.SafeZone.Users.Service;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	/// <summary>
	/// Host application's safe zone user service.
	/// </summary>
	public interface IUserClientService : IService
	{
		#region Properties

		/// <summary>
		/// Client used to reach safe zone user operations.
		/// </summary>
		ISafeZoneUserClient UserClient { get; }

		#endregion
	}
}
