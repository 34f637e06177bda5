using System.Linq;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Domain;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Alerts.Protocol;
using SolteLio.SafeZone.Users.Protocol;

namespace SolteLio.SafeZone.Alerts.Domain
{
    public partial class SafeZoneAlertStreamParameters
    {
        /// <summary>
        /// The tags an alert must match: regions and region groups are one tag group each, and an
        /// alert passes a group when it carries one of its ids. The user's own region groups stand
        /// in when no region group is asked for.
        /// </summary>
        public XTags GetTags()
        {
            var regionGroupIds = RegionGroupIds.IsEmpty() ? UserRegionGroupIds : RegionGroupIds;
            return new TagsBuilder()
                .Add(RegionIds.Select(x => XTag.Build.AlertRegionTag(x)))
                .Add(regionGroupIds.Select(x => XTag.Build.AlertRegionGroupTag(x)))
                .ToTags();
        }

        /// <summary>
        /// The tags the raiser of an alert must match: the asked user groups.
        /// </summary>
        public XTags GetRaiserTags()
        {
            return new TagsBuilder()
                .Add(UserGroupIds.Select(x => XTag.Build.UserGroupTag(x)))
                .ToTags();
        }
    }
}
