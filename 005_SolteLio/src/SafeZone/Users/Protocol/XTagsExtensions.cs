/*
 * Reads user group ids back from a tag set. It takes the value of every "safezone_user"/"group"
 * tag, drops "none", can also drop the built-in group values, and returns XStringId values.
 */
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using PostSharp.Patterns.Contracts;
using System.Collections.Generic;
using System.Linq;

namespace SolteLio.SafeZone.Users.Protocol
{
    public static class XTagsExtensions
    {
        public static IEnumerable<XStringId> GetUserGroupIds([NotNull] this XTags tags)
        {
            // Keeps built-in group values; only "none" is removed.
            return GetUserGroupIds(tags, false);
        }

        public static IEnumerable<XStringId> GetUserGroupIds([NotNull] this XTags tags, bool excludeBuiltin)
        {
            var groups = tags.Matching("safezone_user", "group")
                .Select(x => x.Value)
                .Except("none");

            if (excludeBuiltin)
            {
                groups = groups.Except(XSafeZoneUserTags.BuiltInGroupValues);
            }

            // ToArray runs the query at call time, so later changes to the tags do not alter the
            // returned ids.
            return groups.Select(x => (XStringId)x).ToArray();
        }
    }
}
