/*
 * Pairs a safe zone with one of its regions and an optional floor, and gives that pairing value
 * equality and an ordering. The constructor checks both ids, keeps sealed forms of the zone and
 * region, and looks up the floor for the requested level. The operators, Equals and CompareTo pass
 * the work to the Equatable and Comparable helpers. Member equality is defined as a member
 * comparison of zero, so equality and ordering stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging;
using SolteLio.SafeZone.Core.Protocol;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;
using SolteLio.Annotations;

namespace SolteLio.SafeZone.Core.Application
{
    public class SafeZoneTransition : IEquatableEx<SafeZoneTransition>, IComparableEx<SafeZoneTransition>
    {
        public SafeZoneTransition(
            [NotNull] XSafeZone safeZone,
            [NotNull] XSafeZoneRegion region,
            int? level)
        {
            // Both ids are checked up front because hashing and comparison read them unguarded
            // later.
            Validate.Argument.IsNotNull("safeZone.Id", safeZone.Id);
            Validate.Argument.IsNotNull("region.Id", region.Id);
            
            SafeZone = safeZone.AsSealed();
            Region = region.AsSealed();
            // Picks the first floor whose level matches, so RegionFloor is null when the region
            // has no floor list or no floor matches.
            RegionFloor = region.Floors?.FirstOrDefault(x => x.Level == level);
        }

        public XSafeZoneRegion Region { get; }
        public XSafeZoneRegionFloor RegionFloor { get; }
        public XSafeZone SafeZone { get; }

        public static bool operator ==(SafeZoneTransition left, SafeZoneTransition right)
        {
            return Equatable.Equals(left, right);
        }

        public static bool operator !=(SafeZoneTransition left, SafeZoneTransition right)
        {
            return !(left == right);
        }

        public static bool operator >(SafeZoneTransition left, SafeZoneTransition right)
        {
            return Comparable.GreaterThan(left, right);
        }

        public static bool operator <(SafeZoneTransition left, SafeZoneTransition right)
        {
            return Comparable.LessThan(left, right);
        }

        public static bool operator >=(SafeZoneTransition left, SafeZoneTransition right)
        {
            // The non-strict operators are built as negations of the strict ones, so they follow
            // whatever Comparable decides for null operands.
            return !(left < right);
        }

        public static bool operator <=(SafeZoneTransition left, SafeZoneTransition right)
        {
            return !(left > right);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return Equatable.Equals(this, obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Only the two ids feed the hash. A member comparison of zero needs both ids to
            // compare equal, so equal transitions still share a hash even when floor or versions
            // are ignored here.
            return Equatable.CombineHashCodes(Region.Id.GetHashCode(), SafeZone.Id.GetHashCode());
        }

        /// <inheritdoc />
        public int CompareTo(SafeZoneTransition other)
        {
            return Comparable.CompareTo(this, other);
        }

        /// <inheritdoc />
        [Pure]
        public int CompareMembersTo([NotNull] SafeZoneTransition other)
        {
            // Order of keys is safe zone, region, floor, zone config version, then region version;
            // a later key is only reached when every earlier one ties.
            var safeZoneComparison = Comparer<XId>.Default.Compare(SafeZone.Id, other.SafeZone.Id);
            if (safeZoneComparison != 0)
            {
                // For different zones, an alliance zone sorts after a non-alliance one, before
                // priority is considered.
                if (SafeZone.IsAlliance != other.SafeZone.IsAlliance)
                    return SafeZone.IsAlliance ? 1 : -1;

                // Subtracting this priority from the other's makes higher priority sort first,
                // with a missing priority counting as 0. For example, this 5 and other 2 gives -3,
                // so this comes first. Zone id order breaks a priority tie.
                var priorityComparison = other.SafeZone.ConfigFields.Priority.GetValueOrDefault()
                                         - SafeZone.ConfigFields.Priority.GetValueOrDefault();
                return priorityComparison != 0 ? priorityComparison : safeZoneComparison;
            }

            var regionComparison = Comparer<XStringId>.Default.Compare(Region.Id, other.Region.Id);
            if (regionComparison != 0)
            {
                // For different regions, the alliance test still reads the safe zones' flag; the
                // priority test then reads the regions' own priority.
                if (SafeZone.IsAlliance != other.SafeZone.IsAlliance)
                    return SafeZone.IsAlliance ? 1 : -1;

                var priorityComparison = other.Region.Fields.Priority.GetValueOrDefault()
                                         - Region.Fields.Priority.GetValueOrDefault();
                return priorityComparison != 0 ? priorityComparison : regionComparison;
            }

            // The default nullable comparer puts a missing floor before any floor with a level.
            var floorComparison = Comparer<int?>.Default.Compare(RegionFloor?.Level, other.RegionFloor?.Level);
            if (floorComparison != 0)
                return floorComparison;

            // Versions are compared ordinally, so letter case matters and there is no
            // culture-specific ordering.
            var safeZoneVersionComparison = String.Compare(SafeZone.Config.Version, other.SafeZone.Config.Version, StringComparison.Ordinal);
            if (safeZoneVersionComparison != 0)
                return safeZoneVersionComparison;

            return String.Compare(Region.Version, other.Region.Version, StringComparison.Ordinal);
        }

        /// <inheritdoc />
        public bool Equals(SafeZoneTransition other)
        {
            return Equatable.Equals(this, other);
        }
        
        /// <inheritdoc />
        [Pure]
        public bool EqualsMembers([NotNull] SafeZoneTransition other)
        {
            return CompareMembersTo(other) == 0;
        }
    }
}
