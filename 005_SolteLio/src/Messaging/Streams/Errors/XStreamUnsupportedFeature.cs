/*
 * Condition type for the unsupported-feature stream error element, named by XStreamErrorNames,
 * with an explicit XElement cast via XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamUnsupportedFeature : XStreamErrorCondition<XStreamUnsupportedFeature>
	{
		public static readonly XName XName = XStreamErrorNames.UnsupportedFeature;

		public static explicit operator XStreamUnsupportedFeature(XElement value)
		{
			return XFragment<XStreamUnsupportedFeature>.Cast(value);
		}
	}
}
