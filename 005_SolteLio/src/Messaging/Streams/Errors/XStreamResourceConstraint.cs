/*
 * Condition type for the resource-constraint stream error element, named by XStreamErrorNames,
 * with an explicit XElement cast through XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamResourceConstraint : XStreamErrorCondition<XStreamResourceConstraint>
	{
		public static readonly XName XName = XStreamErrorNames.ResourceConstraint;

		public static explicit operator XStreamResourceConstraint(XElement value)
		{
			return XFragment<XStreamResourceConstraint>.Cast(value);
		}
	}
}
