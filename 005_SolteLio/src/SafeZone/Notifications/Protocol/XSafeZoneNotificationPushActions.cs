namespace SolteLio.SafeZone.Notifications.Protocol;

/// <summary>
/// Push actions (push kinds).
/// </summary>
public static class XSafeZoneNotificationPushActions
{
    /// <summary>
    /// Must stay equal to the app navigation key of the same name so that a push opens the matching
    /// screen.
    /// </summary>
    public const string CheckIn = "checkin";
}
