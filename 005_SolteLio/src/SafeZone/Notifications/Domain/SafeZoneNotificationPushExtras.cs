/*
 * Holds the push extra key "checkin", the same string as XSafeZoneNotificationPushActions.CheckIn.
 */
namespace SolteLio.SafeZone.Notifications.Domain;

public static class SafeZoneNotificationPushExtras
{
    public const string CheckIn = "checkin";
}
