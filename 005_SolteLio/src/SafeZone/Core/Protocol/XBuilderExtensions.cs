/*
 * Extension methods on XBuilder<XTag> and XBuilder<XTags> that build safe-zone tags for an
 * application, a feature, a region group or a region. No method reads its builder argument. Each
 * calls XTag.Build.Tag with "safezone" and a fixed second argument. The XStringId and XServerId
 * overloads cast the value to string first, so a typed id and its string form give the same tag.
 * The plural RegionGroupTags overloads wrap one region_group tag per input value in an XTags.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Core.Protocol;

public static class XBuilderExtensions
{
    public static XTag ApplicationIdTag(
        this XBuilder<XTag> builder
      , [NotNull] XServerId value
    )
    {
        // The server id is passed in its string form, the same form the string overloads take
        // directly.
        return XTag.Build.Tag("safezone", "application", (string)value);
    }

    public static XTag FeatureTag(
        this XBuilder<XTag> builder
      , [NotNull] string value
    )
    {
        return XTag.Build.Tag("safezone", "feature", value);
    }

    public static XTag FeatureTag(
        this XBuilder<XTag> builder
      , [NotNull] XStringId value
    )
    {
        return XTag.Build.Tag("safezone", "feature", (string)value);
    }

    public static XTag RegionGroupTag(
        this XBuilder<XTag> builder
      , [NotNull] string value
    )
    {
        return XTag.Build.Tag("safezone", "region_group", value);
    }

    public static XTag RegionGroupTag(
        this XBuilder<XTag> builder
      , [NotNull] XStringId value
    )
    {
        return XTag.Build.Tag("safezone", "region_group", (string)value);
    }

    public static XTags RegionGroupTags(
        this XBuilder<XTags> builder
      , [NotNull] IEnumerable<string> values
    )
    {
        // Select is deferred, so no tag is built here; tags are created only when the assigned
        // sequence is enumerated.
        return new XTags
        {
            Tags = values.Select(x => XTag.Build.Tag("safezone", "region_group", x))
        };
    }

    public static XTags RegionGroupTags(
        this XBuilder<XTags> builder
      , [NotNull] IEnumerable<XStringId> values
    )
    {
        return new XTags
        {
            Tags = values.Select(x => XTag.Build.Tag("safezone", "region_group", (string)x))
        };
    }

    public static XTag RegionTag(
        this XBuilder<XTag> builder
      , [NotNull] string value
    )
    {
        return XTag.Build.Tag("safezone", "region", value);
    }

    public static XTag RegionTag(
        this XBuilder<XTag> builder
      , [NotNull] XStringId value
    )
    {
        return XTag.Build.Tag("safezone", "region", (string)value);
    }
}
