namespace SolteLio.SafeZone.Assets.Domain
{
    using Linq;
    using Messaging;
    using Messaging.Modules.Tags.Domain;
    using Messaging.Modules.Tags.Protocol;
    using Protocol;
    using SafeZone.Users.Protocol;
    using System.Linq;

    public partial class SafeZoneAssetStreamParameters
    {
        /// <summary>
        /// The tags an asset must match: each kind of id (user group, region, region group) is one
        /// tag group, and an asset passes a group when it carries one of its ids. The user's own
        /// region groups stand in when no region group is asked for.
        /// </summary>
        public XTags GetTags()
        {
            var regionGroupIds = this.RegionGroupIds.IsEmpty() ? this.UserRegionGroupIds : this.RegionGroupIds;
            return new TagsBuilder()
                .Add(this.UserGroupIds.Select(x => XTag.Build.UserGroupTag(x)))
                .Add(this.RegionIds.Select(x => XTag.Build.AssetRegionTag(x)))
                .Add(regionGroupIds.Select(x => XTag.Build.AssetRegionGroupTag(x)))
                .ToTags();
        }
    }
}
