using PostSharp.Patterns.Contracts;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Locations.Domain
{
    /// <summary>
    ///   Defines access control for the SafeZones' Location API.
    /// </summary>
    public static class XSafeZoneLocationAccessControl
    {
        /// <summary>
        /// Fixed account name; each safe zone derives its own administrator account from it.
        /// </summary>
        public const string AdministratorRoleAccount = "location-administrator";

        /// <summary>
        ///   Account id for the administrator role.
        /// </summary>
        public static XAccountId CreateAdministratorRoleId([NotNull] XServerId safeZoneId)
        {
            // Gives one administrator role per safe zone, because the server id is part of the
            // account id.
            return safeZoneId.ToAccount(AdministratorRoleAccount);
        }
    }
}
