namespace SolteLio.SafeZone.Assets.Domain
{
    using Annotations;
    using Collections.Generic;
    using Geography;
    using Geography.Maps;
    using Linq;
    using Messaging;
    using Messaging.Modules.Geography.Protocol;
    using Messaging.Modules.Tags.Domain;
    using Messaging.Modules.Tags.Protocol;
    using Protocol;
    using SafeZone.Users.Protocol;
    using Streams.Domain;
    using Streams.Protocol;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Maps SafeZoneAsset stream parameters to and from stream objects.
    /// </summary>
    public partial class SafeZoneAssetStreamParameters :
        ISafeZoneStreamParameters,
        IEquatableEx<SafeZoneAssetStreamParameters>,
        IDeepCloneable<SafeZoneAssetStreamParameters>
    {
        #region Fields

        /// <summary>
        /// Defaults here match the fallbacks in ApplyFrom, so a fresh instance and one read from a
        /// stream with null format and sort property agree.
        /// </summary>
        private string format = "raw";
        private IEnumerable<string> types = Enumerable.Empty<string>();
        private IEnumerable<string> statuses = Enumerable.Empty<string>();
        private IEnumerable<XStringId> userGroupIds = Enumerable.Empty<XStringId>();
        private IEnumerable<XStringId> regionIds = Enumerable.Empty<XStringId>();
        private IEnumerable<XStringId> regionGroupIds = Enumerable.Empty<XStringId>();
        private IEnumerable<XStringId> userRegionGroupIds = Enumerable.Empty<XStringId>();
        private string sortProperty = "updated";
        /// <summary>
        /// Passing null asks for the direction used when no sort property is given; ApplyFrom
        /// instead derives it from the actual sort property.
        /// </summary>
        private string sortDirection = XSafeZoneAssetSortProperties.GetDefaultSortDirection(null);

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new <see cref="SafeZoneAssetStreamParameters"/> instance.
        /// </summary>
        public SafeZoneAssetStreamParameters()
        {
        }

        /// <summary>
        /// Constructs a new <see cref="SafeZoneAssetStreamParameters"/> instance from the provided stream.
        /// </summary>
        /// <param name="stream">The stream to read.</param>
        public SafeZoneAssetStreamParameters([NotNull] XSafeZoneStream stream)
        {
            this.ApplyFrom(stream);
        }

        #endregion

        #region Properties

        /// <summary>
        /// DefaultLimit equals MaxLimit, so an unset or out-of-range stream limit yields the
        /// largest page of 1000 rather than the smallest.
        /// </summary>
        public const int MinLimit = 10, MaxLimit = 1000, DefaultLimit = MaxLimit;

        /// <summary>
        /// Gets or sets the maximum number of assets to include.
        /// </summary>
        public int Limit { get; set; } = DefaultLimit;

        /// <summary>
        /// Gets or sets the format of the assets to yield.
        /// </summary>
        [NotNull]
        public string Format
        {
            get => this.format;
            set
            {
                this.format = value;
            }
        }

        /// <summary>
        /// Gets or sets the asset subtypes to filter by.
        /// </summary>
        [NotNull]
        public IEnumerable<string> Types
        {
            get => this.types;
            set
            {
                this.types = value;
            }
        }

        /// <summary>
        /// Gets or sets the asset statuses to filter by.
        /// </summary>
        [NotNull]
        public IEnumerable<string> Statuses
        {
            get => this.statuses;
            set
            {
                this.statuses = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID of the asset's user to filter by.
        /// </summary>
        [CanBeNull]
        public XAccountId UserId { get; set; }

        /// <summary>
        /// Gets or sets the IDs of the user's groups to filter by.
        /// </summary>
        [NotNull]
        public IEnumerable<XStringId> UserGroupIds
        {
            get => this.userGroupIds;
            set
            {
                this.userGroupIds = value;
            }
        }

        /// <summary>
        /// Gets or sets the IDs of the user's regions to filter by.
        /// </summary>
        [NotNull]
        public IEnumerable<XStringId> RegionIds
        {
            get => this.regionIds;
            set
            {
                this.regionIds = value;
            }
        }

        /// <summary>
        /// Gets or sets the IDs of the user's region groups to filter by.
        /// </summary>
        [NotNull]
        public IEnumerable<XStringId> RegionGroupIds
        {
            get => this.regionGroupIds;
            set
            {
                this.regionGroupIds = value;
            }
        }

        /// <summary>
        /// Gets or sets the IDs of region groups of the user to filter by.
        /// </summary>
        [NotNull]
        public IEnumerable<XStringId> UserRegionGroupIds
        {
            get => this.userRegionGroupIds;
            set
            {
                this.userRegionGroupIds = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID of the cluster to filter by.
        /// </summary>
        [CanBeNull]
        public string ClusterId { get; set; }

        /// <summary>
        /// Gets or sets the geographical polygon within which to match the asset.
        /// </summary>
        [CanBeNull]
        public XGeoPolygon Polygon { get; set; }

        /// <summary>
        /// Gets or sets the search text.
        /// </summary>
        [CanBeNull]
        public string Search { get; set; } = null;

        /// <summary>
        /// Gets or sets the member by which to sort.
        /// </summary>
        [NotNull]
        public string SortProperty
        {
            get => this.sortProperty;
            set
            {
                this.sortProperty = value;
            }
        }

        /// <summary>
        /// Gets or sets the direction in which to sort.
        /// </summary>
        [NotNull]
        public string SortDirection
        {
            get => this.sortDirection;
            set
            {
                this.sortDirection = value;
            }
        }

        /// <summary>
        /// Creates the asset filter.
        /// </summary>
        public Func<XSafeZoneAsset, bool> CreateFilter()
        {
            // Tags and both polygons are computed once here, not per asset, so the returned filter
            // reuses them for every asset it checks.
            XTags tags = this.GetTags();
            GeoPolygon polygon = Polygon?.ToPolygon();
            // A null cluster ID leaves clusterPolygon null; the polygon check below is then handed
            // null for that asset test.
            GeoPolygon clusterPolygon = ClusterId?.To(x => MapClusterer.ConvertGridIdToPolygon((MapGridId)x));

            // The lambda reads the filter properties of this instance when it runs, so changing
            // them after CreateFilter still alters its result; tags and polygons do not follow.
            return x =>
            {
                // Compared against the asset's own Id, so this yields at most the one asset whose
                // Id equals UserId.
                if (this.UserId != null && x.Id != this.UserId)
                    return false;

                // An empty list means no filter; a non-empty list keeps only listed types. The
                // same rule applies to statuses.
                if (!this.Types.IsEmpty() && !this.Types.Contains(x.Type))
                    return false;

                if (!this.Statuses.IsEmpty() && !this.Statuses.Contains(x.Status))
                    return false;

                // An asset without a user is searched as if it had empty form fields rather than
                // being skipped outright.
                if (!SafeZoneStreamParameters.SearchUserFormFields(x.User?.Fields ?? XSafeZoneUserFormFields.Empty, this.Search))
                    return false;

                if (!SafeZoneStreamParameters.SearchPolygon(clusterPolygon, x.Location))
                    return false;

                if (!SafeZoneStreamParameters.SearchPolygon(polygon, x.Location))
                    return false;

                if (!TagsMatcher.IsMatch(tags, x.Tags))
                    return false;

                return true;
            };
        }

        /// <summary>
        /// Creates the asset formatter.
        /// </summary>
        public Func<XSafeZoneAsset, XSafeZoneAsset> CreateFormatter()
        {
            return XSafeZoneAssetFormats.CreateFormatter(this.Format);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates a stream with this object's download parameters.
        /// </summary>
        /// <param name="stream">The stream to fill.</param>
        /// <returns>The filled stream.</returns>
        public XSafeZoneStream ApplyTo([NotNull] XSafeZoneStream stream)
        {
            // The type is always overwritten, so any stream passed in comes back as an asset
            // stream.
            stream.Type = "asset";
            stream.Format = this.Format;
            // Collections are passed by reference; callers mutating the stream's lists may share
            // them with this object.
            stream.Subtypes = this.Types;
            stream.Statuses = this.Statuses;
            stream.UserId = this.UserId;
            stream.UserGroupIds = this.UserGroupIds;
            stream.RegionIds = this.RegionIds;
            stream.RegionGroupIds = this.RegionGroupIds;
            stream.ClusterId = this.ClusterId;
            stream.Polygon = this.Polygon;
            stream.Search = this.Search;
            stream.SortProperty = this.SortProperty;
            stream.SortDirection = this.SortDirection;
            // UserRegionGroupIds is not written to the stream, so it does not survive a round
            // trip; DeepClone and EqualsMembers handle it separately.
            stream.Limit = this.Limit;

            return stream;
        }

        /// <summary>
        /// Declares this object's download parameters with the data found in the provided stream.
        /// </summary>
        /// <param name="stream">The stream to read.</param>
        /// <returns>This object.</returns>
        public SafeZoneAssetStreamParameters ApplyFrom(XSafeZoneStream stream)
        {
            return this.ApplyFrom(stream, null);
        }

        /// <summary>
        /// Declares this object's download parameters with the data found in the provided stream.
        /// </summary>
        /// <param name="stream">The stream to read.</param>
        /// <param name="limitOverride">The limit to use instead of the stream's.</param>
        /// <returns>This object.</returns>
        public SafeZoneAssetStreamParameters ApplyFrom(XSafeZoneStream stream, int? limitOverride)
        {
            // Collections are copied with ToArray so later changes to the stream's sequences do
            // not leak into these parameters.
            this.Format = stream.Format ?? "raw";
            this.Types = stream.Subtypes.ToArray();
            this.Statuses = stream.Statuses.ToArray();
            this.UserId = stream.UserId;
            this.UserGroupIds = stream.UserGroupIds.ToArray();
            this.RegionIds = stream.RegionIds.ToArray();
            this.RegionGroupIds = stream.RegionGroupIds.ToArray();
            this.ClusterId = stream.ClusterId;
            this.Polygon = stream.Polygon;
            this.Search = stream.Search;
            this.SortProperty = stream.SortProperty ?? "updated";
            // Direction is derived after SortProperty is set so the default fits the chosen
            // property, not the initial "updated".
            this.SortDirection = stream.SortDirection ?? XSafeZoneAssetSortProperties.GetDefaultSortDirection(this.SortProperty);
            // An override is used as given, without bounds. Otherwise the stream limit is bounded
            // to 10..1000; when that yields null, 1000 is used.
            this.Limit = limitOverride ?? stream.Limit.BoundOrNull(MinLimit, MaxLimit) ?? DefaultLimit;

            return this;
        }

        /// <summary>
        /// Creates a deep copy of this object.
        /// </summary>
        /// <returns>The copied object.</returns>
        public SafeZoneAssetStreamParameters DeepClone()
        {
            // Cloning round-trips through a fresh stream; the limit is passed as an override so it
            // is kept exactly, even outside 10..1000.
            return new SafeZoneAssetStreamParameters
            {
                UserRegionGroupIds = this.UserRegionGroupIds
            }
            .ApplyFrom(this.ApplyTo(new XSafeZoneStream()), this.Limit);
        }

        #endregion

        #region IEquatable

        public override bool Equals(Object obj)
        {
            return Equatable.Equals(this, obj);
        }

        public bool Equals(SafeZoneAssetStreamParameters other)
        {
            return Equatable.Equals(this, other);
        }

        public bool EqualsMembers([NotNull] SafeZoneAssetStreamParameters other)
        {
            // Stream equality covers every member except UserRegionGroupIds, which is compared as
            // a set, so order and duplicates there are ignored.
            return this.UserRegionGroupIds.SetEquals(other.UserRegionGroupIds) &&
                this.ApplyTo(new XSafeZoneStream()) == other.ApplyTo(new XSafeZoneStream());
        }

        #endregion
    }
}
