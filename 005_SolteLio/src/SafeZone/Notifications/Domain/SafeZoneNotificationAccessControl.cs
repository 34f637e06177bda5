/*
 * Names the four per-SafeZone role accounts for notifications and builds their account ids. Each
 * Create method rejects a null SafeZone id, then combines that server id with the matching fixed
 * account name through ToAccount. The same role therefore has the same account name in every
 * SafeZone and differs only by server.
 */
using SolteLio.Annotations;
using SolteLio.Messaging;
using static Validate;

namespace SolteLio.SafeZone.Notifications.Domain
{
    public static class SafeZoneNotificationAccessControl
    {
        /// <summary>
        /// These are the account-name parts of the role ids; changing one changes the id of that
        /// role in every SafeZone.
        /// </summary>
        public const string AdministratorRoleAccount = "safezone-notification-administrator";
        public const string TemplateSenderRoleAccount = "safezone-notification-template-sender";
        
        public const string PowerSenderRoleAccount = "safezone-notification-power-sender";
        
        public const string ViewerRoleAccount = "safezone-notification-viewer";

        public static XAccountId CreateAdministratorRoleId([NotNull] XServerId safeZoneId)
        {
            Argument.Assert.NotNull(safeZoneId, nameof(safeZoneId));
            return safeZoneId.ToAccount(AdministratorRoleAccount);
        }
        public static XAccountId CreatePowerSenderRoleId([NotNull] XServerId safeZoneId)
        {
            Argument.Assert.NotNull(safeZoneId, nameof(safeZoneId));
            return safeZoneId.ToAccount(PowerSenderRoleAccount);
        }

        public static XAccountId CreateTemplateSenderRoleId([NotNull] XServerId safeZoneId)
        {
            Argument.Assert.NotNull(safeZoneId, nameof(safeZoneId));
            return safeZoneId.ToAccount(TemplateSenderRoleAccount);
        }

        public static XAccountId CreateViewerRoleId([NotNull] XServerId safeZoneId)
        {
            Argument.Assert.NotNull(safeZoneId, nameof(safeZoneId));
            return safeZoneId.ToAccount(ViewerRoleAccount);
        }
    }
}
