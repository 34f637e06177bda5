/*
 * Audit type strings for a tip being raised, having its resolution updated, or being purged by
 * retention.
 */
namespace SolteLio.SafeZone.Tips.Domain.Auditing;

public static class SafeZoneTipAuditTypes
{
    public const string TipRaised = "safezone-tip-raised";
    public const string TipResolutionUpdated = "safezone-tip-resolution-updated";
    public const string RetentionPurged = "safezone-tip-retention-purged";
}
