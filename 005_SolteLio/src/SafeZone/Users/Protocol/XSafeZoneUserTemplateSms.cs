/*
 * Wraps the namespaced "sms" element, shared by alerts and notifications, holding one DirectOnly
 * flag stored as "direct-only".
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserTemplateSms : XFragment<XSafeZoneUserTemplateSms>
    {
        public static explicit operator XSafeZoneUserTemplateSms(XElement value)
        {
            return Cast(value);
        }

        public bool DirectOnly
        {
            // False is stored as null, so the value exists only when true, and absence reads back
            // as false.
            get => Get<bool?>(DirectOnlyName) ?? false;
            set => Set(DirectOnlyName, value ? (bool?)true : null);
        }

        private static readonly XName DirectOnlyName = "direct-only";

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("sms");
    }
}
