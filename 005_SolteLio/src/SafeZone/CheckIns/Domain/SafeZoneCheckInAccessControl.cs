/*
 * Names the four check-in roles (administrator, history, raiser and viewer) and builds each role's
 * account id on a given server id by passing the role's fixed name to ToAccount.
 */
using SolteLio.Messaging;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.CheckIns.Domain
{
	public static class SafeZoneCheckInAccessControl
	{
		public const string AdministratorRoleAccount = "safezone-checkin-administrator";
		public const string HistoryRoleAccount = "safezone-checkin-history";
		public const string RaiserRoleAccount = "safezone-checkin-raiser";
		public const string ViewerRoleAccount = "safezone-checkin-viewer";

		/// <summary>
		/// Each Create method makes the same call with a different role constant, and the contract
		/// attribute requires a non-null server id.
		/// </summary>
		public static XAccountId CreateAdministratorRoleId([NotNull] XServerId serviceId)
		{
			return serviceId.ToAccount(AdministratorRoleAccount);
		}

		public static XAccountId CreateHistoryRoleId([NotNull] XServerId serviceId)
		{
			return serviceId.ToAccount(HistoryRoleAccount);
		}

		public static XAccountId CreateRaiserRoleId([NotNull] XServerId serviceId)
		{
			return serviceId.ToAccount(RaiserRoleAccount);
		}

		public static XAccountId CreateViewerRoleId([NotNull] XServerId serviceId)
		{
			return serviceId.ToAccount(ViewerRoleAccount);
		}
	}
}
