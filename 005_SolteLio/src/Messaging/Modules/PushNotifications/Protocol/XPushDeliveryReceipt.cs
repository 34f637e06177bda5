using System;
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// Indicates the the push was successfully delivered to the device.
	/// </summary>
	public class XPushDeliveryReceipt : XFragment<XPushDeliveryReceipt>
	{
		public const string JName = "push_delivery_receipt";
		/// <summary>
		/// Search for an instance of XPushDeliveryReceipt on the element.
		/// </summary>
		/// <param name="value">The Element.</param>
		/// <returns>The XPushDeliveryReceipt of the element.</returns>
		public static explicit operator XPushDeliveryReceipt(XElement value) => Cast(value);

		/// <summary>
		/// The ID of the service that the push is associated with.
		/// </summary>
		private static readonly XName ServiceIdName = "service";

		public XServerId ServiceId
		{
			get => Get<XServerId>(ServiceIdName);
			set => Set(ServiceIdName, value);
		}

		/// <summary>
		/// The ID of the push that was delivered.
		/// </summary>
		private static readonly XName PushIdName = "push";

		public XStringId PushId
		{
			get => Get<XStringId>(PushIdName);
			set => Set(PushIdName, value);
		}

		/// <summary>
		/// The account ID of the device.
		/// </summary>
		private static readonly XName UserIdName = "user";

		public XAccountId UserId
		{
			get => Get<XAccountId>(UserIdName);
			set => Set(UserIdName, value);
		}

		/// <summary>
		/// The application id of the device.
		/// </summary>
		private static readonly XName ApplicationIdName = "application";

		/// <summary>
		/// The platform of the device.
		/// </summary>
		private static readonly XName PlatformName = "platform";

		/// <summary>
		/// The device ID of the device that was sent to.
		/// </summary>
		private static readonly XName RegistrationIdName = "registration";

		/// <summary>
		/// Receipts that have no device-id child are read from the older flat attributes. The
		/// object built here is new and not attached, so changing it does not change the receipt.
		/// </summary>
		public XPushDeviceId DeviceId
		{
			get
			{
				var value = Get<XPushDeviceId>();
				if (value == null)
				{
					value = new XPushDeviceId();
					value.ApplicationId = Get<XServerId>(ApplicationIdName);
					value.Platform = Get<string>(PlatformName);
					value.Token = Get<string>(RegistrationIdName);
				}
				return value;
			}
			set => Set(value);
		}

		/// <summary>
		/// Timestamp of the delivery event.
		/// </summary>
		private static readonly XName TimestampName = "timestamp";

		/// <summary>
		/// Absent attribute gives null, which fails validation.
		/// </summary>
		public DateTimeOffset? Timestamp
		{
			get => Get<DateTimeOffset?>(TimestampName);
			set => Set(TimestampName, value);
		}

		/// <summary>
		/// DeviceId is validated even when it came from the flat attributes. A missing application,
		/// platform or token then fails here.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsNotNull(nameof(ServiceId), ServiceId);
			Argument.IsNotNull(nameof(PushId), PushId);
			Argument.IsNotNull(nameof(UserId), UserId);
			Argument.IsValid(context, nameof(DeviceId), DeviceId);
			Argument.IsNotNull(nameof(Timestamp), Timestamp);
		}

		public static readonly XName XName = XPushNames.Namespace.GetName("delivery-receipt");
	}
}
