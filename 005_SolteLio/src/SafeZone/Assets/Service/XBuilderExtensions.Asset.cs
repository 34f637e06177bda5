/*
 * Builds single-asset lookups from a safe zone and asset id and wraps them in query get requests.
 * A caller-built asset can also be sent as a set request.
 */
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Assets.Protocol;

namespace SolteLio.SafeZone.Assets.Service
{
	public static partial class XBuilderExtensions
	{
		/// <summary>
		/// The to and from parameters are not used in building the fragment; only the identifiers
		/// are set.
		/// </summary>
		public static XSafeZoneAsset Get(this XBuilder<XSafeZoneAsset> builder, XServerId safeZoneId, XAccountId assetId, XId to = null, XId from = null)
			=> new XSafeZoneAsset { SafeZoneId = safeZoneId, Id = assetId };

		public static XQuery GetRequest(this XBuilder<XSafeZoneAsset> builder, XServerId safeZoneId, XAccountId assetId, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneAsset>.Build, safeZoneId, assetId), to, from);

		public static XQuery SetRequest(this XBuilder<XSafeZoneAsset> builder, XSafeZoneAsset asset, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.SetRequest(asset, to, from);
	}
}
