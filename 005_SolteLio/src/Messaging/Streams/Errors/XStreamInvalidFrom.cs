/*
 * Condition type for the invalid-from stream error element; an XElement converts to it explicitly
 * through XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamInvalidFrom : XStreamErrorCondition<XStreamInvalidFrom>
	{
		public static readonly XName XName = XStreamErrorNames.InvalidFrom;

		public static explicit operator XStreamInvalidFrom(XElement value)
		{
			return XFragment<XStreamInvalidFrom>.Cast(value);
		}
	}
}
