/*
 * Wraps the namespaced "checkins" element, whose only child is an optional pubsub element. The
 * child is tested for by name and validated only when present.
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserTemplateCheckIns : XFragment<XSafeZoneUserTemplateCheckIns>
    {
        public static explicit operator XSafeZoneUserTemplateCheckIns(XElement value)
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
            // A missing pubsub element passes; a present one is checked in the caller's context.
            Argument.IsValidOrNull(context, nameof(Pubsub), Pubsub);
        }

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("checkins");
    }
}
