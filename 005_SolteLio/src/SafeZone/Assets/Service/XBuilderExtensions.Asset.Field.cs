/*
 * Extension builders create asset-field fragments and wrap them in query set requests addressed
 * with optional to and from ids. Each Set strips metadata from the supplied field and stamps the
 * fragment with the current UTC time when it is built. Each SetRequest calls the matching Set
 * first, then hands the fragment to the query builder.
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
		/// Short form: SafeZoneId and Id stay unset. A null field passes through the
		/// null-conditional as a null Field instead of throwing.
		/// </summary>
		public static XSafeZoneAssetField Set(this XBuilder<XSafeZoneAssetField> builder, global::SolteLio.Messaging.Modules.DataForms.Protocol.XDataField field)
			=> new XSafeZoneAssetField { Field = field?.WithoutMetadata(true), Timestamp = Time.UtcNow };

		/// <summary>
		/// Same as the short form, but the fragment also names the safe zone and asset the field
		/// belongs to.
		/// </summary>
		public static XSafeZoneAssetField Set(this XBuilder<XSafeZoneAssetField> builder, XServerId safeZoneId, XAccountId assetId, global::SolteLio.Messaging.Modules.DataForms.Protocol.XDataField field)
			=> new XSafeZoneAssetField { SafeZoneId = safeZoneId, Id = assetId, Field = field?.WithoutMetadata(true), Timestamp = Time.UtcNow };

		public static XQuery SetRequest(this XBuilder<XSafeZoneAssetField> builder, global::SolteLio.Messaging.Modules.DataForms.Protocol.XDataField field, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.SetRequest(Set(XFragment<XSafeZoneAssetField>.Build, field), to, from);

		public static XQuery SetRequest(this XBuilder<XSafeZoneAssetField> builder, XServerId safeZoneId, XAccountId assetId, global::SolteLio.Messaging.Modules.DataForms.Protocol.XDataField field, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.SetRequest(Set(XFragment<XSafeZoneAssetField>.Build, safeZoneId, assetId, field), to, from);
	}
}
