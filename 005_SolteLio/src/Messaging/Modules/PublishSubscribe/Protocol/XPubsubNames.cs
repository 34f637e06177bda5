/*
 * Holds the XML namespaces of the pubsub protocol: the base one, which the element names in these
 * classes use, plus the errors and event variants.
 */
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Protocol
{
    public static class XPubsubNames
    {
        [NotNull]
        public static readonly System.Xml.Linq.XNamespace ErrorsNamespace = "http://jabber.org/protocol/pubsub#errors";
        [NotNull]
        public static readonly System.Xml.Linq.XNamespace EventNamespace = "http://jabber.org/protocol/pubsub#event";
        [NotNull]
        public static readonly System.Xml.Linq.XNamespace Namespace = "http://jabber.org/protocol/pubsub";
    }
}
