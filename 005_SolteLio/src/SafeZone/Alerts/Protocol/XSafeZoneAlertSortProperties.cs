using System;
using System.Collections.Generic;
using SolteLio.Collections.Generic;
using SolteLio.Messaging;


namespace SolteLio.SafeZone.Alerts.Protocol
{
	public static class XSafeZoneAlertSortProperties
	{
		#region Public members

		/// <summary>
		/// Accepted values for the sort argument of CreateMemberComparer; a value outside this list
		/// makes it throw.
		/// </summary>
		public static IEnumerable<string> All { get; } = new[] { Raised, Updated, Location };

		public const string Default = Raised;
		public const string Raised = "raised";
		public const string Updated = "updated";
		public const string Location = "location";


		/// <summary>
		/// A null sort means "raised", and a null direction takes that sort's default, so (null,
		/// null) sorts newest raised first.
		/// </summary>
		public static IComparer<XSafeZoneAlert> CreateMemberComparer(string sort, string direction)
		{
			// Comparer for alert property.
			var propertyComparer = (sort ?? Raised) switch
			{
				Raised => Comparers.CompareMember<XSafeZoneAlert, DateTimeOffset?>(x => x.ServerRaisedTimestamp),
				Updated => Comparers.CompareMember<XSafeZoneAlert, DateTimeOffset?>(x => x.ServerTimestamp),
				Location => Comparers.CompareMember<XSafeZoneAlert, DateTimeOffset?>(x => x.Location?.Timestamp),
				_ => throw new ArgumentException($"Unsupported sort property '{sort}'.")
			};

			// This composite comparer sorts by:
			// First:  The alert property of the rule in question.
			// Second: The alert creator.
			// Third:  The alert ID.  This gives us both temporal ordering (or by update time if we are
			//         sorting by update time) and a deterministic stable ordering.
			var comparer = propertyComparer
				.ThenBy(x => x.RaiserId)
				.ThenBy(x => x.Id);


			// Final comparer is determined by sort property and requested direction.
			return (direction ?? GetDefaultSortDirection(sort)) switch
			{
				"desc" => comparer.Reverse(),
				"asc" => comparer,
				_ => throw new ArgumentException($"Unsupported sort direction '{direction}'.")
			};
		}

		/// <summary>
		/// Raised defaults to newest first, while updated and location default to oldest first.
		/// </summary>
		public static string GetDefaultSortDirection(string sort)
		{
			return (sort ?? Raised) switch
			{
				Raised => "desc",
				Updated => "asc",
				Location => "asc",
				_ => throw new ArgumentException($"Unsupported sort property '{sort}'.")
			};
		}

		#endregion
	}
}
