/*
 * Wraps the namespaced "email" element under notifications. Its one DirectOnly flag is stored as
 * an unnamespaced "direct-only" value.
 */
using SolteLio.Messaging;
using System.Xml.Linq;

namespace SolteLio.SafeZone.Users.Protocol
{
    public class XSafeZoneUserTemplateEmail : XFragment<XSafeZoneUserTemplateEmail>
    {
        public static explicit operator XSafeZoneUserTemplateEmail(XElement value)
        {
            return Cast(value);
        }

        public bool DirectOnly
        {
            // Absent reads as false. Setting false passes null to Set, so false is never written.
            get => Get<bool?>(DirectOnlyName) ?? false;
            set => Set(DirectOnlyName, value ? (bool?)true : null);
        }

        private static readonly XName DirectOnlyName = "direct-only";

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("email");
    }
}
