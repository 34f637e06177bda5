/*
 * Condition type for the host-gone stream error element, with an explicit cast from XElement
 * through XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamHostGone : XStreamErrorCondition<XStreamHostGone>
	{
		public static readonly XName XName = XStreamErrorNames.HostGone;

		public static explicit operator XStreamHostGone(XElement value)
		{
			return XFragment<XStreamHostGone>.Cast(value);
		}
	}
}
