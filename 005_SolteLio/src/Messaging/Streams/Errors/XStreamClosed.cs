/*
 * Wraps the closed stream condition as a typed element, which the inherited ToError methods turn
 * into a stream error.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	/// <summary>
	/// The peer closed the stream.
	/// </summary>
	public class XStreamClosed : XStreamErrorCondition<XStreamClosed>
	{
		public static readonly XName XName = XStreamErrorNames.Closed;

		public static explicit operator XStreamClosed(XElement value)
		{
			return XFragment<XStreamClosed>.Cast(value);
		}
	}
}
