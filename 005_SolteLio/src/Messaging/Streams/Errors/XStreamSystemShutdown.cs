/*
 * Condition type for the system-shutdown stream error element; an XElement converts to it
 * explicitly via XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamSystemShutdown : XStreamErrorCondition<XStreamSystemShutdown>
	{
		public static readonly XName XName = XStreamErrorNames.SystemShutdown;

		public static explicit operator XStreamSystemShutdown(XElement value)
		{
			return XFragment<XStreamSystemShutdown>.Cast(value);
		}
	}
}
