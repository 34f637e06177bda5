/*
 * Holds the XML namespace shared by the stream protocol's element names.
 */
using System.Xml.Linq;

namespace SolteLio.SafeZone.Streams.Protocol
{
    public static class XSafeZoneStreamNames
    {
        public static readonly XNamespace Namespace = "urn:soltelio:x:safezone:streams";
    }
}
