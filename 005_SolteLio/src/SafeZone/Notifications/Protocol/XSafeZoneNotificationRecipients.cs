/*
 * Wraps a recipients element that targets a notification at user account ids and tags. User ids
 * are repeated children under a namespaced name, read and written as a sequence.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    /// <summary>
    /// Notification recipients.
    /// </summary>
    [SuppressMessage("Design", "CA1052", Justification = "Staged for use in PBC1.1")]
    public class XSafeZoneNotificationRecipients : XFragment<XSafeZoneNotificationRecipients>
    {
        public static explicit operator XSafeZoneNotificationRecipients(XElement value)
        {
            return Cast(value);
        }

        public XTags Tags
        {
            get => Get<XTags>();
            set => Set(value);
        }

        public IEnumerable<XAccountId> UserIds
        {
            get => GetAll<XAccountId>(UserIdsName);
            set => Set(UserIdsName, value);
        }

        /// <summary>
        /// Falls back to XTags.Empty when no tags child is present.
        /// </summary>
        public XTags TagsOrEmpty => Tags ?? XTags.Empty;

        private static readonly XName UserIdsName = XSafeZoneNotificationNames.Namespace.GetName("user");
        private static readonly XName DeviceIdsName = XSafeZoneNotificationNames.Namespace.GetName("device");
        /// <summary>
        /// Orders device, user and tag children in that sequence. Device entries have a name here
        /// but no accessor in this class.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = { DeviceIdsName, UserIdsName, XTags.XName };
        public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("recipients");
    }
}
