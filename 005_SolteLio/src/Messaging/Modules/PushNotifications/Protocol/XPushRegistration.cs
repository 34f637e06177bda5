using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// Registers a device for pushes, or with the unregister flag removes its registration.
	/// </summary>
	public class XPushRegistration : XFragment<XPushRegistration>
	{
		private static readonly XName GeotargetingName = "geotargeting";

		private static readonly XName IsUnregisterName = XPushNames.Namespace.GetName("unregister");

		[UsedImplicitly]
		private static readonly XName[] ElementOrder = { XPushDeviceId.XName, IsUnregisterName };

		public static readonly XName XName = XPushNames.Namespace.GetName("registration");

		public static explicit operator XPushRegistration(XElement value) => Cast(value);

		public XPushDeviceId DeviceId
		{
			get => Get<XPushDeviceId>();
			set => Set(value);
		}

		/// <summary>
		/// Whether the device can receive pushes aimed at an area; absent reads as false.
		/// </summary>
		public bool IsGeotargetingSupported
		{
			get => Get<bool?>(GeotargetingName) ?? false;
			set => Set(GeotargetingName, value ? (bool?)true : null);
		}

		/// <summary>
		/// True when the unregister element exists, whatever it contains.
		/// </summary>
		public bool IsUnregister
		{
			get => GetExists(IsUnregisterName);
			set => SetExists(ElementOrder, IsUnregisterName, value);
		}

		public string Language
		{
			get => Get<string>(XNames.XmlLang);
			set => Set(XNames.XmlLang, value);
		}
	}
}
