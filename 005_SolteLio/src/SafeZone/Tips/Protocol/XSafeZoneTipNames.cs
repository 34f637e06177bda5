/*
 * Defines the XML namespace that qualifies the tips element names used by the other protocol
 * types.
 */
using System.Xml.Linq;

#pragma warning disable 612 // Method or field is obsolete

namespace SolteLio.SafeZone.Tips.Protocol
{
    public static class XSafeZoneTipNames
    {
        public static readonly XNamespace Namespace = "urn:soltelio:x:safezone:tips";
    }
}
