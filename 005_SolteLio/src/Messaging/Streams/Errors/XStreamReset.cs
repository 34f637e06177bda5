/*
 * Condition type for the reset stream error element, with an explicit conversion from XElement via
 * XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamReset : XStreamErrorCondition<XStreamReset>
	{
		public static readonly XName XName = XStreamErrorNames.Reset;

		public static explicit operator XStreamReset(XElement value)
		{
			return XFragment<XStreamReset>.Cast(value);
		}
	}
}
