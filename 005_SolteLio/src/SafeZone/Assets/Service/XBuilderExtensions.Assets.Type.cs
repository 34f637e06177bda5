/*
 * Builds asset type updates stamped with the current UTC time and wraps them in query set
 * requests. PostSharp contract attributes check the arguments at runtime before the fragment is
 * built.
 */
using System;
using SolteLio.Messaging;
using SolteLio.SafeZone.Assets.Protocol;
using SolteLio.Messaging.Stanzas;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Assets.Service
{
	public static partial class XBuilderExtensions
	{
		/// <summary>
		/// NotNull rejects a missing safe zone or asset id. NotEmpty rejects a null or empty type
		/// string, so a malformed update fails at the call instead of being sent.
		/// </summary>
		public static XSafeZoneAssetType Set(this XBuilder<XSafeZoneAssetType> builder, [NotNull] XServerId safeZoneId, [NotNull] XAccountId assetId, [NotEmpty] string type)
			=> new XSafeZoneAssetType { Id = assetId, SafeZoneId = safeZoneId, Type = type, Timestamp = Time.UtcNow };

		/// <summary>
		/// Short form: it carries only the type and timestamp, with Id and SafeZoneId left unset.
		/// </summary>
		public static XSafeZoneAssetType Set(this XBuilder<XSafeZoneAssetType> builder, [NotEmpty] string type)
			=> new XSafeZoneAssetType { Type = type, Timestamp = Time.UtcNow };

		public static XQuery SetRequest(this XBuilder<XSafeZoneAssetType> builder, [NotNull] XServerId safeZoneId, [NotNull] XAccountId assetId, [NotEmpty] string type, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.SetRequest(Set(XFragment<XSafeZoneAssetType>.Build, safeZoneId, assetId, type), to, from);

		public static XQuery SetRequest(this XBuilder<XSafeZoneAssetType> builder, [NotEmpty] string type, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.SetRequest(Set(XFragment<XSafeZoneAssetType>.Build, type), to, from);
	}
}
