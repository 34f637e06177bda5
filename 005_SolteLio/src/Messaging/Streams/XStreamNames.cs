using System.Xml.Linq;

namespace SolteLio.Messaging.Streams {
    /// <summary>
    /// Shared namespaces: stream elements use Namespace, while error conditions and error text use
    /// ErrorNamespace.
    /// </summary>
    public static class XStreamNames {
        /// <summary>
        /// The namespace for stream errors.
        /// </summary>
        public static readonly XNamespace ErrorNamespace =
            XNamespace.Get("urn:ietf:params:xml:ns:xmpp-streams");

        /// <summary>
        /// The namespace for the content stream.
        /// </summary>
        public static readonly XNamespace Namespace =
            XNamespace.Get("http://etherx.jabber.org/streams");
    }
}
