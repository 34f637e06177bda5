/*
 * Holds the SASL XML namespace used for the element names in this module.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public static class XSaslNames
    {
        public static readonly XNamespace Namespace = (XNamespace) "urn:ietf:params:xml:ns:xmpp-sasl";
    }
}
