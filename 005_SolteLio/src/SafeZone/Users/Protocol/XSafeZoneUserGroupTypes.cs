/*
 * User group type string values: "closed", "open" and "whitelist".
 */
namespace SolteLio.SafeZone.Users.Protocol;

public static class XSafeZoneUserGroupTypes
{
    public const string Closed = "closed";
    public const string Open = "open";
    public const string Whitelist = "whitelist";
}
