using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// A sound to play when a push is received.
	/// </summary>
	public class XPushSound : XFragment<XPushSound>
	{
		public static readonly XName XName = XPushNames.Namespace.GetName("sound");

		public static explicit operator XPushSound(XElement value) => Cast(value);
	}
}
