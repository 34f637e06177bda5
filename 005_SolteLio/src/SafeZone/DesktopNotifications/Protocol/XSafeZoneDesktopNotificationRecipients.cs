/*
 * Wraps a recipients element that carries a SafeZone server id and a list of recipient child
 * elements, and exposes those recipients as a collection that can be enumerated and appended to.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.DesktopNotifications.Protocol
{
	/// <summary>
	/// Added to a message to add relevant SafeZone users
	/// and groups as recipients.
	/// </summary>
	public class XSafeZoneDesktopNotificationRecipients :
		XFragment<XSafeZoneDesktopNotificationRecipients>,
		IEnumerable<XSafeZoneDesktopNotificationRecipient>
	{
		private static readonly XName SafeZoneIdName = "safezone";
		public static readonly XName XName = XSafeZoneDesktopNotificationNames.Namespace.GetName("recipients");

		public static explicit operator XSafeZoneDesktopNotificationRecipients(XElement value) =>
			Cast(value);

		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		/// <summary>
		/// Each read builds a fresh array of wrappers over the current child elements, so an
		/// enumerator taken earlier does not see recipients added later.
		/// </summary>
		public IEnumerable<XSafeZoneDesktopNotificationRecipient> Recipients
		{
			get => Element.Elements(XSafeZoneDesktopNotificationRecipient.XName)
				.Select(x => (XSafeZoneDesktopNotificationRecipient)x)
				.ToArray();
			set => Set(value);
		}

		public void Add(XSafeZoneDesktopNotificationRecipient value)
		{
			if (value == null)
				return;

			// A new recipient goes directly after the last existing one, which keeps recipients
			// next to each other and in insertion order. If there are none yet, a one-item array
			// goes through the Recipients setter.
			var last = Recipients.LastOrDefault();
			if (last != null)
				last.Element.AddAfterSelf(value.Element);
			else Recipients = new[] {value};
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		public IEnumerator<XSafeZoneDesktopNotificationRecipient> GetEnumerator() => Recipients.GetEnumerator();
	}
}
