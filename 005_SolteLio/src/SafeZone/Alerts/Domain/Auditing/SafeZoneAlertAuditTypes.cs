/*
 * Audit type strings recorded for events in an alert's life. Every value starts with
 * "safezone-alert-".
 */
namespace SolteLio.SafeZone.Alerts.Domain.Auditing
{
    public static class SafeZoneAlertAuditTypes
    {
        public const string Acknowledged = "safezone-alert-acknowledged";

        /// <summary>
        /// The member name is spelled Cancelled but the stored value reads "canceled", so match on
        /// this constant rather than a typed string.
        /// </summary>
        public const string Cancelled = "safezone-alert-canceled";

        public const string Escalated = "safezone-alert-escalated";

        public const string Raised = "safezone-alert-raised";

        public const string Resolved = "safezone-alert-resolved";

        public const string Restored = "safezone-alert-restored";

        public const string RetentionPurged = "safezone-alert-retention-purged";

        public const string CategoriesUpdated = "safezone-alert-categories-updated";
    }
}
