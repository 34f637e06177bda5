/*
 * Audit type strings for check-in events, starting with "safezone-checkin-". Checking in and out
 * end in "-in" and "-out".
 */
namespace SolteLio.SafeZone.CheckIns.Domain.Auditing
{
    public static class SafeZoneCheckInAuditTypes
    {
        public const string CheckedIn = "safezone-checkin-in";

        public const string CheckedOut = "safezone-checkin-out";

        public const string Deescalated = "safezone-checkin-deescalated";

        public const string Escalated = "safezone-checkin-escalated";

        public const string RetentionPurged = "safezone-checkin-retention-purged";
    }
}
