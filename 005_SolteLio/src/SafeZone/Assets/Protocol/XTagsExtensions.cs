/*
 * Reads region and region group ids out of a tag set, matching safezone_asset tags and dropping a
 * placeholder value before converting to ids.
 */
namespace SolteLio.SafeZone.Assets.Protocol
{
	using SolteLio.Linq;
	using SolteLio.Messaging;
	using SolteLio.Messaging.Modules.Tags.Protocol;
	using PostSharp.Patterns.Contracts;
	using System.Collections.Generic;
	using System.Linq;

	public static class XTagsExtensions
	{
		public static IEnumerable<XStringId> GetAssetInRegionIds([NotNull] this XTags tags)
		{
			// Values equal to "none" are left out. ToArray runs eagerly, so the result does not
			// follow later changes to the tags.
			return tags.Matching("safezone_asset", "region").Select(x => x.Value).Except("none").Select(x => (XStringId) x).ToArray();
		}

		public static IEnumerable<XStringId> GetAssetRegionGroupIds([NotNull] this XTags tags)
		{
			// Here the wildcard value is dropped instead, so a wildcard group tag contributes no
			// id.
			return tags.Matching("safezone_asset", "region_group").Select(x => x.Value).Except(XTag.WildcardValue).Select(x => (XStringId) x).ToArray();
		}
	}
}
