/*
 * Wraps an XML element that asks for a safe-zone desktop notification to be cancelled. It exposes
 * the notification id, the safe zone and the sender as typed values, read and written through the
 * base fragment's Get and Set under fixed local names.
 */
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.DesktopNotifications.Protocol
{
	public class XSafeZoneDesktopCancelNotification : XFragment<XSafeZoneDesktopCancelNotification>
	{
		public const string JName = "szdesktopnotification_cancel";
		/// <summary>
		/// Turns a raw element into this wrapper through the base Cast.
		/// </summary>
		public static explicit operator XSafeZoneDesktopCancelNotification(XElement value) => Cast(value);

		public XStringId Id
		{
			get => Get<XStringId>(IdName);
			set => Set(IdName, value);
		}

		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		public XBareId SenderId
		{
			get => Get<XBareId>(SenderIdName);
			set => Set(SenderIdName, value);
		}

		private static readonly XName IdName = "id";
		private static readonly XName SenderIdName = "sender";
		private static readonly XName SafeZoneIdName = "safezone";

		/// <summary>
		/// The element is named "cancel" in the shared desktop-notification namespace.
		/// </summary>
		public static readonly XName XName = XSafeZoneDesktopNotificationNames.Namespace.GetName("cancel");
	}
}
