/*
 * Notification type strings for check-ins: a pre-escalation notice and a region entry.
 */
namespace SolteLio.SafeZone.CheckIns.Domain
{
    public static class SafeZoneCheckInNotifications
    {
        public const string PreescalateType = "checkin_preescalate";

        public const string RegionEntryType = "checkin_region_entry";
    }
}
