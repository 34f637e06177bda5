namespace SolteLio.SafeZone.Messages.Domain.Auditing;

/// <summary>
/// Defines audit types for safe zone messages.
/// </summary>
public static class SafeZoneMessageAuditTypes
{
    /// <summary>
    /// Defines the audit type for messages purged by the retention policy.
    /// </summary>
    public const string RetentionPurged = "safezone-message-retention-purged";
}
