/*
 * Wraps a ping element in the ping namespace. Its optional Query is the first child element, read
 * with FirstOrDefault, so a ping with no children yields null.
 */
using System.Xml.Linq;
using System.Linq;


namespace SolteLio.Messaging.Modules.Ping.Protocol
{
	/// <summary>
	/// Represents XEP-0199 XMPP Ping.
	/// </summary>
	[Inheritable]
	public class XPing
		: XFragment<XPing>
	{
		public static explicit operator XPing(XElement value)
		{
			return Cast(value);
		}

		public static readonly XName XName = XPingNames.Namespace.GetName("ping");

		public XPing()
		{
		}

		public XElement Query
		{
			get { return Element.Elements().FirstOrDefault(); }
			set { Set(value); }
		}
	}
}
