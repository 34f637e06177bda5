/*
 * Audit type string for a chat retention purge, prefixed safezone-chat-.
 */
namespace SolteLio.SafeZone.Retention.Domain.Auditing;

public static class SafeZoneChatAuditTypes
{
    public const string RetentionPurged = "safezone-chat-retention-purged";
}
