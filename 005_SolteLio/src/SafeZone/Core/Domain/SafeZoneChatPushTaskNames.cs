namespace SolteLio.SafeZone.Core.Domain;

/// <summary>
/// Defines chat push task names for safe zone.
/// </summary>
public static class SafeZoneChatPushTaskNames
{
    /// <summary>
    /// Defines pending messages from new users push task.
    /// </summary>
    public const string UnreadMessageNotification = "UnreadMessageNotification";
}
