/*
 * Audit type strings for asset events, starting with "safezone-asset-". StatusChanged is just
 * "safezone-asset-status".
 */
namespace SolteLio.SafeZone.Assets.Domain.Auditing
{
    public static class SafeZoneAssetAuditTypes
    {
        public const string RetentionPurged = "safezone-asset-retention-purged";
        public const string StatusChanged = "safezone-asset-status";
    }
}
