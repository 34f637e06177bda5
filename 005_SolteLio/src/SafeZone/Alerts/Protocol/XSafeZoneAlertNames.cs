/*
 * Holds the XML namespaces for alert elements. The main one names elements such as history,
 * membership and raiser, and there are also internal and escalation variants.
 */
using System.Xml.Linq;

namespace SolteLio.SafeZone.Alerts.Protocol
{
    public static class XSafeZoneAlertNames
    {
        public static readonly XNamespace Namespace =
            "urn:soltelio:x:safezone:alerts";

        public static readonly XNamespace InternalNamespace =
            "urn:soltelio:x:safezone:alerts:internal";

        public static readonly XNamespace EscalationNamespace =
            "urn:soltelio:x:safezone:alerts:escalation";
    }
}
