using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas
{
	/// <summary>
	/// The conversation thread of a message; kept in its place among the message's children.
	/// </summary>
	public class XThread : XFragment<XThread>
	{
		public static readonly XName XName = XStanzaNames.Namespace.GetName("thread");

		public static explicit operator XThread(XElement value)
		{
			return Cast(value);
		}
	}
}
