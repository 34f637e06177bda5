/*
 * Works out when an asset record goes stale: its timestamp, or the current UTC time if it has
 * none, plus a fixed window. For example, a timestamp of 10:00 gives a stale time of 10:15.
 */
namespace SolteLio.SafeZone.Assets.Domain
{
	using SolteLio.SafeZone.Assets.Protocol;
	using PostSharp.Patterns.Contracts;
	using System;

	public class SafeZoneAsset
	{
		/// <summary>
		/// Every asset gets this same fifteen-minute window.
		/// </summary>
		public static readonly int DefaultStaleInTimeMinutes = 15;

		public static DateTimeOffset GetStaleAt([NotNull] XSafeZoneAsset asset)
		{
			return (asset.Timestamp ?? Time.UtcNow) + GetStaleIn(asset);
		}

		public static TimeSpan GetStaleIn([NotNull] XSafeZoneAsset asset)
		{
			return TimeSpan.FromMinutes(DefaultStaleInTimeMinutes);
		}
	}
}
