/*
 * Builds asset status updates stamped with the current UTC time and wraps them in query set
 * requests. Each SetRequest builds its fragment through the matching Set overload.
 */
using SolteLio.Messaging;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Assets.Protocol;

namespace SolteLio.SafeZone.Assets.Service
{
	public static partial class XBuilderExtensions
	{
		/// <summary>
		/// Full form: names the asset and safe zone explicitly alongside the status.
		/// </summary>
		public static XSafeZoneAssetStatus Set(this XBuilder<XSafeZoneAssetStatus> builder, XServerId safeZoneId, XAccountId assetId, string status)
			=> new XSafeZoneAssetStatus { Id = assetId, SafeZoneId = safeZoneId, Status = status, Timestamp = Time.UtcNow };

		/// <summary>
		/// Short form: Id and SafeZoneId stay unset, so the fragment carries only the status and
		/// its timestamp.
		/// </summary>
		public static XSafeZoneAssetStatus Set(this XBuilder<XSafeZoneAssetStatus> builder, string status)
			=> new XSafeZoneAssetStatus { Status = status, Timestamp = Time.UtcNow };

		public static XQuery SetRequest(this XBuilder<XSafeZoneAssetStatus> builder, XServerId safeZoneId, XAccountId assetId, string status, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.SetRequest(Set(XFragment<XSafeZoneAssetStatus>.Build, safeZoneId, assetId, status), to, from);

		public static XQuery SetRequest(this XBuilder<XSafeZoneAssetStatus> builder, string status, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.SetRequest(Set(XFragment<XSafeZoneAssetStatus>.Build, status), to, from);
	}
}
