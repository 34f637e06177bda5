#region Using Directives

using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;

#endregion

namespace SolteLio.SafeZone.Notifications.Protocol
{
	#region Class XSafeZoneMyNotifications

	/// <summary>
	/// A class to represent a list of notifications sent to the current user.
	/// </summary>
	[XFragmentConverter]
	public class XSafeZoneMyNotifications : XFragment<XSafeZoneMyNotifications>
	{
		/// <summary>
		/// An unqualified name, so it lives outside the notifications namespace, unlike the element
		/// name.
		/// </summary>
		private static readonly XName SafeZoneIdName = "safezone";

		/// <summary>
		/// The qualified name of the element.
		/// </summary>
		public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("my-notifications");

		/// <summary>
		/// Cast from an XElement to an XSafeZoneMyNotifications.
		/// </summary>
		/// <param name="value"></param>
		public static explicit operator XSafeZoneMyNotifications(XElement? value)
		{
			return XFragment<XSafeZoneMyNotifications>.Cast(value);
		}

		/// <summary>
		/// The set of notifications received by the user.
		/// </summary>
		public IEnumerable<XSafeZoneNotification> Notifications
		{
			// Yields every child notification in document order; with none present the sequence is
			// empty.
			get => GetAll<XSafeZoneNotification>();
			set => Set(value);
		}

		/// <summary>
		/// The safe zone to which the user belongs.
		/// </summary>
		public XServerId SafeZoneId
		{
			// Optional on the request; when it is absent the request covers every safe zone.
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XSafeZoneMyNotifications" /> class.
		/// </summary>
		public XSafeZoneMyNotifications()
		{
		}
	}

	#endregion
}
