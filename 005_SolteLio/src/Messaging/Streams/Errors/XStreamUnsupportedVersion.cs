/*
 * Condition type for the unsupported-version stream error element, named by XStreamErrorNames,
 * with an explicit XElement cast via XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamUnsupportedVersion : XStreamErrorCondition<XStreamUnsupportedVersion>
	{
		public static readonly XName XName = XStreamErrorNames.UnsupportedVersion;

		public static explicit operator XStreamUnsupportedVersion(XElement value)
		{
			return XFragment<XStreamUnsupportedVersion>.Cast(value);
		}
	}
}
