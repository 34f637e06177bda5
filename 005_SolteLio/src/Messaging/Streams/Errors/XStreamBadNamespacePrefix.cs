using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	/// <summary>
	/// The entity has sent a namespace prefix that is not supported.
	/// </summary>
	public class XStreamBadNamespacePrefix : XStreamErrorCondition<XStreamBadNamespacePrefix>
	{
		public static readonly XName XName = XStreamErrorNames.BadNamespacePrefix;

		public static explicit operator XStreamBadNamespacePrefix(XElement value)
		{
			return XFragment<XStreamBadNamespacePrefix>.Cast(value);
		}
	}
}
