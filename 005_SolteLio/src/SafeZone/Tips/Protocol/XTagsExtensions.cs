using System.Collections.Generic;
using System.Linq;
using SolteLio.Annotations;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Geography.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Tips.Domain;
using static Validate;

namespace SolteLio.SafeZone.Tips.Protocol
{
	public static class XTagsExtensions
	{
		/// <summary>
		/// Gets the region ids from a set of tags.
		/// </summary>
		/// <param name="tags">The tags.</param>
		/// <returns>The region ids.</returns>
		public static IEnumerable<XStringId> GetTipRegionIds([NotNull] this XTags tags)
		{
			Argument.IsNotNull("tags", tags);

			// Only "safezone_tip" tags keyed "region" count, and the literal value "none" is
			// dropped rather than cast to an id. ToArray runs the query once so callers get a
			// fixed snapshot.
			return tags.Matching("safezone_tip", "region")
				.Select(x => x.Value)
				.Except("none")
				.Select(x => (XStringId)x)
				.ToArray();
		}

		/// <summary>
		/// Gets the region group ids from a set of tags.
		/// </summary>
		/// <param name="tags">The tags.</param>
		/// <returns>The region group ids.</returns>
		public static IEnumerable<XStringId> GetTipRegionGroupIds([NotNull] this XTags tags)
		{
			Argument.IsNotNull("tags", tags);

			// Region groups drop the tag wildcard value as well as "none", so a wildcard tag
			// yields no ids rather than a literal "*"-style id.
			return tags.Matching("safezone_tip", "region_group")
				.Select(x => x.Value)
				.Except(XTag.WildcardValue)
				.Except("none")
				.Select(x => (XStringId)x)
				.ToArray();
		}
	}
}
