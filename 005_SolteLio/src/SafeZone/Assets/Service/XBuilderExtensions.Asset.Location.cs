/*
 * Builds asset-location reports stamped with the current UTC time and wraps them in query set
 * requests. The request can come from a prebuilt location fragment or from a geolocation and
 * status string.
 */
using SolteLio.Messaging;
using SolteLio.SafeZone.Assets.Protocol;
using SolteLio.Messaging.Modules.UserLocation.Protocol;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.SafeZone.Assets.Service
{
	public static partial class XBuilderExtensions
	{
		/// <summary>
		/// Timestamp is taken at build time, so a fragment built early and sent later carries the
		/// earlier time.
		/// </summary>
		public static XSafeZoneAssetLocation Set(this XBuilder<XSafeZoneAssetLocation> builder, XGeoLocation location, string status)
			=> new XSafeZoneAssetLocation { Location = location, Status = status, Timestamp = Time.UtcNow };

		public static XQuery SetRequest(this XBuilder<XSafeZoneAssetLocation> builder, XSafeZoneAssetLocation location, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.SetRequest(location, to, from);

		public static XQuery SetRequest(this XBuilder<XSafeZoneAssetLocation> builder, XGeoLocation location, string status, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.SetRequest(Set(XFragment<XSafeZoneAssetLocation>.Build, location, status), to, from);
	}
}
