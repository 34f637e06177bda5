/*
 * Turns a sort property name and a direction into a comparer for assets. The property picks which
 * timestamp is compared, the asset id breaks ties, and a "desc" direction reverses the whole
 * chain. A null sort or direction falls back to the defaults, and any other unknown value throws
 * ArgumentException.
 */
using SolteLio.Collections.Generic;
using System;
using System.Collections.Generic;

namespace SolteLio.SafeZone.Assets.Protocol
{
    public static class XSafeZoneAssetSortProperties
    {
        /// <summary>
        /// Default is another name for Updated, and a null sort in both methods below resolves to
        /// the same value.
        /// </summary>
        public const string Default = Updated;
        public const string Updated = "updated";
        public const string Location = "location";

        public static IEnumerable<string> All { get; } =
            new[] { Updated, Location };

        public static IComparer<XSafeZoneAsset> CreateMemberComparer(string sort, string direction)
        {
            IComparer<XSafeZoneAsset> comparer;

            // Null means Updated. An empty string is not null, so it reaches the default branch
            // and throws.
            switch (sort ?? XSafeZoneAssetSortProperties.Updated)
            {
                case XSafeZoneAssetSortProperties.Updated:
                    comparer = Comparers.CompareMember<XSafeZoneAsset, DateTimeOffset?>(x => x.Timestamp);
                    break;

                case XSafeZoneAssetSortProperties.Location:
                    // An asset without a location yields a null key here.
                    comparer = Comparers.CompareMember<XSafeZoneAsset, DateTimeOffset?>(x => x.Location?.Timestamp);
                    break;

                default:
                    throw new ArgumentException($"Unsupported sort property '{sort}'.");
            }

            // Equal timestamps are ordered by Id, for example two assets both stamped 10:00
            // compare by their ids, which gives a fixed order across pages.
            comparer = comparer.ThenBy(x => x.Id);

            // When direction is null this becomes "asc" for both known properties. The original
            // sort is passed in, and a null sort is handled there as well.
            switch (direction ?? GetDefaultSortDirection(sort))
            {
                case "desc":
                    // The whole chain is reversed, so ties on Id also come out in descending
                    // order.
                    return comparer.Reverse();

                case "asc":
                    return comparer;

                default:
                    throw new ArgumentException($"Unsupported sort direction '{direction}'.");
            }
        }

        /// <summary>
        /// Both known properties default to "asc". Any other name throws, matching
        /// CreateMemberComparer.
        /// </summary>
        public static string GetDefaultSortDirection(string sort)
        {
            switch (sort ?? XSafeZoneAssetSortProperties.Updated)
            {
                case XSafeZoneAssetSortProperties.Updated:
                    return "asc";

                case XSafeZoneAssetSortProperties.Location:
                    return "asc";

                default:
                    throw new ArgumentException($"Unsupported sort property '{sort}'.");
            }
        }
    }
}
