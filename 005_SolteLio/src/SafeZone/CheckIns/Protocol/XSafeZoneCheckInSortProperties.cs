using System;
using System.Collections.Generic;
using SolteLio.Collections.Generic;
using SolteLio.SafeZone.CheckIns.Protocol;
using SolteLio.Annotations;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
    /// <summary>
    /// Maps sort names from requests to comparers over check-ins, and picks a default direction for
    /// each sort. CreateMemberComparer first chooses a timestamp to sort by, then breaks ties by
    /// UserId, and last applies the direction. When no direction is given, it asks
    /// GetDefaultSortDirection. Both methods treat a null sort as "in" and throw ArgumentException
    /// for any name they do not know.
    /// </summary>
    public static class XSafeZoneCheckInSortProperties
    {
        /// <summary>
        /// The four sort names accepted by both methods.
        /// </summary>
        public static IEnumerable<string> All { get; } = new[] { In, Updated, Escalate, Location };
        public const string Default = In;
        public const string In = "in";
        public const string Updated = "updated";
        public const string Escalate = "escalate";
        public const string Location = "location";

        /// <summary>
        /// Example: sort null and direction null give "in" and "asc", so check-ins sort by
        /// CheckInTimestamp, then UserId, ascending. Sort "updated" with direction "desc" sorts by
        /// Timestamp descending.
        /// </summary>
        public static IComparer<XSafeZoneCheckIn> CreateMemberComparer([CanBeNull] string sort, [CanBeNull] string direction)
        {
            var defaultSort = sort ?? Default;

            IComparer<XSafeZoneCheckIn> comparer;
            switch (defaultSort)
            {
                case In:
                    comparer = Comparers.CompareMember<XSafeZoneCheckIn, DateTimeOffset?>(x => x.CheckInTimestamp);
                    break;
                case Updated:
                    comparer = Comparers.CompareMember<XSafeZoneCheckIn, DateTimeOffset?>(x => x.Timestamp);
                    break;
                case Escalate:
                    comparer = Comparers.CompareMember<XSafeZoneCheckIn, DateTimeOffset?>(x => x.EscalateTimestamp);
                    break;
                case Location:
                    // A check-in without a location gives a null timestamp here rather than
                    // throwing.
                    comparer = Comparers.CompareMember<XSafeZoneCheckIn, DateTimeOffset?>(x => x.Location?.Timestamp);
                    break;
                default:
                    // The message shows the caller's sort value; a null sort never reaches this
                    // case because it became "in".
                    throw new ArgumentException($"Unsupported sort property '{sort}'.");
            }

            // The UserId tie-break keeps check-ins with equal timestamps in a fixed order.
            comparer = comparer.ThenBy(x => x.UserId);

            // Passes the raw sort value; GetDefaultSortDirection applies the same null default
            // itself.
            var defaultDirection = direction ?? GetDefaultSortDirection(sort);
            switch (defaultDirection)
            {
                case "desc":
                    // Reversing the whole comparer also reverses the UserId tie-break.
                    return comparer.Reverse<XSafeZoneCheckIn>();
                case "asc":
                    return comparer;
                default:
                    // Only the exact lowercase "asc" and "desc" are accepted; "DESC" throws.
                    throw new ArgumentException($"Unsupported sort direction '{direction}'.");
            }
        }
        
        /// <summary>
        /// Each of the four known sorts maps to "asc"; an unknown sort throws, just as in
        /// CreateMemberComparer.
        /// </summary>
        public static string GetDefaultSortDirection(string sort)
        {
            string defaultDirection;
            var defaultSort = sort ?? Default;
            switch (defaultSort)
            {
                case In:
                    defaultDirection = "asc";
                    break;
                case Updated:
                    defaultDirection = "asc";
                    break;
                case Escalate:
                    defaultDirection = "asc";
                    break;
                case Location:
                    defaultDirection = "asc";
                    break;
                default:
                    throw new ArgumentException($"Unsupported sort property '{sort}'.");
            }

            return defaultDirection;
        }
    }
}
