using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas
{
	/// <summary>
	/// Shared namespaces: stanzas use Namespace, while error conditions and error text use
	/// ErrorNamespace.
	/// </summary>
	public static class XStanzaNames
	{
		/// <summary>
		/// The namespace for stanza errors.
		/// </summary>
		public static readonly XNamespace ErrorNamespace = XNamespace.Get("urn:ietf:params:xml:ns:xmpp-stanzas");

		/// <summary>
		/// The namespace of the stanzas a client exchanges with its server.
		/// </summary>
		public static readonly XNamespace Namespace = XNamespace.Get("jabber:client");

		/// <summary>
		/// Tells whether <paramref name="ns"/> is the namespace of the stanzas.
		/// </summary>
		public static bool IsStanzaNamespace(XNamespace ns)
		{
			return ns == Namespace;
		}

		/// <summary>
		/// Tells whether <paramref name="name"/> is a stanza this library handles: a message or a query.
		/// </summary>
		public static bool IsStanzaName(XName name)
		{
			return name == Namespace.GetName("message") || name == Namespace.GetName("iq");
		}
	}
}
