using SolteLio.Messaging.Modules.SoftwareInformation.Service;
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	/// <summary>
	/// Host application's core software information client service.
	/// </summary>
	public interface ISoftwareInfoClientService : IService
	{
		#region Properties

		/// <summary>
		/// Gets the core software information client interface.
		/// </summary>
		ISoftwareInfoClient SoftwareInfoClient { get; }

		#endregion
	}
}
