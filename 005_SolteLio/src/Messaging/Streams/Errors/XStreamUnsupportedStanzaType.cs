/*
 * Condition type for the unsupported-stanza-type stream error element, named by XStreamErrorNames,
 * with an explicit XElement cast via XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamUnsupportedStanzaType : XStreamErrorCondition<XStreamUnsupportedStanzaType>
	{
		public static readonly XName XName = XStreamErrorNames.UnsupportedStanzaType;

		public static explicit operator XStreamUnsupportedStanzaType(XElement value)
		{
			return XFragment<XStreamUnsupportedStanzaType>.Cast(value);
		}
	}
}
