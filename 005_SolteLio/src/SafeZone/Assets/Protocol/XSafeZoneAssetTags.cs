/*
 * Tag names for assets under the "safezone_asset" namespace, with "none" for an absent value. The
 * region tag names match those of the alert tags.
 */
namespace SolteLio.SafeZone.Assets.Protocol
{
    public static class XSafeZoneAssetTags
    {
        public const string Namespace = "safezone_asset";

        public const string NoneValue = "none";

        public const string RegionGroupName = "region_group";

        public const string RegionName = "region";

        public const string StatusName = "status";

        public const string TypeName = "type";
    }
}
