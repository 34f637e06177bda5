/*
 * Extension methods on XBuilder<XTag> that produce tags in the safezone_notify namespace, taking
 * every tag name from XSafeZoneNotificationTags. Flag tags (email, internal, workflow, pubsub,
 * push and sms markers) carry the fixed value "true" and are created through the static
 * XTag.Build, so the builder they extend serves only as the entry point. Value-carrying tags such
 * as group, id, recipient, sender, type, template and template category pass the caller's value to
 * builder.Tag, with overloads for plain strings and XStringId where both exist.
 */
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using PostSharp.Patterns.Contracts;
using static SolteLio.SafeZone.Notifications.Protocol.XSafeZoneNotificationTags;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    public static class XBuilderExtensions
    {
        /// <summary>
        /// The receiver is not used here; the tag's presence with the value "true" is the whole
        /// signal.
        /// </summary>
        public static XTag EmailDisabledTag(this XBuilder<XTag> builder)
        {
            return XTag.Build.Tag(Namespace, EmailDisabledName, @"true");
        }

        public static XTag InternalNotificationTag(this XBuilder<XTag> builder)
        {
            return XTag.Build.Tag(Namespace, InternalName, @"true");
        }

        public static XTag WorflowNotificationTag(this XBuilder<XTag> builder)
        {
            return XTag.Build.Tag(Namespace, WorkflowName, @"true");
        }

        /// <summary>
        /// Group tags written here are the ones NotificationGroups in XSafeZoneNotificationTags
        /// reads back, casting each value to XStringId.
        /// </summary>
        public static XTag NotificationGroupTag(this XBuilder<XTag> builder, [NotNull] string value)
        {
            return builder.Tag(Namespace, GroupName, value);
        }

        public static XTag NotificationGroupTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
        {
            return builder.Tag(Namespace, GroupName, value);
        }

        public static XTag NotificationIdTag(this XBuilder<XTag> builder, [NotNull] string value)
        {
            return builder.Tag(Namespace, IdName, value);
        }

        public static XTag NotificationIdTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
        {
            return builder.Tag(Namespace, IdName, value);
        }

        /// <summary>
        /// Recipient and sender take an XId rather than a string, so only identifier values reach
        /// these tags.
        /// </summary>
        public static XTag NotificationRecipientIdTag(this XBuilder<XTag> builder, [NotNull] XId value)
        {
            return builder.Tag(Namespace, RecipientIdName, value);
        }

        public static XTag NotificationSenderIdTag(this XBuilder<XTag> builder, [NotNull] XId value)
        {
            return builder.Tag(Namespace, SenderIdName, value);
        }

        public static XTag NotificationTypeTag(this XBuilder<XTag> builder, [NotNull] string value)
        {
            return builder.Tag(Namespace, TypeName, value);
        }

        public static XTag PubsubDisabledTag(this XBuilder<XTag> builder)
        {
            return XTag.Build.Tag(Namespace, PubsubDisabledName, @"true");
        }

        public static XTag PushDisabledTag(this XBuilder<XTag> builder)
        {
            return XTag.Build.Tag(Namespace, PushDisabledName, @"true");
        }

        public static XTag SmsDisabledTag(this XBuilder<XTag> builder)
        {
            return XTag.Build.Tag(Namespace, SmsDisabledName, @"true");
        }

        public static XTag NotificationTemplateIdTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
        {
            return builder.Tag(Namespace, TemplateIdName, value);
        }

        public static XTag NotificationTemplateCategoryIdTag(this XBuilder<XTag> builder, [NotNull] XStringId value)
        {
            return builder.Tag(Namespace, TemplateCategoryIdName, value);
        }
    }
}
