/*
 * Condition type for the unsupported-encoding stream error element, named by XStreamErrorNames,
 * with an explicit XElement cast via XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamUnsupportedEncoding : XStreamErrorCondition<XStreamUnsupportedEncoding>
	{
		public static readonly XName XName = XStreamErrorNames.UnsupportedEncoding;

		public static explicit operator XStreamUnsupportedEncoding(XElement value)
		{
			return XFragment<XStreamUnsupportedEncoding>.Cast(value);
		}
	}
}
