/*
 * Computes when a check-in goes stale by adding its stale interval, or the 25-minute default, to
 * its latest known timestamp.
 */
using System;
using SolteLio.SafeZone.CheckIns.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.CheckIns.Domain
{
	public class SafeZoneCheckIn
	{
		public static readonly int DefaultStaleInTimeMinutes = 25;

		public static DateTimeOffset GetStaleAt([NotNull] XSafeZoneCheckIn checkIn)
		{
			// Escalation time takes precedence over check-in time, and with neither set the count
			// starts from Time.UtcNow; for example, a check-in with no timestamps and no
			// StaleInMinutes goes stale at now + 25 minutes.
			var lastTimestamp = checkIn.EscalateTimestamp ?? checkIn.Timestamp ?? Time.UtcNow;
			var staleAt = lastTimestamp.Add(GetStaleIn(checkIn));
			return staleAt;
		}

		public static TimeSpan GetStaleIn([NotNull] XSafeZoneCheckIn checkIn)
		{
			var staleInMinutes = checkIn.StaleInMinutes ?? DefaultStaleInTimeMinutes;
			return TimeSpan.FromMinutes(staleInMinutes);
		}
	}
}
