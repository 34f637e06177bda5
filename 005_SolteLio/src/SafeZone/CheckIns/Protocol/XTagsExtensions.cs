/*
 * Reads region and region-group ids back out of "safezone_checkin" tags.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
	public static class XTagsExtensions
	{
		public static IEnumerable<XStringId> GetCheckInRegionIds([NotNull] this XTags tags)
		{
			// Drops region values equal to "none" and casts the rest to ids, and ToArray evaluates
			// the result at once.
			return tags.Matching("safezone_checkin", "region").Select(x => x.Value).Except("none").Select(x => (XStringId)x).ToArray();
		}

		public static IEnumerable<XStringId> GetCheckInRegionGroupIds([NotNull] this XTags tags)
		{
			// Groups drop XTag.WildcardValue instead of "none".
			return tags.Matching("safezone_checkin", "region_group").Select(x => x.Value).Except(XTag.WildcardValue).Select(x => (XStringId)x).ToArray();
		}
	}
}
