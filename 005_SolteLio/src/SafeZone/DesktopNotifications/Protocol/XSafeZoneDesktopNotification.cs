/*
 * Wraps the XML element for one safe-zone desktop notification. Scalar values such as id, message,
 * text, duration, status, safe zone and sender are read and written through the base fragment's
 * Get and Set, each under its own local name. The template and recipient list are nested
 * fragments, and they are looked up by type rather than by a name key. An explicit cast turns a
 * raw element into this wrapper.
 */
using System;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;

namespace SolteLio.SafeZone.DesktopNotifications.Protocol
{
	public class XSafeZoneDesktopNotification : XFragment<XSafeZoneDesktopNotification>
	{
		public const string JName = "szdesktopnotification_notification";
		public static explicit operator XSafeZoneDesktopNotification(XElement value) => Cast(value);

		public XStringId Id
		{
			get => Get<XStringId>(IdName);
			set => Set(IdName, value);
		}

		public string MessageId
		{
			get => Get<string>(MessageIdName);
			set => Set(MessageIdName, value);
		}

		public string Text
		{
			get => Get<string>(TextName);
			set => Set(TextName, value);
		}

		/// <summary>
		/// Nullable, so a notification may carry no duration at all.
		/// </summary>
		public TimeSpan? Duration
		{
			get => Get<TimeSpan?>(DurationName);
			set => Set(DurationName, value);
		}

		/// <summary>
		/// Uses the overload without a name, so the child is found by the fragment type itself.
		/// </summary>
		public XSafeZoneDesktopNotificationTemplate Template
		{
			get => Get<XSafeZoneDesktopNotificationTemplate>();
			set => Set(value);
		}

		public XSafeZoneDesktopNotificationRecipients Recipients
		{
			get => Get<XSafeZoneDesktopNotificationRecipients>();
			set => Set(value);
		}

		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		public string Status
		{
			get => Get<string>(StatusName);
			set => Set(StatusName, value);
		}

		public XBareId SenderId
		{
			get => Get<XBareId>(SenderIdName);
			set => Set(SenderIdName, value);
		}

		/// <summary>
		/// No code in this class reads the array, and the attribute marks it as used implicitly. It
		/// lists child element names in order: data form, tags, recipients, then template.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder = { XDataForm.XName, XTags.XName, XSafeZoneDesktopNotificationRecipients.XName, XSafeZoneDesktopNotificationTemplate.XName };
		private static readonly XName IdName = "id";
		private static readonly XName MessageIdName = "message";
		private static readonly XName TextName = "text";
		private static readonly XName DurationName = "duration";
		private static readonly XName SafeZoneIdName = "safezone";
		private static readonly XName StatusName = "status";
		private static readonly XName SenderIdName = "sender";

		/// <summary>
		/// The element is named "notification" in the shared namespace.
		/// </summary>
		public static readonly XName XName = XSafeZoneDesktopNotificationNames.Namespace.GetName("notification");
	}
}
