/*
 * Lists the alert state strings and orders them by their position in Ascending, from active
 * through canceling, canceled, acknowledging, acknowledged and resolving to resolved; All is the
 * same sequence.
 */
using System.Collections.Generic;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	public static class XSafeZoneAlertStates
	{
		public const string Acknowledged = "acknowledged";
		public const string Acknowledging = "acknowledging";
		public const string Active = "active";
		public const string Canceled = "canceled";
		public const string Canceling = "canceling";
		public const string Resolved = "resolved";
		public const string Resolving = "resolving";

		public static IEnumerable<string> All => Ascending;
		public static IEnumerable<string> Ascending { get; } = new[] { Active, Canceling, Canceled, Acknowledging, Acknowledged, Resolving, Resolved };

		/// <summary>
		/// Null sorts below everything; otherwise one pass finds each state's index, e.g. Canceled
		/// (2) against Acknowledged (4) gives -1.
		/// </summary>
		public static int Compare(string state1, string state2)
		{
			if (state1 == state2)
				return 0;
			if (state1 is null)
				return -1;
			if (state2 is null)
				return 1;

			var index = 0;
			var index1 = -1;
			var index2 = -1;

			foreach (var state in Ascending)
			{
				if (state1 == state)
					index1 = index;
				if (state2 == state)
					index2 = index;

				++index;
			}

			// An unknown state1 yields -1, and an unknown state2 with a known state1 yields 1, so
			// unknown strings fall below every known state.
			if (index1 == -1 || index1 < index2)
				return -1;
			if (index2 == -1 || index2 < index1)
				return 1;

			return 0;
		}
	}
}
