/*
 * Gathers region-group ids from tags matching "safezone" and "region_group", drops the wildcard
 * value and materializes the result as an array.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Core.Protocol;

public static class XTagsExtensions
{
    public static IEnumerable<XStringId> GetRegionGroupIds([NotNull] this XTags tags)
    {
        // Except also removes duplicates, so each value appears once.
        return tags.Matching("safezone", "region_group")
                   .Select(x => x.Value)
                   .Except(XTag.WildcardValue)
                   .Select(x => (XStringId)x)
                   .ToArray();
    }
}
