using System.Xml.Linq;

namespace SolteLio.Messaging.Stanzas
{
	/// <summary>
	/// The subject of a message; kept in its place among the message's children.
	/// </summary>
	public class XSubject : XFragment<XSubject>
	{
		public static readonly XName XName = XStanzaNames.Namespace.GetName("subject");

		public static explicit operator XSubject(XElement value)
		{
			return Cast(value);
		}
	}
}
