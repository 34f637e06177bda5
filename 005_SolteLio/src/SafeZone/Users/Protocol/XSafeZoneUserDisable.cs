/*
 * Models a request to disable one user in one SafeZone as an XML element named disable in the
 * SafeZone user namespace, with safezone and user children read and written through the inherited
 * Get and Set helpers.
 */
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Users.Protocol {
	public class XSafeZoneUserDisable: XFragment<XSafeZoneUserDisable> {
		public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("disable");

		public static explicit operator XSafeZoneUserDisable(XElement value) {
			return Cast(value);
		}

		public XSafeZoneUserDisable() {}

		public XServerId SafeZoneId {
			get {
				return Get<XServerId>(SafeZoneIdName);
			}
			set {
				Set(SafeZoneIdName, value);
			}
		}
		/// <summary>
		/// A plain string cast yields a name with no namespace, so the child names differ from the
		/// element's own namespaced name.
		/// </summary>
		private static readonly XName SafeZoneIdName = (XName)"safezone";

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
