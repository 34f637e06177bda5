/*
 * Builds and reads the safezone_alert tags that label alert messages. Each builder method
 * null-checks its argument, then makes one tag, or an XTags holding one tag per input, in the
 * safezone_alert namespace under a fixed name such as region, region_group or escalated. Id values
 * go in through their string conversion, except the category, which uses its Raw value. The
 * XTagsExtensions readers go the other way: they pick every tag of one name out of an XTags, drop
 * a placeholder value and turn the rest back into XStringId. Writer and reader must use the same
 * name strings, or a written tag will not be found.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using static Validate;

namespace SolteLio.SafeZone.Alerts.Protocol
{
    public static class XBuilderExtensions
    {
        /// <summary>
        /// The tag holds value.Raw, where the other id tags use the string cast.
        /// </summary>
        public static XTag AlertCategoryTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
        {
            Argument.IsNotNull("value", value);

            return XTag.Build.Tag("safezone_alert", "category", value.Raw);
        }

        public static XTags AlertEscalatedRegionGroupTag(this XBuilder<XTag> builder, [NotNull] IEnumerable<string> values)
        {
            Argument.IsNotNull("values", values);

            // Only the sequence is null-checked, and each element goes to Tag as it stands. Each
            // string gives one escalated_region_group tag, so an empty input yields an XTags with
            // no tags.
            return new XTags { Tags = values.Select(x => XTag.Build.Tag("safezone_alert", "escalated_region_group", x)) };
        }

        public static XTag AlertIdTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
        {
            Argument.IsNotNull("value", value);

            return XTag.Build.Tag("safezone_alert", "id", (string) value);
        }

        public static XTag AlertOrigRegionGroupTag(this XBuilder<XTags> builder, [NotNull] XStringId value)
        {
            Argument.IsNotNull("value", value);

            return XTag.Build.Tag("safezone_alert", "orig_region_group", (string) value);
        }

        public static XTags AlertOrigRegionGroupTags(this XBuilder<XTag> builder, [NotNull] IEnumerable<string> values)
        {
            Argument.IsNotNull("values", values);

            return new XTags { Tags = values.Select(x => XTag.Build.Tag("safezone_alert", "orig_region_group", x)) };
        }

        public static XTag AlertRaiserIdTag(this XBuilder<XTag> builder, [NotNull] XId value)
        {
            Argument.IsNotNull("value", value);

            return XTag.Build.Tag("safezone_alert", "raiser", (string) value);
        }

        public static XTag AlertAcknowledgerIdTag(this XBuilder<XTag> builder, [NotNull] XBareId value)
        {
            Argument.IsNotNull("value", value);

            // XId's string conversion writes the bare id in the same string form as the raiser
            // tag.
            return XTag.Build.Tag("safezone_alert", "acknowledger", (string) value);
        }

        public static XTag AlertResolverIdTag(this XBuilder<XTag> builder, [NotNull] XBareId value)
        {
            Argument.IsNotNull("value", value);

            return XTag.Build.Tag("safezone_alert", "resolver", (string) value);
        }

        public static XTag AlertRegionGroupTag(this XBuilder<XTag> builder, [NotNull] string value)
        {
            Argument.IsNotNull("value", value);

            return XTag.Build.Tag("safezone_alert", "region_group", value);
        }

        public static XTag AlertRegionGroupTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
        {
            Argument.IsNotNull("value", value);

            return XTag.Build.Tag("safezone_alert", "region_group", (string) value);
        }

        public static XTags AlertRegionGroupTags(this XBuilder<XTags> builder, [NotNull] IEnumerable<XStringId> values)
        {
            Argument.IsNotNull("values", values);

            // Each XStringId goes through its string cast. This pairs with GetAlertRegionGroupIds,
            // which casts the strings back.
            return new XTags { Tags = values.Select(x => XTag.Build.Tag("safezone_alert", "region_group", (string) x)) };
        }

        public static XTag AlertRegionTag(this XBuilder<XTag> builder, [NotNull] string value)
        {
            Argument.IsNotNull("value", value);

            return XTag.Build.Tag("safezone_alert", "region", value);
        }

        public static XTag AlertRegionTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
        {
            Argument.IsNotNull("value", value);

            return XTag.Build.Tag("safezone_alert", "region", (string) value);
        }

        public static XTags AlertRegionTags(this XBuilder<XTags> builder, [NotNull] IEnumerable<XStringId> values)
        {
            Argument.IsNotNull("values", values);

            return new XTags { Tags = values.Select(x => XTag.Build.Tag("safezone_alert", "region", (string) x)) };
        }

        public static XTag AlertSenderIdTag(this XBuilder<XTag> builder, [NotNull] XBareId value)
        {
            Argument.IsNotNull("value", value);

            return XTag.Build.Tag("safezone_alert", "sender", (string) value);
        }

        public static XTag AlertStateTag(this XBuilder<XTag> builder, [NotNull] string value)
        {
            Argument.IsNotNull("value", value);

            return XTag.Build.Tag("safezone_alert", "state", value);
        }

        public static XTag AlertTypeTag(this XBuilder<XTag> builder, [NotNull] string value)
        {
            Argument.IsNotNull("value", value);

            return XTag.Build.Tag("safezone_alert", "type", value);
        }

        /// <summary>
        /// Writes lowercase "true" or "false" explicitly, since bool.ToString would give "True" or
        /// "False". For example, true gives escalated=true.
        /// </summary>
        public static XTag EscalatedTag(this XBuilder<XTag> builder, bool value)
        {
            return XTag.Build.Tag("safezone_alert", "escalated", value ? "true" : "false");
        }
    }

    public static class XTagsExtensions
    {
        /// <summary>
        /// Collects every region tag value, drops the literal "none" and converts the rest. For the
        /// values a, none and b, the result is a and b. ToArray runs the query now, so the result
        /// does not follow later changes to tags.
        /// </summary>
        public static IEnumerable<XStringId> GetAlertRegionIds([NotNull] this XTags tags)
        {
            Argument.IsNotNull("tags", tags);

            return tags.Matching("safezone_alert", "region").Select(x => x.Value).Except("none").Select(x => (XStringId) x).ToArray();
        }

        public static IEnumerable<XStringId> GetAlertRegionGroupIds([NotNull] this XTags tags)
        {
            Argument.IsNotNull("tags", tags);

            // Unlike the region reader, this drops XTag.WildcardValue rather than "none", so a
            // region_group tag that carries the wildcard yields no id.
            return tags.Matching("safezone_alert", "region_group").Select(x => x.Value).Except(XTag.WildcardValue).Select(x => (XStringId) x)
                .ToArray();
        }

        public static IEnumerable<XStringId> GetAlertOrigRegionGroupIds([NotNull] this XTags tags)
        {
            Argument.IsNotNull("tags", tags);

            return tags.Matching("safezone_alert", "orig_region_group").Select(x => x.Value).Except(XTag.WildcardValue).Select(x => (XStringId)x)
                .ToArray();
        }
    }
}
