using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public interface IVersionNotificationService : IService
	{
		#region Properties

		/// <summary>
		/// When true, the user has chosen never to be told about new versions.
		/// </summary>
		bool AlwaysSkipNewVersion { get; set; }

		#endregion

	}
}
