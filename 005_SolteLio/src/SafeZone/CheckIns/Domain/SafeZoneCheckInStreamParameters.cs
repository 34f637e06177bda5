/*
 * Describes which check-ins a safe-zone stream selects and how they are shaped, and converts that
 * description to and from an XSafeZoneStream record. ApplyFrom reads a stream into the properties,
 * filling in defaults, and ApplyTo writes them back. CreateFilter and CreateFormatter turn the
 * properties into functions applied to each check-in. DeepClone and EqualsMembers both work
 * through ApplyTo, so every property ApplyTo writes takes part in copying and comparison;
 * UserRegionGroupIds, which ApplyTo does not write, is handled explicitly in both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Annotations;
using SolteLio.Collections.Generic;
using SolteLio.Geography;
using SolteLio.Geography.Maps;
using SolteLio.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.Geography.Protocol;
using SolteLio.Messaging.Modules.Tags.Domain;
using SolteLio.SafeZone.CheckIns.Protocol;
using SolteLio.SafeZone.Streams.Domain;
using SolteLio.SafeZone.Streams.Protocol;
using NotNullAttribute = PostSharp.Patterns.Contracts.NotNullAttribute;

namespace SolteLio.SafeZone.CheckIns.Domain
{
    public partial class SafeZoneCheckInStreamParameters : ISafeZoneStreamParameters,
        IEquatableEx<SafeZoneCheckInStreamParameters>, IEquatable<SafeZoneCheckInStreamParameters>,
        IDeepCloneable<SafeZoneCheckInStreamParameters>
    {
        /// <summary>
        /// MinLimit and MaxLimit are passed to BoundOrNull in ApplyFrom; whenever that returns
        /// null, DefaultLimit of 1000 is used instead.
        /// </summary>
        public const int MinLimit = 10;

        public const int MaxLimit = 1000;

        public const int DefaultLimit = 1000;

        private string _format = "raw";

        private IEnumerable<string> _types = Enumerable.Empty<string>();

        private IEnumerable<string> _statuses = Enumerable.Empty<string>();

        private IEnumerable<XStringId> _userGroupIds = Enumerable.Empty<XStringId>();

        private IEnumerable<XStringId> _regionIds = Enumerable.Empty<XStringId>();

        private IEnumerable<XStringId> _regionGroupIds = Enumerable.Empty<XStringId>();

        private IEnumerable<XStringId> _userRegionGroupIds = Enumerable.Empty<XStringId>();

        private string _sortProperty = "in";

        /// <summary>
        /// For a parameterless instance, the default direction is looked up with a null property,
        /// whereas ApplyFrom looks it up from the SortProperty it has just set.
        /// </summary>
        private string _sortDirection = XSafeZoneCheckInSortProperties.GetDefaultSortDirection(null);

        public int Limit { get; set; } = DefaultLimit;

        public SafeZoneCheckInStreamParameters()
        {
        }

        public SafeZoneCheckInStreamParameters([NotNull] XSafeZoneStream stream)
        {
            ApplyFrom(stream);
        }

        [NotNull]
        public string Format
        {
            get => _format;
            set => _format = value;
        }

        [NotNull]
        public IEnumerable<string> Types
        {
            get => _types;
            set => _types = value;
        }

        [NotNull]
        public IEnumerable<string> Statuses
        {
            get => _statuses;
            set => _statuses = value;
        }

        [CanBeNull]
        public XAccountId UserId { get; set; }

        [NotNull]
        public IEnumerable<XStringId> UserGroupIds
        {
            get => _userGroupIds;
            set => _userGroupIds = value;
        }

        [NotNull]
        public IEnumerable<XStringId> RegionIds
        {
            get => _regionIds;
            set => _regionIds = value;
        }

        [NotNull]
        public IEnumerable<XStringId> RegionGroupIds
        {
            get => _regionGroupIds;
            set => _regionGroupIds = value;
        }

        [NotNull]
        public IEnumerable<XStringId> UserRegionGroupIds
        {
            get => _userRegionGroupIds;
            set => _userRegionGroupIds = value;
        }

        [CanBeNull]
        public string ClusterId { get; set; }

        [CanBeNull]
        public XGeoPolygon Polygon { get; set; }

        [CanBeNull]
        public string Search { get; set; }

        [NotNull]
        public string SortProperty
        {
            get => _sortProperty;
            set => _sortProperty = value;
        }

        [NotNull]
        public string SortDirection
        {
            get => _sortDirection;
            set => _sortDirection = value;
        }

        /// <summary>
        /// Conditions are checked in order and the first failing one rejects the check-in; an empty
        /// Types or Statuses list or a null UserId places no restriction.
        /// </summary>
        public Func<XSafeZoneCheckIn, bool> CreateFilter()
        {
            // Tags and both polygons are computed once, when the filter is created. UserId, Types,
            // Statuses and Search are read from this instance on every call, so later property
            // changes affect only those checks.
            var tags = GetTags();
            var polygon = Polygon?.ToPolygon();

            // With no ClusterId the cluster polygon stays null; otherwise the id is cast to
            // MapGridId and converted by MapClusterer.
            var clusterPolygon = ClusterId?.To(x => MapClusterer.ConvertGridIdToPolygon((MapGridId) x));
            return CheckIn =>
            {
                if (UserId != null && CheckIn.UserId != UserId)
                {
                    return false;
                }

                if (!Types.IsEmpty() && !Types.Contains(CheckIn.Type))
                {
                    return false;
                }

                if (!Statuses.IsEmpty() && !Statuses.Contains(CheckIn.Status))
                {
                    return false;
                }

                if (!SafeZoneStreamParameters.SearchUserFormFields(CheckIn.Fields, Search))
                {
                    return false;
                }

                if (!SafeZoneStreamParameters.SearchPolygon(clusterPolygon, CheckIn.Location))
                {
                    return false;
                }

                if (!SafeZoneStreamParameters.SearchPolygon(polygon, CheckIn.Location))
                {
                    return false;
                }

                if (!TagsMatcher.IsMatch(tags, CheckIn.Tags))
                {
                    return false;
                }

                return true;
            };
        }

        /// <summary>
        /// Format is read once, at this call, so later changes to the property do not reach the
        /// returned function.
        /// </summary>
        public Func<XSafeZoneCheckIn, XSafeZoneCheckIn> CreateFormatter() => XSafeZoneCheckInFormats.CreateFormatter(Format);

        /// <summary>
        /// Mutates and returns the given stream, storing Types as Subtypes and setting Type to
        /// checkin; UserRegionGroupIds is not written.
        /// </summary>
        public XSafeZoneStream ApplyTo([NotNull] XSafeZoneStream stream)
        {
            stream.Type = "checkin";
            stream.Format = Format;
            stream.Subtypes = Types;
            stream.Statuses = Statuses;
            stream.UserId = UserId;
            stream.UserGroupIds = UserGroupIds;
            stream.RegionIds = RegionIds;
            stream.RegionGroupIds = RegionGroupIds;
            stream.ClusterId = ClusterId;
            stream.Polygon = Polygon;
            stream.Search = Search;
            stream.SortProperty = SortProperty;
            stream.SortDirection = SortDirection;
            stream.Limit = Limit;
            return stream;
        }

        public SafeZoneCheckInStreamParameters ApplyFrom(XSafeZoneStream stream) => ApplyFrom(stream, null);

        /// <summary>
        /// A non-null limitOverride is used as is, skipping MinLimit and MaxLimit, so an override
        /// of 5 gives Limit 5. Each sequence is copied with ToArray, so the instance keeps its own
        /// snapshot of the stream's lists.
        /// </summary>
        public SafeZoneCheckInStreamParameters ApplyFrom(XSafeZoneStream stream, int? limitOverride)
        {
            Format = stream.Format ?? "raw";
            Types = stream.Subtypes.ToArray();
            Statuses = stream.Statuses.ToArray();
            UserId = stream.UserId;
            UserGroupIds = stream.UserGroupIds.ToArray();
            RegionIds = stream.RegionIds.ToArray();
            RegionGroupIds = stream.RegionGroupIds.ToArray();
            ClusterId = stream.ClusterId;
            Polygon = stream.Polygon;
            Search = stream.Search;
            SortProperty = stream.SortProperty ?? "in";
            // Must follow the SortProperty assignment, because a missing direction is defaulted
            // from the property just set, which is in when the stream has none.
            SortDirection = stream.SortDirection ??
                            XSafeZoneCheckInSortProperties.GetDefaultSortDirection(SortProperty);
            Limit = limitOverride ?? (stream.Limit.BoundOrNull(MinLimit, MaxLimit) ?? DefaultLimit);

            return this;
        }

        public SafeZoneCheckInStreamParameters DeepClone()
        {
            // Round-trips through a fresh stream to copy every property ApplyTo writes. Limit is
            // passed as the override so it is copied unchanged rather than bounded again.
            // UserRegionGroupIds is set directly because the stream does not carry it, so that
            // sequence is shared, not copied.
            return new SafeZoneCheckInStreamParameters {UserRegionGroupIds = UserRegionGroupIds}
                .ApplyFrom(ApplyTo(new XSafeZoneStream()), Limit);
        }

        public override bool Equals(object obj) => Equatable.Equals(this, obj);

        public bool Equals(SafeZoneCheckInStreamParameters other) => Equatable.Equals(this, other);

        public bool EqualsMembers([NotNull] SafeZoneCheckInStreamParameters other)
        {
            // UserRegionGroupIds is compared with SetEquals. The remaining properties are compared
            // by writing both instances into new streams and comparing those with ==.
            return
                UserRegionGroupIds.SetEquals(other.UserRegionGroupIds) &&
                ApplyTo(new XSafeZoneStream()) == other.ApplyTo(new XSafeZoneStream());
        }
    }
}
