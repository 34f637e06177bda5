/*
 * Models one EULA entry for a SafeZone user as an XML element named eula, holding the SafeZone,
 * user, status, timestamp and URL as child values. It also carries a JSON-side name and its own
 * argument check. Several of these entries can be gathered under the eulas list element.
 */
using System;
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Users.Protocol {
	public class XSafeZoneUserEula: XFragment<XSafeZoneUserEula> {
		public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("eula");

		public static explicit operator XSafeZoneUserEula(XElement value) {
			return Cast(value);
		}

		public const string JName = "szuser_eula";

		public XSafeZoneUserEula() {}

		/// <summary>
		/// Only the SafeZone, URL and timestamp are required. Status and UserId may stay null and
		/// still pass, and the context argument is not used.
		/// </summary>
		public override void ArgumentValidate(string context) {
			Argument.IsNotNull("SafeZoneId", SafeZoneId);
			Argument.IsNotNull("Url", Url);
			Argument.IsNotNull("Timestamp", Timestamp);
		}

		public XServerId SafeZoneId {
			get {
				return Get<XServerId>(SafeZoneIdName);
			}
			set {
				Set(SafeZoneIdName, value);
			}
		}
		private static readonly XName SafeZoneIdName = (XName)"safezone";

		public string Status {
			get {
				return Get<string>(StatusName);
			}
			set {
				Set(StatusName, value);
			}
		}
		private static readonly XName StatusName = (XName)"status";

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
		/// The value is read as XUri and handed back as a Uri, while the setter stores the given
		/// Uri directly.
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

		public XAccountId UserId {
			get {
				return Get<XAccountId>(UserIdName);
			}
			set {
				Set(UserIdName, value);
			}
		}
		private static readonly XName UserIdName = (XName)"user";

	}
}
