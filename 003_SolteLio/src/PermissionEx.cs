/*
 * Holds the string names of two Android permissions the app refers to.
 */
namespace SolteLio;

public static class PermissionEx
{
    public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
    public const string LegacyActivityRecognition = "com.google.android.gms.permission.ACTIVITY_RECOGNITION";
}
