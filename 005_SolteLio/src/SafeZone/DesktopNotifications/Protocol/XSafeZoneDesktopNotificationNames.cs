/*
 * Holds the XML namespace shared by the desktop notification elements.
 */
using System.Xml.Linq;

namespace SolteLio.SafeZone.DesktopNotifications.Protocol
{
	public static class XSafeZoneDesktopNotificationNames
	{
		public static readonly XNamespace Namespace = "urn:soltelio:x:safezone:desktopnotifications";
	}
}
