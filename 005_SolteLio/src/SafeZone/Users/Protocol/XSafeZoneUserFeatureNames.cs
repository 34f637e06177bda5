/*
 * Holds the feature identifier string for the SafeZone user EULA feature.
 */
using SolteLio.Messaging;

namespace SolteLio.SafeZone.Users.Protocol {
	public static class XSafeZoneUserFeatureNames {
		public static readonly XStringId Eula = (XStringId)"urn:soltelio:x:safezone:users:eula";
	}
}
