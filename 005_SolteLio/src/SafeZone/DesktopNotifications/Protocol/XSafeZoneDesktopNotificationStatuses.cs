namespace SolteLio.SafeZone.DesktopNotifications.Protocol;

/// <summary>
/// Defines the statuses of a desktop notification.
/// </summary>
public static class XSafeZoneDesktopNotificationStatuses
{
    /// <summary>
    /// Defines the completed status.
    /// </summary>
    public const string Completed = "completed";

    /// <summary>
    /// Defines the failed status.
    /// </summary>
    public const string Failed = "failed";

    /// <summary>
    /// Defines the queued status.
    /// </summary>
    public const string Queued = "queued";

    /// <summary>
    /// Defines the sending status.
    /// </summary>
    public const string Sending = "sending";

    /// <summary>
    /// Defines the cancelling status.
    /// </summary>
    public const string Cancelling = "cancelling";

    /// <summary>
    /// Defines the cancelled status.
    /// </summary>
    public const string Cancelled = "cancelled";

    /// <summary>
    /// Defines the active status.
    /// </summary>
    public const string Active = "active";
}
