using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	/// <summary>
	/// The entity has not generated any traffic over the stream for some period of time.
	/// </summary>
	public class XStreamConnectionTimeout : XStreamErrorCondition<XStreamConnectionTimeout>
	{
		public static readonly XName XName = XStreamErrorNames.ConnectionTimeout;

		public static explicit operator XStreamConnectionTimeout(XElement value)
		{
			return XFragment<XStreamConnectionTimeout>.Cast(value);
		}
	}
}
