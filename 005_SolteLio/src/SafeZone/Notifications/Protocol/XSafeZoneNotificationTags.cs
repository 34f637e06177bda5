/*
 * Holds the tag namespace and tag names shared by the notification tag builders, and reads group
 * values back out of a sequence of tags.
 */
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    public static class XSafeZoneNotificationTags
    {
        #region Implementation

        public const string EmailDisabledName = @"email_disabled";
        public const string GroupName = @"group";
        public const string IdName = @"id";
        public const string TemplateIdName = @"template";
        public const string TemplateCategoryIdName = @"template_category";
        public const string InternalName = @"internal";
        public const string WorkflowName = @"workflow";
        public const string Namespace = @"safezone_notify";
        public const string NoneValue = @"none";
        public const string PubsubDisabledName = @"pubsub_disabled";
        public const string PushDisabledName = @"push_disabled";
        public const string RecipientIdName = @"recipient";
        public const string SenderIdName = @"sender";
        public const string SmsDisabledName = @"sms_disabled";
        public const string TypeName = @"type";

        #endregion

        /// <summary>
        /// Keeps only tags matching the safezone_notify namespace and the group name, and casts
        /// each value to XStringId. The query is deferred, so it runs on enumeration, and an input
        /// with no group tags yields an empty sequence.
        /// </summary>
        public static IEnumerable<XStringId> NotificationGroups(this IEnumerable<XTag> tags)
        {
            return tags.Where(tag => tag.IsMatch(Namespace, GroupName))
                       .Select(tag => (XStringId) tag.Value);
        }
    }
}
