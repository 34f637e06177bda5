using System;
using Newtonsoft.Json;
using ProtoBuf;

namespace SolteLio.SafeZone.Users.Protocol
{
	/// <summary>
	/// Provides safe, pre-defined SafeZone user status values.  
	/// </summary>
	public static class XSafeZoneUserStatuses
	{
		/// <summary>
		/// Provides for a non-existent account.
		/// </summary>
		public const string None = "none";

		/// <summary>
		/// Provides for a registered account.
		/// </summary>
		public const string Registered = "registered";

		/// <summary>
		/// Provides for a pre-registered (Temporary) account.
		/// </summary>
		public const string Pre = "pre";

		/// <summary>
		/// Provides for an alliance guest.  No local account exists, just the alliance membership (users that match groups).
		/// </summary>
		public const string AllianceGuest = "alliance";

		/// <summary>
		/// Provides for a pending unverified external or internal account.
		/// </summary>
		public const string Pending = "pending";


		/// <summary>
		/// Gets the rank of the indicated status; the more privileged the status the lower the rank.
		/// </summary>
		public static int PrivilegeRank(string status)
		{
			// A lower rank means more privilege: registered 0, pre 1, alliance 2, pending 3, none
			// 4.
			switch(status)
			{
				case Registered: return 0;
				case Pre: return 1;
				case AllianceGuest: return 2;
				case Pending: return 3;
				case None: return 4;

				// Null and any unknown string throw here, so every caller of MostPrivileged and
				// IsMorePrivileged must pass one of the constants above.
				default: throw new ArgumentException("Unsupported status.", "status");
			}
		}

		/// <summary>
		/// Computes the more privileged status of the two provided; equal values yield the second/right value.
		/// </summary>
		public static string MostPrivileged(string first, string second)
		{
			// The comparison is strict, so on a tie the second value wins; for example,
			// MostPrivileged("pre", "pre") returns the second argument.
			var result = IsMorePrivileged(first, second);
			return result ? first : second;
		}

		/// <summary>
		/// Computes whether the first status is more privileged than the second.
		/// </summary>
		public static bool IsMorePrivileged(string first, string second)
		{
			// Both ranks are evaluated, so an unsupported value in either argument throws instead
			// of returning false.
			var result = PrivilegeRank(first) < PrivilegeRank(second);
			return result;
		}
	}
}
