/*
 * Condition type for the host-unknown stream error element; an XElement converts to it explicitly
 * through XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamHostUnknown : XStreamErrorCondition<XStreamHostUnknown>
	{
		public static readonly XName XName = XStreamErrorNames.HostUnknown;

		public static explicit operator XStreamHostUnknown(XElement value)
		{
			return XFragment<XStreamHostUnknown>.Cast(value);
		}
	}
}
