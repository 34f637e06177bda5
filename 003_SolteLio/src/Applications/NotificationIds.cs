/*
 * Lists the integer ids for the notifications the app can post. Each value is distinct, so posting
 * one kind of notification replaces only an earlier one of that same kind.
 */
namespace SolteLio.Applications;

/// <summary>
/// Ids of the notification that the app can send.
/// </summary>
public static class NotificationIds
{
    public const int CheckInStatus = 1;
    public const int AlertDeviceConnectedId = 2;
    public const int AlertDeviceDisconnectedId = 3;
    public const int AlertDeviceLowBatteryId = 4;
    public const int AppUpdatePrompt = 5;
    public const int BackgroundService = 6;
    public const int AlertProgress = 7;
    public const int PermissionRequired = 8;
    public const int SessionExpired = 9;
    public const int LowBatteryAlertId = 10;
    /// <summary>
    /// Debug is set apart at 1001, well above the 1 to 10 run used by the other ids.
    /// </summary>
    public const int Debug = 1001;
}
