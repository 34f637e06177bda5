/*
 * Holds the namespace that the open, close and frame names are built from.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.WebSockets
{
    public static class XWebSocketNames
    {
        public static readonly XNamespace Namespace = "urn:ietf:params:xml:ns:xmpp-framing";
    }
}
