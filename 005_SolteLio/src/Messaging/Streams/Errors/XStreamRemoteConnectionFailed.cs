/*
 * Condition type for the remote-connection-failed stream error element, named by
 * XStreamErrorNames, with an explicit XElement cast through XFragment.Cast.
 */
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.Errors
{
	public class XStreamRemoteConnectionFailed : XStreamErrorCondition<XStreamRemoteConnectionFailed>
	{
		public static readonly XName XName = XStreamErrorNames.RemoteConnectionFailed;

		public static explicit operator XStreamRemoteConnectionFailed(XElement value)
		{
			return XFragment<XStreamRemoteConnectionFailed>.Cast(value);
		}
	}
}
