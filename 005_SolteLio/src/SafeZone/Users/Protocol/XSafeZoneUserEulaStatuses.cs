/*
 * EULA status string values: "accepted" and "deferred".
 */
namespace SolteLio.SafeZone.Users.Protocol;

public static class XSafeZoneUserEulaStatuses
{
    public const string Accepted = "accepted";
    public const string Deferred = "deferred";
}
