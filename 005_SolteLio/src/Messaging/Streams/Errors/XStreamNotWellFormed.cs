/*
 * Condition type for the not-well-formed stream error element; an XElement converts to it
 * explicitly via XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamNotWellFormed : XStreamErrorCondition<XStreamNotWellFormed>
	{
		public static readonly XName XName = XStreamErrorNames.NotWellFormed;

		public static explicit operator XStreamNotWellFormed(XElement value)
		{
			return XFragment<XStreamNotWellFormed>.Cast(value);
		}
	}
}
