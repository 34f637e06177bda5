using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// The accounts and devices a push goes to.
	/// </summary>
	public class XPushRecipients : XFragment<XPushRecipients>
	{
		public static readonly XName XName = XPushNames.Namespace.GetName("recipients");

		public static explicit operator XPushRecipients(XElement value) => Cast(value);
	}
}
