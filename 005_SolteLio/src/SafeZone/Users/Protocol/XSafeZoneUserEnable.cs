/*
 * Models a request to enable one user in one SafeZone, with the same safezone and user children as
 * the disable request but under the element name enable.
 */
using System.Xml.Linq;
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Users.Protocol {
	public class XSafeZoneUserEnable: XFragment<XSafeZoneUserEnable> {
		public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("enable");

		public static explicit operator XSafeZoneUserEnable(XElement value) {
			return Cast(value);
		}

		public XSafeZoneUserEnable() {}

		public XServerId SafeZoneId {
			get {
				return Get<XServerId>(SafeZoneIdName);
			}
			set {
				Set(SafeZoneIdName, value);
			}
		}
		private static readonly XName SafeZoneIdName = (XName)"safezone";

		public XAccountId UserId {
			get {
				return Get<XAccountId>(UserIdName);
			}
			set {
				Set(UserIdName, value);
			}
		}
		/// <summary>
		/// As with safezone, this child name has no namespace even though the parent element is
		/// namespaced.
		/// </summary>
		private static readonly XName UserIdName = (XName)"user";

	}
}
