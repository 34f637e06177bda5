/*
 * Builds the account ids for the administrator, history and viewer asset roles. Each method passes
 * one fixed account name to the given server id's ToAccount, so one server id yields three
 * distinct role ids.
 */
namespace SolteLio.SafeZone.Assets.Domain
{
	using SolteLio.Messaging;
	using PostSharp.Patterns.Contracts;

	public static class SafeZoneAssetAccessControl
	{
		public const string AdministratorRoleAccount = "safezone-asset-administrator";
		public const string HistoryRoleAccount = "safezone-asset-history";
		public const string ViewerRoleAccount = "safezone-asset-viewer";

		public static XAccountId CreateAdministratorRoleId([NotNull] XServerId serviceId)
		{
			return serviceId.ToAccount(AdministratorRoleAccount);
		}

		public static XAccountId CreateHistoryRoleId([NotNull] XServerId serviceId)
		{
			return serviceId.ToAccount(HistoryRoleAccount);
		}

		public static XAccountId CreateViewerRoleId([NotNull] XServerId serviceId)
		{
			return serviceId.ToAccount(ViewerRoleAccount);
		}
	}
}
