/*
 * Extension methods on XBuilder<XTag> that build tags in the "safezone_user" scope: fixed markers
 * for deleted, disabled and protected users, group tags and user id tags. The pre-registered and
 * alliance-guest tags use the same "group" key as UserGroupTag, so GetUserGroupIds in
 * XTagsExtensions reads "pre" and "alliance" back as group ids.
 */
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Users.Protocol
{
    public static class XBuilderExtensions
    {
        /// <summary>
        /// This and the next four fixed-value tags build through XFragment&lt;XTag&gt;.Build rather
        /// than through the receiver.
        /// </summary>
        public static XTag DeletedTag(this XBuilder<XTag> builder)
        {
            return XFragment<XTag>.Build.Tag("safezone_user", "deleted", "true");
        }

        public static XTag DisabledTag(this XBuilder<XTag> builder)
        {
            return XFragment<XTag>.Build.Tag("safezone_user", "disabled", "true");
        }

        public static XTag PreRegisteredTag(this XBuilder<XTag> builder)
        {
            // Stored under the "group" key with value "pre", so GetUserGroupIds(tags) lists "pre"
            // among the user's groups.
            return XFragment<XTag>.Build.Tag("safezone_user", "group", "pre");
        }

        public static XTag AllianceGuestTag(this XBuilder<XTag> builder)
        {
            return XFragment<XTag>.Build.Tag("safezone_user", "group", "alliance");
        }

        public static XTag ProtectedTag(this XBuilder<XTag> builder)
        {
            return XFragment<XTag>.Build.Tag("safezone_user", "protected", "true");
        }

        public static XTag UserGroupTag(this XBuilder<XTag> builder, [NotNull] string id)
        {
            return builder.Tag("safezone_user", "group", id);
        }

        public static XTag UserGroupTag(this XBuilder<XTag> builder, [NotNull] XStringId id)
        {
            // Uses XStringId's explicit string conversion to fill the tag value.
            return builder.Tag("safezone_user", "group", (string)id);
        }

        public static XTag UserIdTag(this XBuilder<XTag> builder, [NotNull] string id)
        {
            return builder.Tag("safezone_user", "user", id);
        }

        public static XTag UserIdTag(this XBuilder<XTag> builder, [NotNull] XAccountId id)
        {
            return builder.Tag("safezone_user", "user", id);
        }
    }
}
