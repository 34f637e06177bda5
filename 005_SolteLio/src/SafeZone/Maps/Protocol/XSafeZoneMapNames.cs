/*
 * Holds the XML namespace shared by the changeset, cluster and user-group names.
 */
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Maps.Protocol
{
    public class XSafeZoneMapNames
    {
        public static readonly XNamespace Namespace = XNamespace.Get("urn:soltelio:x:safezone:maps");
    }
}
