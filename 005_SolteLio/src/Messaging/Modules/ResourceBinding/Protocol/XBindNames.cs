/*
 * Holds the XML namespace that the bind element and its children use.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.ResourceBinding.Protocol
{
    public static class XBindNames
    {
        public static readonly XNamespace Namespace = "urn:ietf:params:xml:ns:xmpp-bind";
    }
}
