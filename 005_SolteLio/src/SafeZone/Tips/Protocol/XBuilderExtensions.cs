/*
 * Builds tags for tips: identifiers, category, raiser, sender, state, region group and region.
 * They are extension methods on XBuilder<XTag> and XBuilder<XTags>, and each passes the fixed
 * first argument "safezone_tip" to XTag.Build.Tag. Each single-tag method forwards its value
 * unchanged with its own key. The plural methods project a sequence of XStringId values into one
 * XTags.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;

#pragma warning disable 612 // Method or field is obsolete

namespace SolteLio.SafeZone.Tips.Protocol
{
    public static class XBuilderExtensions
    {
        #region XTag

        public static XTag TipIdTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
        {
            return XTag.Build.Tag("safezone_tip", "id", value);
        }

        public static XTag TipCategoryIdTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
        {
            return XTag.Build.Tag("safezone_tip", "category", value);
        }

        public static XTag TipRaiserIdTag(this XBuilder<XTag> builder, [NotNull] XId value)
        {
            return XTag.Build.Tag("safezone_tip", "raiser", value);
        }

        public static XTag TipSenderIdTag(this XBuilder<XTag> builder, [NotNull] XId value)
        {
            return XTag.Build.Tag("safezone_tip", "sender", value);
        }

        public static XTag TipStateTag(this XBuilder<XTag> builder, [NotNull] string value)
        {
            return XTag.Build.Tag("safezone_tip", "state", value);
        }

        public static XTag TipRegionGroupTag(this XBuilder<XTag> builder, [NotNull] string value)
        {
            return XTag.Build.Tag("safezone_tip", "region_group", value);
        }

        /// <summary>
        /// Uses the same "region_group" key as the string overload, so a region group tag gets the
        /// same key whichever value type the caller holds.
        /// </summary>
        public static XTag TipRegionGroupTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
        {
            return XTag.Build.Tag("safezone_tip", "region_group", value);
        }

        public static XTags TipRegionGroupTags(this XBuilder<XTags> builder, [NotNull] IEnumerable<XStringId> values)
        {
            // Select checks values at once, so a null sequence throws ArgumentNullException here,
            // but it builds each tag only when Tags is enumerated. An empty input gives an XTags
            // with no tags, and {"a","b"} gives two "region_group" tags.
            return new XTags { Tags = values.Select(x => XTag.Build.Tag("safezone_tip", "region_group", x)) };
        }

        public static XTag TipRegionTag(this XBuilder<XTag> builder, [NotNull] string value)
        {
            return XTag.Build.Tag("safezone_tip", "region", value);
        }

        public static XTag TipRegionTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
        {
            return XTag.Build.Tag("safezone_tip", "region", value);
        }

        public static XTags TipRegionTags(this XBuilder<XTags> builder, [NotNull] IEnumerable<XStringId> values)
        {
            // Mirrors TipRegionGroupTags with the "region" key, with the same immediate null check
            // and deferred projection.
            return new XTags { Tags = values.Select(x => XTag.Build.Tag("safezone_tip", "region", x)) };
        }

        #endregion
    }
}
