/*
 * Tag names for check-ins under the "safezone_checkin" namespace, with "none" for an absent value
 * and a tag that disables disconnection alerts.
 */
namespace SolteLio.SafeZone.CheckIns.Protocol
{
    public static class XSafeZoneCheckInTags
    {
        public const string Namespace = "safezone_checkin";

        public const string NoneValue = "none";

        public const string RegionGroupName = "region_group";

        public const string RegionName = "region";

        public const string DisableDisconnectionAlerts = "disable_disconnection_alerts";
    }
}
