namespace SolteLio.SafeZone.Core.Protocol;

/// <summary>
/// SafeZone overlay clearence names are used in the message payload.
/// </summary>
public static class XSafeZoneOverlayClearences
{
    /// <summary>
    /// For access by personnel.
    /// </summary>
    public const string Personnel = "personnel";

    /// <summary>
    /// For anyone to access.
    /// </summary>
    public const string Public = "public";

    /// <summary>
    /// For users to access.
    /// </summary>
    public const string Users = "users";
}
