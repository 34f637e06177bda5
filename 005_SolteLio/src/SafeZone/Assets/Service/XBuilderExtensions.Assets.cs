/*
 * Builds asset-list queries for a safe zone, filtered by a type string and paged through a
 * result-set-management set. The query is wrapped in a get request.
 */
using System;
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Assets.Protocol;

namespace SolteLio.SafeZone.Assets.Service
{
	public static partial class XBuilderExtensions
	{
		/// <summary>
		/// The type and rsmSet are copied as given, with no default or check, so null values pass
		/// straight into the fragment.
		/// </summary>
		public static XSafeZoneAssets Get(this XBuilder<XSafeZoneAssets> builder, XServerId safeZoneId, string type, XRsmSet rsmSet)
			=> new XSafeZoneAssets { SafeZoneId = safeZoneId, Type = type, RsmSet = rsmSet };

		public static XQuery GetRequest(this XBuilder<XSafeZoneAssets> builder, XServerId safeZoneId, string type, XRsmSet rsmSet, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneAssets>.Build, safeZoneId, type, rsmSet), to, from);
	}
}
