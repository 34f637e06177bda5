using System.Linq;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Domain;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.CheckIns.Protocol;
using SolteLio.SafeZone.Users.Protocol;

namespace SolteLio.SafeZone.CheckIns.Domain
{
    public partial class SafeZoneCheckInStreamParameters
    {
        /// <summary>
        /// The tags a check-in must match: each kind of id (user group, region, region group) is
        /// one tag group, and a check-in passes a group when it carries one of its ids. The user's
        /// own region groups stand in when no region group is asked for.
        /// </summary>
        public XTags GetTags()
        {
            var regionGroupIds = RegionGroupIds.IsEmpty() ? UserRegionGroupIds : RegionGroupIds;
            return new TagsBuilder()
                .Add(UserGroupIds.Select(x => XFragment<XTag>.Build.UserGroupTag(x)))
                .Add(RegionIds.Select(x => XFragment<XTag>.Build.CheckInRegionTag(x)))
                .Add(regionGroupIds.Select(x => XFragment<XTag>.Build.CheckInRegionGroupTag(x)))
                .ToTags();
        }
    }
}
