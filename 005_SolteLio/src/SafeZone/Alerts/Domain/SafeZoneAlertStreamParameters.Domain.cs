/*
 * Holds the query parameters of an alert stream and turns them into a per-alert predicate and a
 * formatter. Values round-trip with XSafeZoneStream: ApplyFrom copies a stream's fields in,
 * filling defaults and clamping the limit, and ApplyTo writes them back out. DeepClone and
 * EqualsMembers both go through that round trip, so a new field must be added to both Apply
 * methods. UserRegionGroupIds is the exception: neither Apply method handles it, so it is copied
 * and compared separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Linq;
using SolteLio.Collections.Generic;
using SolteLio.Geography;
using SolteLio.Geography.Maps;
using SolteLio.Messaging.Modules.Tags.Domain;
using SolteLio.Messaging.Modules.Geography.Protocol;
using SolteLio.Messaging.Modules.Tags.Protocol;
using SolteLio.SafeZone.Alerts.Protocol;
using SolteLio.SafeZone.Streams.Domain;
using SolteLio.SafeZone.Streams.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using PostSharp.Patterns.Contracts;
using CanBeNullAttribute = SolteLio.Annotations.CanBeNullAttribute;

namespace SolteLio.SafeZone.Alerts.Domain
{
    public partial class SafeZoneAlertStreamParameters : ISafeZoneStreamParameters, IEquatableEx<SafeZoneAlertStreamParameters>, IEquatable<SafeZoneAlertStreamParameters>, IDeepCloneable<SafeZoneAlertStreamParameters>
    {
        /// <summary>
        /// Starts at MaxLimit rather than DefaultLimit; both are 1000, so they only differ if one
        /// constant changes.
        /// </summary>
        public int Limit { get; set; } = MaxLimit;

        /// <summary>
        /// MinLimit and MaxLimit only bound a limit read from a stream in ApplyFrom. Assigning
        /// Limit directly is not clamped.
        /// </summary>
        public const int MinLimit = 10;

        public const int MaxLimit = 1000;

        public const int DefaultLimit = 1000;

        /// <summary>
        /// Also the fallback in ApplyFrom when the stream has no format. CreateFormatter hands this
        /// value to XSafeZoneAlertFormats.
        /// </summary>
        string format = "raw";

        public SafeZoneAlertStreamParameters()
        {

        }

        /// <summary>
        /// Limit is clamped as in ApplyFrom, and UserRegionGroupIds stays empty because the stream
        /// does not supply it.
        /// </summary>
        public SafeZoneAlertStreamParameters([NotNull] XSafeZoneStream stream)
        {
            ApplyFrom(stream);
        }

        [NotNull]
        public string Format
        {
            get { return format; }
            set
            {
                format = value;
            }
        }
        
        /// <summary>
        /// In CreateFilter an empty Types places no restriction; a non-empty one keeps only alerts
        /// whose Type it contains. States works the same way for alert.State.
        /// </summary>
        [NotNull]
        public IEnumerable<string> Types
        {
            get { return types; }
            set 
            { 
                types = value; 
            }
        }

        IEnumerable<string> types = Enumerable.Empty<string>();

        [NotNull]
        public IEnumerable<string> States
        {
            get { return states; }
            set 
            { 
                states = value;
            }
        }

        IEnumerable<string> states = Enumerable.Empty<string>();

        /// <summary>
        /// Null means any raiser; otherwise only alerts with an equal RaiserId pass. Stored in the
        /// stream as UserId.
        /// </summary>
        [CanBeNull]
        public XAccountId RaiserId { get; set; }

        /// <summary>
        /// Stored in the stream as ItemId. When set, the filter keeps only the one alert with this
        /// id.
        /// </summary>
        [CanBeNull]
        public XStringId AlertId { get; set; }

        [NotNull]
        public IEnumerable<XStringId> UserGroupIds
        {
            get { return userGroupIds; }
            set
            {
                userGroupIds = value;
            }
        }

        IEnumerable<XStringId> userGroupIds = Enumerable.Empty<XStringId>();

        [NotNull]
        public IEnumerable<XStringId> RegionIds
        {
            get { return regionIds; }
            set
            {
                regionIds = value;
            }
        }

        IEnumerable<XStringId> regionIds = Enumerable.Empty<XStringId>();

        [NotNull]
        public IEnumerable<XStringId> RegionGroupIds
        {
            get { return regionGroupIds; }
            set
            {
                regionGroupIds = value;
            }
        }

        IEnumerable<XStringId> regionGroupIds = Enumerable.Empty<XStringId>();

        /// <summary>
        /// Not written by ApplyTo, not read by ApplyFrom and not used by CreateFilter. Only
        /// DeepClone and EqualsMembers handle it, directly.
        /// </summary>
        [NotNull]
        public IEnumerable<XStringId> UserRegionGroupIds
        {
            get { return userRegionGroupIds; }
            set
            {
                userRegionGroupIds = value;
            }
        }

        IEnumerable<XStringId> userRegionGroupIds = Enumerable.Empty<XStringId>();

        [CanBeNull]
        public string ClusterId { get; set; }

        [CanBeNull]
        public XGeoPolygon Polygon { get; set; }

        [CanBeNull]
        public string Search { get; set; }

        [NotNull]
        public string SortProperty
        {
            get { return sortProperty; }
            set
            {
                sortProperty = value;
            }
        }

        string sortProperty = "raised";

        [NotNull]
        public string SortDirection
        {
            get { return sortDirection; }
            set
            {
                sortDirection = value;
            }
        }

        /// <summary>
        /// Uses the default for a null sort property. ApplyFrom instead asks for the default of the
        /// stream's resolved sort property.
        /// </summary>
        string sortDirection = XSafeZoneAlertSortProperties.GetDefaultSortDirection(null);

        public Func<XSafeZoneAlert, bool> CreateFilter()
        {
            // Tags and both polygons are computed once, outside the closure. Later changes to
            // Polygon or ClusterId do not reach a filter already built, whereas RaiserId, AlertId,
            // Types, States and Search are read on every call.
            var tags = GetTags(); // tags that the alert must have        
            var raiserTags = GetRaiserTags();
            var polygon = Polygon?.ToPolygon();
            // ?. leaves clusterPolygon null when ClusterId is null. Otherwise the id is treated as
            // a MapGridId and converted to its grid cell polygon.
            var clusterPolygon = ClusterId?.To(x => MapClusterer.ConvertGridIdToPolygon((MapGridId)x));

            // Checks run in order, and the first failing one rejects the alert; an alert is kept
            // only if every check passes.
            return alert =>
            {
                // always Live
                if (alert.IsTest)
                    return false;

                if (RaiserId != null && alert.RaiserId != RaiserId)
                    return false;

                // if the stream is dependent on a specific alert
                if (AlertId != null && alert.Id != AlertId)
                    return false;

                // check Subtype
                if (!Types.IsEmpty() && !Types.Contains(alert.Type))
                    return false;

                // check Status
                if (!States.IsEmpty() && !States.Contains(alert.State))
                    return false;

                // Exactly one of the next two branches runs. With an entity, Search runs over the
                // entity's alert title followed by its user form fields; without one, it runs over
                // the raiser's form fields, or empty fields if there is no raiser.
                if (alert.Entity != null)
                {
                    if (!SafeZoneStreamParameters.SearchFields(SafeZoneStreamParameters.SelectUserFormFields(alert.Entity?.Fields ?? XSafeZoneUserFormFields.Empty).Prepend(alert.Entity?.Fields.AlertTitle), Search))
                        return false;
                }


                // check raiser's fields
                if (alert.Entity == null)
                {
                    if (!SafeZoneStreamParameters.SearchUserFormFields(alert.Raiser?.Fields ?? XSafeZoneUserFormFields.Empty, Search))
                        return false;
                }

                // Either polygon may be null here when no cluster or polygon was set; it is passed
                // to SearchPolygon as is.
                if (!SafeZoneStreamParameters.SearchPolygon(clusterPolygon, alert.Location))
                    return false;

                // search location
                if (!SafeZoneStreamParameters.SearchPolygon(polygon, alert.Location))
                    return false;

                // Alert tags and raiser tags are matched separately. An alert with no raiser
                // passes null tags to the matcher.
                if (!TagsMatcher.IsMatch(tags, alert.Tags))
                    return false;

                if (!TagsMatcher.IsMatch(raiserTags, alert.Raiser?.Tags))
                    return false;

                return true;
            };
        }

        public Func<XSafeZoneAlert, XSafeZoneAlert> CreateFormatter()
        {           
            return XSafeZoneAlertFormats.CreateFormatter(Format);
        }

        public XSafeZoneStream ApplyTo([NotNull] XSafeZoneStream stream)
        {
            stream.Type = "alert";
            stream.Format = Format;
            stream.Subtypes = Types;
            stream.Statuses = States;
            stream.UserId = RaiserId;
            stream.ItemId = AlertId;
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

        public SafeZoneAlertStreamParameters ApplyFrom(XSafeZoneStream stream)
        {
            return ApplyFrom(stream, null);
        }

        public SafeZoneAlertStreamParameters ApplyFrom(XSafeZoneStream stream, int? limitOverride)
        {
            // ToArray copies each sequence, so later changes to the stream's collections do not
            // alter these parameters.
            Format = stream.Format ?? "raw";
            Types = stream.Subtypes.ToArray();
            States = stream.Statuses.ToArray();
            RaiserId = stream.UserId;
            AlertId = stream.ItemId;
            UserGroupIds = stream.UserGroupIds.ToArray();
            RegionIds = stream.RegionIds.ToArray();
            RegionGroupIds = stream.RegionGroupIds.ToArray();
            ClusterId = stream.ClusterId;
            Polygon = stream.Polygon;
            Search = stream.Search;
            SortProperty = stream.SortProperty ?? "raised";
            // SortProperty must be assigned first, because the default direction is derived from
            // it.
            SortDirection = stream.SortDirection ?? XSafeZoneAlertSortProperties.GetDefaultSortDirection(SortProperty);
            // An explicit override is used unclamped. Otherwise the stream's limit is bounded to
            // 10–1000 by BoundOrNull, and DefaultLimit is used if that yields null. Example:
            // override 5000 gives 5000.
            Limit = limitOverride ?? stream.Limit.BoundOrNull(MinLimit, MaxLimit) ?? DefaultLimit;
            return this;
        }

        public SafeZoneAlertStreamParameters DeepClone()
        {
            // Clones by writing to a fresh stream and reading it back, with Limit as the override
            // so an unclamped value survives. UserRegionGroupIds is set beforehand because the
            // round trip skips it. It is the same sequence reference, while the other collections
            // are copied by ToArray.
            return new SafeZoneAlertStreamParameters { UserRegionGroupIds = UserRegionGroupIds }.ApplyFrom(ApplyTo(new XSafeZoneStream()), Limit);
        }

        public override bool Equals(object obj)
        {
            return Equatable.Equals(this, obj);
        }

        public bool Equals(SafeZoneAlertStreamParameters other)
        {
            return Equatable.Equals(this, other);
        }

        public bool EqualsMembers([NotNull] SafeZoneAlertStreamParameters other)
        {
            // Compares UserRegionGroupIds as sets, then every other field through == on two
            // freshly written streams. Equality of those fields therefore rests on
            // XSafeZoneStream's == operator.
            return UserRegionGroupIds.SetEquals(other.UserRegionGroupIds) && ApplyTo(new XSafeZoneStream()) == other.ApplyTo(new XSafeZoneStream());
        }
    }
}
