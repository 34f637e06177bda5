/*
 * Derives the viewer role's account ID for a given service by attaching the fixed account name
 * below to that server ID.
 */
namespace SolteLio.SafeZone.Users.Domain
{
    using SolteLio.Messaging;
    using PostSharp.Patterns.Contracts;

    public static class SafeZoneUserAccessControl
    {
        public const string ViewerRoleAccount = "safezone-user-viewer";

        public static XAccountId CreateViewerRoleId([NotNull] XServerId serviceId)
        {
            return serviceId.ToAccount(ViewerRoleAccount);
        }
    }
}
