/*
 * Tag names and placeholder values for alerts, grouped under the "safezone_alert" namespace.
 */
namespace SolteLio.SafeZone.Alerts.Protocol
{
    public static class XSafeZoneAlertTags
    {
        public const string CategoryName = "category";

        public const string EscalatedName = "escalated";

        /// <summary>
        /// Escalated and original region groups get their own tags, apart from the current
        /// region_group.
        /// </summary>
        public const string EscalatedRegionGroupName = "escalated_region_group";

        public const string IdName = "id";

        public const string Namespace = "safezone_alert";

        /// <summary>
        /// NoneRegionGroupValue and NoneValue both hold "none", which marks an absent value.
        /// </summary>
        public const string NoneRegionGroupValue = "none";

        public const string NoneValue = "none";

        public const string OrigRegionGroupName = "orig_region_group";

        public const string RaiserIdName = "raiser";

        public const string AcknowledgerIdName = "acknowledger";

        public const string ResolverIdName = "resolver";

        public const string RegionGroupName = "region_group";

        public const string RegionName = "region";

        public const string SenderIdName = "sender";

        public const string StateName = "state";

        public const string TypeName = "type";
    }
}
