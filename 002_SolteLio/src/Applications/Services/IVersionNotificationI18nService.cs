/*
 * Localized title, body and button captions (update, skip, not now and never) for the new-version
 * notification prompt.
 */
using SolteLio.UI;

namespace SolteLio.Applications.Services
{
	public interface IVersionNotificationI18nService : IService
	{
		#region Properties

		string VersionNotificationBody { get; }
		string VersionNotificationNever { get; }
		string VersionNotificationNotNow { get; }
		string VersionNotificationSkip { get; }
		string VersionNotificationTitle { get; }
		string VersionNotificationUpdate { get; }

		#endregion

	}
}
