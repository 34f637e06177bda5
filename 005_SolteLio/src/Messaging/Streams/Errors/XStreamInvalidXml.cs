/*
 * Condition type for the invalid-xml stream error element, with an explicit conversion from
 * XElement through XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamInvalidXml : XStreamErrorCondition<XStreamInvalidXml>
	{
		public static readonly XName XName = XStreamErrorNames.InvalidXml;

		public static explicit operator XStreamInvalidXml(XElement value)
		{
			return XFragment<XStreamInvalidXml>.Cast(value);
		}
	}
}
