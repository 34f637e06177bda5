namespace SolteLio.SafeZone.Core.Protocol;

/// <summary>
/// SafeZone override names are used in the message payload.
/// </summary>
public static class XSafeZoneOverrideNames
{
    /// <summary>
    /// Disables the safe zone.
    /// </summary>
    public const string IsDisabled = "is-disabled";
}
