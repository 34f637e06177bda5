/*
 * Wraps an SMS notification element holding body fragments and an optional tags child. TagsOrEmpty
 * falls back to XTags.Empty when tags are absent.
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
    /// SMS notification.
    /// </summary>
    [SuppressMessage("Design", "CA1052", Justification = "Staged for use in PBC2.1")]
    [SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "Not used within class itself")]
    public class XSafeZoneNotificationSms : XFragment<XSafeZoneNotificationSms>
    {
        public static explicit operator XSafeZoneNotificationSms(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Several bodies may be present, read and replaced as a sequence.
        /// </summary>
        public IEnumerable<XSafeZoneNotificationBody> Bodies
        {
            get => GetAll<XSafeZoneNotificationBody>();
            set => Set(value);
        }

        public XTags Tags
        {
            get => Get<XTags>();
            set => Set(value);
        }

        public XTags TagsOrEmpty => Tags ?? XTags.Empty;

        /// <summary>
        /// Names body children ahead of tags. UsedImplicitly marks it as used though nothing in
        /// this class reads it.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder = { XSafeZoneNotificationBody.XName, XTags.XName };
        public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("sms");
    }
}
