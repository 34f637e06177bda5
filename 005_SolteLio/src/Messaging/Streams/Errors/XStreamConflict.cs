using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	/// <summary>
	/// A new stream has been initiated that conflicts with the existing stream.
	/// </summary>
	public class XStreamConflict : XStreamErrorCondition<XStreamConflict>
	{
		public static readonly XName XName = XStreamErrorNames.Conflict;

		public static explicit operator XStreamConflict(XElement value)
		{
			return XFragment<XStreamConflict>.Cast(value);
		}
	}
}
