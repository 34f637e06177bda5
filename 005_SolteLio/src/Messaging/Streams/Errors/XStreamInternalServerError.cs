/*
 * Condition type for the internal-server-error stream error element, named by XStreamErrorNames,
 * with an explicit XElement cast via XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamInternalServerError : XStreamErrorCondition<XStreamInternalServerError>
	{
		public static readonly XName XName = XStreamErrorNames.InternalServerError;

		public static explicit operator XStreamInternalServerError(XElement value)
		{
			return XFragment<XStreamInternalServerError>.Cast(value);
		}
	}
}
