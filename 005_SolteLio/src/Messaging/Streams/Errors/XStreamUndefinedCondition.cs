/*
 * Condition type for the undefined-condition stream error element, named by XStreamErrorNames,
 * with an explicit XElement cast via XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamUndefinedCondition : XStreamErrorCondition<XStreamUndefinedCondition>
	{
		public static readonly XName XName = XStreamErrorNames.UndefinedCondition;

		public static explicit operator XStreamUndefinedCondition(XElement value)
		{
			return XFragment<XStreamUndefinedCondition>.Cast(value);
		}
	}
}
