/*
 * Defines the seven alert role account names and builds role account ids under a given server id.
 * Each factory passes one fixed name to serviceId.ToAccount. Other code can use the constants to
 * compare or configure role names without calling a factory.
 */
using SolteLio.Messaging;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Alerts.Domain
{
    public static class SafeZoneAlertAccessControl
    {
        /// <summary>
        /// All names share the safezone-alert- prefix. Renaming one changes the id its matching
        /// factory produces for every server.
        /// </summary>
        public const string AcknowledgerRoleAccount = "safezone-alert-acknowledger";
        public const string AdministratorRoleAccount = "safezone-alert-administrator";
        public const string HistoryRoleAccount = "safezone-alert-history";
        public const string RaiserRoleAccount = "safezone-alert-raiser";
        public const string ResolverRoleAccount = "safezone-alert-resolver";
        public const string RestorerRoleAccount = "safezone-alert-restorer";
        public const string ViewerRoleAccount = "safezone-alert-viewer";

        /// <summary>
        /// Every factory below has this same shape. The NotNull contract rejects a null serviceId
        /// before ToAccount is reached.
        /// </summary>
        public static XAccountId CreateAcknowledgerRoleId([NotNull] XServerId serviceId) =>
            serviceId.ToAccount(AcknowledgerRoleAccount);

        public static XAccountId CreateAdministratorRoleId([NotNull] XServerId serviceId) =>
            serviceId.ToAccount(AdministratorRoleAccount);

        public static XAccountId CreateHistoryRoleId([NotNull] XServerId serviceId) =>
            serviceId.ToAccount(HistoryRoleAccount);

        public static XAccountId CreateRaiserRoleId([NotNull] XServerId serviceId) =>
            serviceId.ToAccount(RaiserRoleAccount);

        public static XAccountId CreateResolverRoleId([NotNull] XServerId serviceId) =>
            serviceId.ToAccount(ResolverRoleAccount);

        public static XAccountId CreateRestorerRoleId([NotNull] XServerId serviceId) =>
            serviceId.ToAccount(RestorerRoleAccount);

        public static XAccountId CreateViewerRoleId([NotNull] XServerId serviceId) =>
            serviceId.ToAccount(ViewerRoleAccount);
    }
}
