/*
 * Names the two notification types as string values: "broadcast" and "direct".
 */
namespace SolteLio.SafeZone.Notifications.Protocol;

/// <summary>
/// Notification types
/// </summary>
public static class XSafeZoneNotificationTypes
{
    public const string Broadcast = "broadcast";
    public const string Direct = "direct";
}
