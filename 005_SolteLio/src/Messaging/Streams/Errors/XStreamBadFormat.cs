using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	/// <summary>
	/// The entity has sent XML that cannot be processed.
	/// </summary>
	public class XStreamBadFormat : XStreamErrorCondition<XStreamBadFormat>
	{
		public static readonly XName XName = XStreamErrorNames.BadFormat;

		public static explicit operator XStreamBadFormat(XElement value)
		{
			return XFragment<XStreamBadFormat>.Cast(value);
		}
	}
}
