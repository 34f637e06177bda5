/*
 * Both factory methods pair a safe-zone XServerId with one of the two account-name constants
 * through ToAccount, so each safe zone gets its own feature-administrator and alliance-guest role
 * id.
 */
using SolteLio.Messaging;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Core.Domain;

public static class SafeZoneAccessControl
{
    public const string FeatureAdministratorRoleAccount = "safezone-feature-administrator";

    public const string AllianceGuestRoleAccount = "alliance-guest";

    public static XAccountId CreateFeatureAdministratorRoleId(
        [NotNull] XServerId safeZoneId)
        => safeZoneId.ToAccount(FeatureAdministratorRoleAccount);

    public static XAccountId CreateAllianceGuestRoleId(
        [NotNull] XServerId safeZoneId)
        => safeZoneId.ToAccount(AllianceGuestRoleAccount);
}
