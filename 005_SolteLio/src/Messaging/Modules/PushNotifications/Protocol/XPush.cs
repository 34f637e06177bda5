using System;
using System.Xml.Linq;
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.PushNotifications.Protocol
{
	/// <summary>
	/// A complete push request.  This contains all of the basic information needed by a push service in order to deliver push notifications.  Essentially, it has the service id of the push service, a unique id for the push request, the recipients of the push, and onse or more optional sections that indicate platform specific push values.
	/// </summary>
	public class XPush : XFragment<XPush>
	{
		/// <summary>
		/// Name used to identify this fragment outside the XML form; the other fragments with a
		/// JName use the same "push_" prefix.
		/// </summary>
		public const string JName = "push_push";
		/// <summary>
		/// Search for an instance of XPush on the element.
		/// </summary>
		/// <param name="value">The Element.</param>
		/// <returns>The XPush of the element.</returns>
		public static explicit operator XPush(XElement value) => Cast(value);

		/// <summary>
		/// Attribute name for the service id. "service" is also used by XPushBatch and
		/// XPushDeliveryReceipt, so a rename must change all three together.
		/// </summary>
		private static readonly XName ServiceIdName = "service";

		/// <summary>
		/// The id of the service this notification the push is targeted for. This is optional if the recipients have only one account associated with them for push notifications.
		/// </summary>
		public XServerId ServiceId
		{
			get => Get<XServerId>(ServiceIdName);
			set => Set<XServerId>(ServiceIdName, value);
		}

		/// <summary>
		/// ExpireAt, ExpireIn and Expiry all share this one attribute, so setting any of them
		/// replaces what the others would read.
		/// </summary>
		private static readonly XName ExpiryName = "expiry";

		/// <summary>
		/// A unique identifier for this request.
		/// </summary>
		private static readonly XName IdName = "id";

		/// <summary>
		/// The id is kept as the "id" attribute; XPushBatch and XPushDeliveryReceipt point back to
		/// it through their "push" attribute.
		/// </summary>
		public XStringId Id
		{
			get => Get<XStringId>(IdName);
			set => Set<XStringId>(IdName, value);
		}

		/// <summary>
		/// Optional APNS parameters. This is only needed when sending to iOS devices.
		/// </summary>
		public XPushApns Apns
		{
			get => Get<XPushApns>();
			set => Set(value);
		}

		/// <summary>
		/// The time at which this request should expire, and no longer be processed.  This can be specified in e DateTimeOffset format indicating the exact time the request should expire, or a number of seconds from when it is received.
		/// 
		/// If this is null, then the service will determine what a reasonable amount of time is.
		/// </summary>
		public DateTimeOffset? ExpireAt
		{
			get
			{
				// Only a text that parses as a date gives a value here. When the attribute holds
				// whole seconds, this returns null and ExpireIn holds the value instead.
				if (DateTimeOffset.TryParse(Expiry, out var date))
					return date;
				return null;
			}
			set => Set(ExpiryName, value);
		}

		/// <summary>
		/// Relative expiry in whole seconds. Setting 90.7 seconds stores "90", because the cast to
		/// int truncates. Reading it back gives a value only when the attribute parses as an
		/// integer.
		/// </summary>
		public TimeSpan? ExpireIn
		{
			get
			{
				if (int.TryParse(Expiry, out var seconds))
					return TimeSpan.FromSeconds(seconds);
				return null;
			}
			// A null TimeSpan casts to a null int?, which clears the shared expiry attribute.
			set => Set(ExpiryName, (int?)value?.TotalSeconds);
		}

		/// <summary>
		/// Raw attribute text, either a date or a count of seconds. Use it when neither typed view
		/// can parse the stored form.
		/// </summary>
		public string Expiry
		{
			get => Get<string>(ExpiryName);
			set => Set(ExpiryName, value);
		}

/// <summary>
		/// Optional FCM paramters, for sending notifications to iOS and/or Android devices.
		/// </summary>
		public XPushFcm Fcm
		{
			get => Get<XPushFcm>();
			set => Set(value);
		}

		/// <summary>
		/// True only when an apns child element is present; an empty apns element still counts.
		/// </summary>
		public bool HasApns
		{
			get => Apns != null;
		}

		public bool HasFcm
		{
			get => Fcm != null;
		}

		/// <summary>
		/// The list of recipient accounts and devices.
		/// </summary>
		public XPushRecipients Recipients
		{
			get => Get<XPushRecipients>();
			set => Set(value);
		}

		/// <summary>
		/// Child elements are written in this order: recipients first, then apns, then fcm. A new
		/// child element name must be added here to take its place.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = {
			XPushRecipients.XName,
			XPushApns.XName,
			XPushFcm.XName
		};

		/// <summary>
		/// The ID of the sender of the push. This will typically be set by the server, but can be requested to be set by the user for testing.
		/// </summary>
		public XBareId SenderId
		{
			get => Get<XBareId>(SenderIdName);
			set => Set(SenderIdName, value);
		}
		private static readonly XName SenderIdName = "sender";

		/// <summary>
		/// Identifies the status of the push.  This is used primarily for communication with the push client.
		/// 
		/// Possible uses
		/// none - Indicates no status
		/// cancelled - Indicatesthat the push is cancelled
		/// error - Indicates that an error occurred while processing the push.  In this case, the push client will respond with error descriptions about each individual devices and overall push.
		/// prioritized - Indicates that the push is being prioritized. This will be included in the prioritize instruction to the client.
		/// </summary>
		public string Status
		{
			get => Get<string>(StatusName);
			set => Set(StatusName, value);
		}
		private static readonly XName StatusName = "status";

		/// <summary>
		/// Only the recipients are required; the service id, expiry, status and the platform
		/// sections may be absent.
		/// </summary>
		public override void ArgumentValidate(string context)
		{
			Argument.IsValid(context, nameof(Recipients), Recipients);
		}

		public static readonly XName XName = XPushNames.Namespace.GetName("push");
	}
}
