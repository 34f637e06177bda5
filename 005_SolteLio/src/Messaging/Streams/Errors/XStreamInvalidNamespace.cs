/*
 * Condition type for the invalid-namespace stream error element; an XElement converts to it
 * explicitly through XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamInvalidNamespace : XStreamErrorCondition<XStreamInvalidNamespace>
	{
		public static readonly XName XName = XStreamErrorNames.InvalidNamespace;

		public static explicit operator XStreamInvalidNamespace(XElement value)
		{
			return XFragment<XStreamInvalidNamespace>.Cast(value);
		}
	}
}
