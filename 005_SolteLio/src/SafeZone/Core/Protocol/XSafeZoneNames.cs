/*
 * Holds the XML namespace for SafeZone protocol elements and a separate one for errors.
 */
namespace SolteLio.SafeZone.Core.Protocol
{
    using System.Xml.Linq;

    public static class XSafeZoneNames
    {
        public static readonly XNamespace Namespace = "urn:soltelio:x:safezone";
        public static readonly XNamespace ErrorsNamespace = "urn:soltelio:x:safezone:errors";
    }
}
