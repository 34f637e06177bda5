/*
 * Wraps the namespaced "message-room-summaries" element, whose only child is an optional pubsub
 * element. The child is found by name and validated only when present.
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserTemplateMessageRoomSummaries : XFragment<XSafeZoneUserTemplateMessageRoomSummaries>
    {
        public static explicit operator XSafeZoneUserTemplateMessageRoomSummaries(XElement value)
        {
            return Cast(value);
        }

        public bool HasPubsub => HasElem(XSafeZoneUserTemplatePubsub.XName);

        public XSafeZoneUserTemplatePubsub Pubsub
        {
            get => Get<XSafeZoneUserTemplatePubsub>();
            set => Set(value);
        }

        public override void ArgumentValidate(string context)
        {
            // A null Pubsub passes, so the element may appear with no pubsub child.
            Argument.IsValidOrNull(context, nameof(Pubsub), Pubsub);
        }

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("message-room-summaries");
    }
}
