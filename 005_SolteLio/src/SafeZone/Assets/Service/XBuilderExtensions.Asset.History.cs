/*
 * Builds asset-history lookups and wraps them in query get requests. A caller can either pass a
 * prebuilt history fragment or give the safe zone, time range and paging set, which go through Get
 * first.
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
		/// The end timestamp is nullable and is copied as given. The to and from parameters are not
		/// placed on the fragment.
		/// </summary>
		public static XSafeZoneAssetHistory Get(this XBuilder<XSafeZoneAssetHistory> builder, XServerId safeZoneId, DateTimeOffset startTimestamp, DateTimeOffset? endTimestamp, XRsmSet rsmSet = null, XId to = null, XId from = null)
			=> new XSafeZoneAssetHistory { SafeZoneId = safeZoneId, StartTimestamp = startTimestamp, EndTimestamp = endTimestamp, RsmSet = rsmSet };

		public static XQuery GetRequest(this XBuilder<XSafeZoneAssetHistory> builder, XSafeZoneAssetHistory history, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.GetRequest(history, to, from);

		/// <summary>
		/// Unlike Get, rsmSet has no default here, so a paging set or an explicit null must be
		/// passed.
		/// </summary>
		public static XQuery GetRequest(this XBuilder<XSafeZoneAssetHistory> builder, XServerId safeZoneId, DateTimeOffset startTimestamp, DateTimeOffset? endTimestamp, XRsmSet rsmSet, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneAssetHistory>.Build, safeZoneId, startTimestamp, endTimestamp, rsmSet), to, from);
	}
}
