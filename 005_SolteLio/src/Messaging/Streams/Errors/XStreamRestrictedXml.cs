/*
 * Condition type for the restricted-xml stream error element; an XElement converts to it
 * explicitly through XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamRestrictedXml : XStreamErrorCondition<XStreamRestrictedXml>
	{
		public static readonly XName XName = XStreamErrorNames.RestrictedXml;

		public static explicit operator XStreamRestrictedXml(XElement value)
		{
			return XFragment<XStreamRestrictedXml>.Cast(value);
		}
	}
}
