/*
 * Defines the XML namespace shared by the keepalive element and its interval child.
 */
using System.Xml.Linq;
using SolteLio.Annotations;

// ReSharper disable CheckNamespace

namespace SolteLio.Messaging.Modules.WhitespaceKeepalives.Protocol
{
    [PublicAPI]
    public static class XKeepaliveNames
    {
        public static readonly XNamespace Namespace = "urn:xmpp:keepalive:0";
    }
}
