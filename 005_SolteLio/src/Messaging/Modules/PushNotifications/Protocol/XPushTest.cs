using System.Xml.Linq;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// Asks the server to send a test push to a device.
	/// </summary>
	public class XPushTest : XFragment<XPushTest>
	{
		public static readonly XName XName = XPushNames.Namespace.GetName("test");

		public static explicit operator XPushTest(XElement value) => Cast(value);

		public XPushDeviceId DeviceId
		{
			get => Get<XPushDeviceId>();
			set => Set(value);
		}
	}
}
