/*
 * Namespace that ping elements and PingResponder's checks all match against.
 */
using System.Xml.Linq;


namespace SolteLio.Messaging.Modules.Ping.Protocol
{
	public static class XPingNames
	{
		public static readonly XNamespace Namespace = "urn:xmpp:ping";
	}
}
