/*
 * Condition type for the not-authorized stream error element; an XElement converts to it
 * explicitly through XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamNotAuthorized : XStreamErrorCondition<XStreamNotAuthorized>
	{
		public static readonly XName XName = XStreamErrorNames.NotAuthorized;

		public static explicit operator XStreamNotAuthorized(XElement value)
		{
			return XFragment<XStreamNotAuthorized>.Cast(value);
		}
	}
}
