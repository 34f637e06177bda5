namespace SolteLio.SafeZone.SafeZoneApp.Protocol;

/// <summary>
/// Action names (navigation keys).
/// </summary>
public static class XSafeZoneAppNotificationPushActionNames
{
    /// <summary>
    /// Navigation key; it equals the push action string.
    /// </summary>
    public const string CheckIn = "checkin";
}
