namespace SolteLio.SafeZone.Core.Protocol;

/// <summary>
/// SafeZone alliance type names are used in the message payload.
/// </summary>
public static class XSafeZoneAllianceTypes
{
    /// <summary>
    /// Defines an alliance that anybody can join.
    /// </summary>
    public const string Open = "open";

    /// <summary>
    /// Defines an alliance that someone must be invited to join.
    /// </summary>
    public const string Closed = "closed";
}
