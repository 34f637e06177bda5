#region Using Directives

using System;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.SafeZone.DesktopNotifications.Protocol;

#endregion

namespace SolteLio.SafeZone.Notifications.Protocol
{
	#region Class XSafeZoneNotificationDesktop

	/// <summary>
	/// A class to represent a desktop notification delivery method.
	/// </summary>
	/// <seealso cref="XSafeZoneNotification"/>
	[XFragmentConverter]
	public class XSafeZoneNotificationDesktop : XFragment<XSafeZoneNotificationDesktop>
	{
		/// <summary>
		/// Children are kept in this order when they are set: bodies first, then the template, then
		/// the recipients.
		/// </summary>
		[UsedImplicitly]
		private static readonly XName[] ElementOrder =
		{
			XSafeZoneNotificationBody.XName,
			XSafeZoneDesktopNotificationTemplate.XName,
			XSafeZoneDesktopNotificationRecipients.XName
		};

		private static readonly XName DurationName = "duration";

		/// <summary>
		/// The qualified name of the element.
		/// </summary>
		public static readonly XName XName = XSafeZoneNotificationNames.Namespace.GetName("desktop");

		/// <summary>
		/// Cast from an XElement to an XSafeZoneNotificationDesktop.
		/// </summary>
		/// <param name="value"></param>
		public static explicit operator XSafeZoneNotificationDesktop(XElement? value)
		{
			return XFragment<XSafeZoneNotificationDesktop>.Cast(value);
		}

		/// <summary>
		/// A collection of bodies used for each language.
		/// </summary>
		public IEnumerable<XSafeZoneNotificationBody> Bodies
		{
			// One body per language, told apart by the xml:lang of each body.
			get => GetAll<XSafeZoneNotificationBody>();
			set => Set(value);
		}

		/// <summary>
		/// The desktop notification template.
		/// </summary>
		public XSafeZoneDesktopNotificationTemplate? Template
		{
			// Null when the element has no template child; setting null presumably removes it.
			get => Get<XSafeZoneDesktopNotificationTemplate>();
			set => Set(value);
		}

		/// <summary>
		/// The desktop application distribution list for the notification.
		/// </summary>
		public XSafeZoneDesktopNotificationRecipients? Recipients
		{
			get => Get<XSafeZoneDesktopNotificationRecipients>();
			set => Set(value);
		}

		/// <summary>
		/// Specifies how long the desktop notification should be displayed for as a
		/// XmlConvert duration.
		/// </summary>
		public TimeSpan? Duration
		{
			// Stored as an XML Schema duration string, for example PT30S for 30 seconds. Null
			// means no display time is sent.
			get => Get<TimeSpan?>(DurationName);
			set => Set(DurationName, value);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="XSafeZoneNotificationDesktop" />
		/// class.
		/// </summary>
		public XSafeZoneNotificationDesktop()
		{
		}
	}

	#endregion
}
