using System.Collections.Generic;
using System.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Core.Domain
{
    using SolteLio.SafeZone.Core.Protocol;

    public class SafeZoneDiff
    {
        /// <summary>
        /// Value of a fragment's Version property, if it is same as previous version.
        /// </summary>
        public const string SameVersion = "=";

        /// <summary>
        /// Lazy iterator: nothing is compared until the result is enumerated, so changes made to
        /// either input before then affect the output.
        /// </summary>
        private static IEnumerable<XSafeZoneFeature> Diff(IEnumerable<XSafeZoneFeature> current,
            IEnumerable<XSafeZoneFeature> reference)
        {
            foreach (var currentFeature in current)
            {
                // Linear lookup per item, so the cost is current count times reference count; with
                // duplicate names the first reference match wins. The reference sequence is
                // enumerated again for every item.
                var referenceFeature = reference.FirstOrDefault(x => x.Name == currentFeature.Name);
                // Comparison is by Version alone, so a feature whose content changed without a new
                // Version is sent as unchanged.
                if (referenceFeature == null || FeaturesDiffer(referenceFeature, currentFeature))
                {
                    // New feature or version has changed, return actual version.
                    yield return currentFeature;
                    continue;
                }

                // Only Name and the marker are sent; the receiver restores the rest from its
                // previous snapshot in Merge.
                yield return new XSafeZoneFeature
                {
                    Name = currentFeature.Name,
                    // Same feature version, return reference.
                    Version = SameVersion,
                };
            }
        }

        private static IEnumerable<XSafeZoneRegion> Diff(IEnumerable<XSafeZoneRegion> current,
            IEnumerable<XSafeZoneRegion> reference)
        {
            foreach (var currentRegion in current)
            {
                // Regions are keyed by Id, not by name as features are.
                var referenceRegion = reference.FirstOrDefault(x => x.Id == currentRegion.Id);
                // Regions also count as changed when the group assignment or any floor differs,
                // even with an equal Version.
                if (referenceRegion == null || RegionsDiffer(referenceRegion, currentRegion))
                {
                    // New region or version has changed, return actual version.
                    yield return currentRegion;
                    continue;
                }

                yield return new XSafeZoneRegion
                {
                    Id = currentRegion.Id,
                    // Same region version, return reference.
                    Version = SameVersion,
                };
            }
        }

        private static IEnumerable<XSafeZoneRegionGroup> Diff(IEnumerable<XSafeZoneRegionGroup> current,
            IEnumerable<XSafeZoneRegionGroup> reference)
        {
            foreach (var currentRegionGroup in current)
            {
                var referenceRegionGroup = reference.FirstOrDefault(x => x.Id == currentRegionGroup.Id);
                if (referenceRegionGroup == null || RegionGroupsDiffer(referenceRegionGroup, currentRegionGroup))
                {
                    // New region group or version has changed, return actual version.
                    yield return currentRegionGroup;
                    continue;
                }

                yield return new XSafeZoneRegionGroup
                {
                    Id = currentRegionGroup.Id,
                    // Same region group version, return reference.
                    Version = SameVersion,
                };
            }
        }

        /// <summary>
        /// Schedules are always sent in full; the reference is ignored.
        /// </summary>
        private static IEnumerable<XSafeZoneSchedule> Diff(IEnumerable<XSafeZoneSchedule> current,
            IEnumerable<XSafeZoneSchedule> reference)
        {
            // No support for versioning schedules right now,
            // just return whole schedule.
            return current;
        }

        /// <summary>
        /// Creates Safe Zone diff from <paramref name="source"/> and <paramref name="reference"/> instances.
        /// </summary>
        /// <remarks>
        /// Method will return provided <paramref name="source"/> as is when following is true:
        /// * either of the <paramref name="source"/> or <paramref name="reference"/>
        /// has <see cref="XSafeZone.Flattened"/> true, but other one has false
        /// </remarks>
        public static XSafeZone Diff([NotNull] XSafeZone source, [NotNull] XSafeZone reference)
        {
            var sourceFlattened = source.Flattened ?? true;
            var referenceFlattened = reference.Flattened ?? true;
            // A missing Flattened flag counts as true on both sides, so null and true compare
            // equal and neither forces a full configuration.
            if (sourceFlattened != referenceFlattened)
            {
                // One is flattened, another one is not.
                // Return actual configuration.
                return source;
            }

            // The sequences below are lazy and keep references to both inputs; they are evaluated
            // when the result is enumerated, not here.
            return new XSafeZone
            {
                Id = source.Id,
                HostId = source.HostId,
                TenantId = source.TenantId,
                Config = source.Config,
                Flattened = source.Flattened,
                // Items that are returned are the ones that
                // are supposed to be added or updated in Central Service.
                Features = Diff(source.Features, reference.Features),
                Regions = Diff(source.Regions, reference.Regions),
                RegionGroups = Diff(source.RegionGroups, reference.RegionGroups),
                Schedules = Diff(source.Schedules, reference.Schedules),
            };
        }
        
        /// <summary>
        /// Extracts reference data about Safe Zone.
        /// </summary>
        public static XSafeZone ExtractReference([NotNull] XSafeZone source)
        {
            // Builds a trimmed copy that keeps only what the Differ methods compare, so it can
            // stand in as the reference for a later Diff. HostId, TenantId, Config and Flattened
            // are not copied, so Flattened is null here and counts as true.
            return new XSafeZone
            {
                Id = source.Id,
                // Compare only by version identifier.
                Features = source.Features.Select(x => new XSafeZoneFeature
                {
                    Name = x.Name,
                    Version = x.Version,
                }),
                // Compare only by version identifier and group assignments.
                Regions = source.Regions.Select(x => new XSafeZoneRegion
                {
                    Id = x.Id,
                    Version = x.Version,
                    GroupId = x.GroupId,
                    GroupVersion = x.GroupVersion,
                    Floors = x.Floors.Select(floor => new XSafeZoneRegionFloor
                    {
                        RegionGroupId = floor.RegionGroupId,
                        RegionGroupVersion = floor.RegionGroupVersion,
                        Level = floor.Level,
                    })
                }),
                // Compare only by group identifier and version.
                RegionGroups = source.RegionGroups.Select(x => new XSafeZoneRegionGroup
                {
                    Id = x.Id,
                    Version = x.Version,
                }),
                // Compare only schedule identifier
                // as updating it would change enable periods.
                Schedules = source.Schedules.Select(x => new XSafeZoneSchedule
                {
                    Id = x.Id,
                }),
            };
        }

        private static IEnumerable<XSafeZoneFeature> Merge(IEnumerable<XSafeZoneFeature> previous,
            IEnumerable<XSafeZoneFeature> diff)
        {
            foreach (var diffFeature in diff)
            {
                var previousFeature = previous.FirstOrDefault(x => x.Name == diffFeature.Name);
                // Both conditions are needed: a marker with no previous feature of that name is
                // passed through unchanged, so the result can hold a fragment whose only data is
                // the marker.
                if (previousFeature != null && diffFeature.Version == SameVersion)
                {
                    // In default merge mode we use property versions to determine
                    // if we should use version from previous configuration.
                    yield return previousFeature;
                    continue;
                }

                yield return diffFeature;
            }
        }

        private static IEnumerable<XSafeZoneRegion> Merge(IEnumerable<XSafeZoneRegion> previous,
            IEnumerable<XSafeZoneRegion> diff)
        {
            foreach (var diffRegion in diff)
            {
                // Matched by Id; a diff entry whose Id is missing from the previous snapshot is
                // kept as sent, even if its Version is the same-version marker.
                var previousFeature = previous.FirstOrDefault(x => x.Id == diffRegion.Id);
                if (previousFeature != null && diffRegion.Version == SameVersion)
                {
                    // In default merge mode we use property versions to determine
                    // if we should use version from previous configuration.
                    yield return previousFeature;
                    continue;
                }

                yield return diffRegion;
            }
        }

        private static IEnumerable<XSafeZoneRegionGroup> Merge(IEnumerable<XSafeZoneRegionGroup> previous,
            IEnumerable<XSafeZoneRegionGroup> diff)
        {
            foreach (var diffRegionGroup in diff)
            {
                var previousGroup = previous.FirstOrDefault(x => x.Id == diffRegionGroup.Id);
                if (previousGroup != null && diffRegionGroup.Version == SameVersion)
                {
                    // In default merge mode we use property versions to determine
                    // if we should use version from previous configuration.
                    yield return previousGroup;
                    continue;
                }

                yield return diffRegionGroup;
            }
        }

        /// <summary>
        /// The diff always carries whole schedules, so the previous ones are not consulted.
        /// </summary>
        private static IEnumerable<XSafeZoneSchedule> Merge(IEnumerable<XSafeZoneSchedule> previous,
            IEnumerable<XSafeZoneSchedule> diff)
        {
            // No support for versioning schedules right now,
            // just return whole schedule.
            return diff;
        }
        
        /// <summary>
        /// Merges Safe Zone <paramref name="diff"/> onto provided <paramref name="source"/> instance.
        /// </summary>
        public static XSafeZone Merge([NotNull] XSafeZone source, [NotNull] XSafeZone diff)
        {
            // Flattened is not copied here, so the merged snapshot always has it null, and a later
            // Diff against it treats it as true.
            return new XSafeZone
            {
                Id = diff.Id,
                HostId = diff.HostId,
                TenantId = diff.TenantId,
                Config = diff.Config,
                
                Features = Merge(source.Features, diff.Features),
                Regions = Merge(source.Regions, diff.Regions),
                RegionGroups = Merge(source.RegionGroups, diff.RegionGroups),
                Schedules = Merge(source.Schedules, diff.Schedules),
            };
        }

        /// <summary>
        /// Version strings compare ordinally; a reference Version of the same-version marker would
        /// never match a real Version.
        /// </summary>
        public static bool FeaturesDiffer(XSafeZoneFeature left, XSafeZoneFeature right)
        {
            return left.Version != right.Version;
        }

        public static bool RegionGroupsDiffer(XSafeZoneRegionGroup left, XSafeZoneRegionGroup right)
        {
            return left.Version != right.Version;
        }

        public static bool RegionsDiffer(XSafeZoneRegion left, XSafeZoneRegion right)
        {
            // Floors must match in count, order and each field; the same floors in another order
            // count as a change.
            return left.Version != right.Version
                || left.GroupId != right.GroupId
                || left.GroupVersion != right.GroupVersion
                || !left.Floors.SequenceEqual(right.Floors, FloorComparer.Instance);
        }

        private sealed class FloorComparer : EqualityComparer<XSafeZoneRegionFloor>
        {
            public static readonly FloorComparer Instance = new FloorComparer();

            public override bool Equals(XSafeZoneRegionFloor left, XSafeZoneRegionFloor right)
            {
                // Null handling follows the EqualityComparer contract: two nulls are equal, one
                // null is not.
                if (ReferenceEquals(left, right)) return true;
                if (left == null) return false;
                if (right == null) return false;

                return left.Level == right.Level
                    && left.RegionGroupId == right.RegionGroupId
                    && left.RegionGroupVersion == right.RegionGroupVersion;
            }

            public override int GetHashCode(XSafeZoneRegionFloor floor)
            {
                // Hashes use the same three fields as Equals so equal floors hash alike; null ids
                // or versions hash to 0.
                return Equatable.CombineHashCodes(
                    floor.Level.GetHashCode(),
                    floor.RegionGroupId?.GetHashCode() ?? 0,
                    floor.RegionGroupVersion?.GetHashCodeOrdinal() ?? 0);
            }
        }
    }
}
