/*
 * Holds the three XML namespaces for check-in messages; the fragments in this document build their
 * element names from Namespace.
 */
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
    public static class XSafeZoneCheckInNames
    {
        public static readonly XNamespace ControlledNamespace = "urn:soltelio:x:safezone:checkins:controlled";
        public static readonly XNamespace InternalNamespace = "urn:soltelio:x:safezone:checkins:internal";
        public static readonly XNamespace Namespace = "urn:soltelio:x:safezone:checkins";
    }
}
