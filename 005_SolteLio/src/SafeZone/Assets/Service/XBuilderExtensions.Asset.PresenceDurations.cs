/*
 * Builds region presence-duration queries for a safe zone and time window and wraps them in query
 * get requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Assets.Protocol;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.SafeZone.Assets.Service
{
	public static partial class XBuilderExtensions
	{

		public static XSafeZoneAssetRegionPresenceDurations Get(this XBuilder<XSafeZoneAssetRegionPresenceDurations> builder, XServerId safeZoneId, IEnumerable<XStringId> regionIds, DateTimeOffset start, DateTimeOffset end)
		{
			// The LINQ projection yields one duration entry per region id, each tagged with the
			// same safe zone. For example, two ids give two entries. Select is deferred and throws
			// ArgumentNullException if regionIds is null.
			var durations = regionIds.Select(x => new XSafeZoneAssetRegionPresenceDuration { SafeZoneId = safeZoneId, RegionId = x });
			return new XSafeZoneAssetRegionPresenceDurations { SafeZoneId = safeZoneId, Start = start, End = end, Durations = durations };
		}


		public static XQuery GetRequest(this XBuilder<XSafeZoneAssetRegionPresenceDurations> builder, XServerId safeZoneId, IEnumerable<XStringId> regionIds, DateTimeOffset start, DateTimeOffset end, XId to = null, XId from = null)
			=> XFragment<XQuery>.Build.GetRequest(Get(XFragment<XSafeZoneAssetRegionPresenceDurations>.Build, safeZoneId, regionIds, start, end), to, from);


	}
}
