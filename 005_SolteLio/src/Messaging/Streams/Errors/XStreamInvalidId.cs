/*
 * Condition type for the invalid-id stream error element, with an explicit conversion from
 * XElement through XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamInvalidId : XStreamErrorCondition<XStreamInvalidId>
	{
		public static readonly XName XName = XStreamErrorNames.InvalidId;

		public static explicit operator XStreamInvalidId(XElement value)
		{
			return XFragment<XStreamInvalidId>.Cast(value);
		}
	}
}
