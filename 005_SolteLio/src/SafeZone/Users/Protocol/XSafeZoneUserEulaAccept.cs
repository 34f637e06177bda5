/*
 * Models the acceptance of a SafeZone EULA as an element named eula-accept. It has the SafeZone,
 * timestamp and URL of the EULA entry but no user or status children, so the user is not named
 * inside the element.
 */
using System;
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Users.Protocol {
	public class XSafeZoneUserEulaAccept: XFragment<XSafeZoneUserEulaAccept> {
		public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("eula-accept");

		public static explicit operator XSafeZoneUserEulaAccept(XElement value) {
			return Cast(value);
		}

		public XSafeZoneUserEulaAccept() {}

		public XServerId SafeZoneId {
			get {
				return Get<XServerId>(SafeZoneIdName);
			}
			set {
				Set(SafeZoneIdName, value);
			}
		}
		private static readonly XName SafeZoneIdName = (XName)"safezone";

		public DateTimeOffset? Timestamp {
			get {
				return Get<DateTimeOffset?>(TimestampName);
			}
			set {
				Set(TimestampName, value);
			}
		}
		private static readonly XName TimestampName = (XName)"timestamp";

		/// <summary>
		/// Read as XUri and returned as Uri, the same way as in the EULA entry.
		/// </summary>
		public Uri Url {
			get {
				return Get<XUri>(UrlName);
			}
			set {
				Set(UrlName, value);
			}
		}
		private static readonly XName UrlName = (XName)"url";

	}
}
