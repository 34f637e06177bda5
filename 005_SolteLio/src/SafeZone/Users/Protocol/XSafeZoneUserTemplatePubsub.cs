/*
 * Wraps the namespaced "pubsub" element. It declares no properties, so parent fragments only test
 * for it with HasPubsub and get or set it whole.
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserTemplatePubsub : XFragment<XSafeZoneUserTemplatePubsub>
    {
        public static explicit operator XSafeZoneUserTemplatePubsub(XElement value)
        {
            return Cast(value);
        }

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("pubsub");
    }
}
