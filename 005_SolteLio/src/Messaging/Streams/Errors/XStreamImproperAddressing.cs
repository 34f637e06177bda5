/*
 * Condition type for the improper-addressing stream error element, named by XStreamErrorNames,
 * with an explicit XElement cast through XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamImproperAddressing : XStreamErrorCondition<XStreamImproperAddressing>
	{
		public static readonly XName XName = XStreamErrorNames.ImproperAddressing;

		public static explicit operator XStreamImproperAddressing(XElement value)
		{
			return XFragment<XStreamImproperAddressing>.Cast(value);
		}
	}
}
