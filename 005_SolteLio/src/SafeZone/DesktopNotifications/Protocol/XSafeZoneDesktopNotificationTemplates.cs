/*
 * Wraps a templates element that groups template children under one SafeZone server id and
 * presents them as a collection that can be enumerated and appended to.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.DesktopNotifications.Protocol
{
	/// <summary>
	/// A collection of one or more
	/// SafeZoneDesktopNotificationTemplates
	/// </summary>
	public class XSafeZoneDesktopNotificationTemplates :
		XFragment<XSafeZoneDesktopNotificationTemplates>,
		IEnumerable<XSafeZoneDesktopNotificationTemplate>
	{
		private static readonly XName SafeZoneIdName = "safezone";
		public static readonly XName XName = XSafeZoneDesktopNotificationNames.Namespace.GetName("templates");

		public static explicit operator XSafeZoneDesktopNotificationTemplates(XElement value) =>
			Cast(value);

		public XServerId SafeZoneId
		{
			get => Get<XServerId>(SafeZoneIdName);
			set => Set(SafeZoneIdName, value);
		}

		public IEnumerable<XSafeZoneDesktopNotificationTemplate> Templates
		{
			// ToArray makes each read a snapshot, so calling Add while enumerating changes the XML
			// tree but not the array being walked.
			get => Element.Elements(XSafeZoneDesktopNotificationTemplate.XName)
				.Select(x => (XSafeZoneDesktopNotificationTemplate)x)
				.ToArray();
			set => Set(value);
		}

		public void Add(XSafeZoneDesktopNotificationTemplate value)
		{
			if (value == null)
				return;

			// A new template goes directly after the last existing one, which keeps insertion
			// order. An empty collection falls back to the Templates setter with a one-item array.
			// Null input is dropped.
			var last = Templates.LastOrDefault();
			if (last != null)
				last.Element.AddAfterSelf(value.Element);
			else Templates = new[] {value};
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		public IEnumerator<XSafeZoneDesktopNotificationTemplate> GetEnumerator() => Templates.GetEnumerator();
	}
}
