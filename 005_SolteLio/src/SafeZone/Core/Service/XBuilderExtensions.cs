/*
 * Extension methods on XBuilder<T> that build safe-zone protocol payloads and wrap them into
 * XQuery stanzas. For most payload types there is a factory (Get, Set, Delete, Subscribe,
 * Unsubscribe or GetRegistered) that fills a new payload object through an object initializer,
 * plus a matching *Request method that calls that factory through XFragment<T>.Build and hands the
 * result to XFragment<XQuery>.Build. Reads go through the query builder's GetRequest; writes,
 * deletes, subscriptions and creation all go through its SetRequest. The builder argument is never
 * read: its generic type only picks the overload. No state is kept between calls, so the methods
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Geography.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Net;
using SolteLio.SafeZone.Core.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Core.Service
{
    /// <summary>
    /// Payload factories leave any property they are not given at whatever default the payload type
    /// has. Every *Request method accepts optional to and from addresses that are passed unchanged
    /// to the query builder, so leaving them null defers addressing to that builder.
    /// </summary>
    public static class XBuilderExtensions
    {
        /// <summary>
        /// Creates a configuration payload that carries only the zone id and no data form, which is
        /// the shape used for reading a configuration.
        /// </summary>
        public static XSafeZoneConfig Get(this XBuilder<XSafeZoneConfig> builder, XServerId safeZoneId)
        {
            return new XSafeZoneConfig { SafeZoneId = safeZoneId };
        }

        /// <summary>
        /// Builds the payload through Get rather than directly, so any change to how Get fills the
        /// payload also applies to the query.
        /// </summary>
        public static XQuery GetRequest(this XBuilder<XSafeZoneConfig> builder, XServerId safeZoneId, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneConfig>.Build.Get(safeZoneId), to, from);
        }

        /// <summary>
        /// Unlike Get, this attaches the data form, so the payload carries the values to be
        /// written.
        /// </summary>
        public static XSafeZoneConfig Set(this XBuilder<XSafeZoneConfig> builder, XServerId safeZoneId, XDataForm dataForm)
        {
            return new XSafeZoneConfig { SafeZoneId = safeZoneId, DataForm = dataForm };
        }

        /// <summary>
        /// Wraps an already built configuration as is, for callers that need properties the Set
        /// factory does not fill.
        /// </summary>
        public static XQuery SetRequest(this XBuilder<XSafeZoneConfig> builder, XSafeZoneConfig config, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(config, to, from);
        }

        /// <summary>
        /// Shortcut that composes Set and the configuration SetRequest path in one call.
        /// </summary>
        public static XQuery SetRequest(this XBuilder<XSafeZoneConfig> builder, XServerId safeZoneId, XDataForm dataForm, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneConfig>.Build.Set(safeZoneId, dataForm), to, from);
        }

        public static XSafeZoneDeleteFeature Delete(this XBuilder<XSafeZoneDeleteFeature> builder, XServerId safeZoneId, XStringId name)
        {
            return new XSafeZoneDeleteFeature { SafeZoneId = safeZoneId, Name = name };
        }

        /// <summary>
        /// Deletion has no query type of its own here: the delete payload is sent with SetRequest,
        /// so the delete payload type is what marks the removal.
        /// </summary>
        public static XQuery DeleteRequest(this XBuilder<XSafeZoneDeleteFeature> builder, XServerId safeZoneId, XStringId name, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneDeleteFeature>.Build.Delete(safeZoneId, name), to, from);
        }

        public static XSafeZoneDeleteRegionGroup Delete(this XBuilder<XSafeZoneDeleteRegionGroup> builder, XServerId safeZoneId, XStringId regionGroupId)
        {
            return new XSafeZoneDeleteRegionGroup { SafeZoneId = safeZoneId, Id = regionGroupId };
        }

        /// <summary>
        /// Same pattern as the feature delete: the region group id becomes the payload's Id, and
        /// the query is built with SetRequest.
        /// </summary>
        public static XQuery DeleteRequest(this XBuilder<XSafeZoneDeleteRegionGroup> builder, XServerId safeZoneId, XStringId regioGroupId, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneDeleteRegionGroup>.Build.Delete(safeZoneId, regioGroupId), to, from);
        }

        public static XSafeZoneDeleteRegion Delete(this XBuilder<XSafeZoneDeleteRegion> builder, XServerId safeZoneId, XStringId regionId)
        {
            return new XSafeZoneDeleteRegion { SafeZoneId = safeZoneId, Id = regionId };
        }

        /// <summary>
        /// Removes a single region by id, again through SetRequest with a delete payload.
        /// </summary>
        public static XQuery DeleteRequest(this XBuilder<XSafeZoneDeleteRegion> builder, XServerId safeZoneId, XStringId regionId, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneDeleteRegion>.Build.Delete(safeZoneId, regionId), to, from);
        }

        /// <summary>
        /// Without a data form, the feature payload names the feature to fetch within the zone.
        /// </summary>
        public static XSafeZoneFeature Get(this XBuilder<XSafeZoneFeature> builder, XServerId safeZoneId, XStringId featureName)
        {
            return new XSafeZoneFeature { SafeZoneId = safeZoneId, Name = featureName };
        }

        public static XQuery GetRequest(this XBuilder<XSafeZoneFeature> builder, XServerId safeZoneId, XStringId featureName, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneFeature>.Build.Get(safeZoneId, featureName), to, from);
        }

        /// <summary>
        /// The data form carries the feature's new settings; the same payload type is used for both
        /// reading and writing a feature.
        /// </summary>
        public static XSafeZoneFeature Set(this XBuilder<XSafeZoneFeature> builder, XServerId safeZoneId, XStringId featureName, XDataForm form)
        {
            return new XSafeZoneFeature { SafeZoneId = safeZoneId, Name = featureName, DataForm = form };
        }

        public static XQuery SetRequest(this XBuilder<XSafeZoneFeature> builder, XServerId safeZoneId, XStringId featureName, XDataForm form, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneFeature>.Build.Set(safeZoneId, featureName, form), to, from);
        }

        /// <summary>
        /// Sends a caller-built feature payload unchanged, including any properties not covered by
        /// the other overload.
        /// </summary>
        public static XQuery SetRequest(this XBuilder<XSafeZoneFeature> builder, XSafeZoneFeature feature, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(feature, to, from);
        }

        /// <summary>
        /// Only the zone id is set, so the payload asks for the zone's features as a whole rather
        /// than naming one feature.
        /// </summary>
        public static XSafeZoneFeatures Get(this XBuilder<XSafeZoneFeatures> builder, XServerId safeZoneId)
        {
            return new XSafeZoneFeatures { SafeZoneId = safeZoneId };
        }

        public static XQuery GetRequest(this XBuilder<XSafeZoneFeatures> builder, XServerId safeZoneId, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneFeatures>.Build.Get(safeZoneId), to, from);
        }

        /// <summary>
        /// Distance is nullable, so null leaves the search radius out of the payload; domainName is
        /// optional here, and it defaults to null.
        /// </summary>
        public static XSafeZoneNearby Get(this XBuilder<XSafeZoneNearby> builder, double latitude, double longitude, int? distance, DomainName domainName = null)
        {
            return new XSafeZoneNearby { Latitude = latitude, Longitude = longitude, Distance = distance, DomainName = domainName };
        }

        /// <summary>
        /// Here domainName has no default and must be passed, even if null, because the optional to
        /// and from follow it.
        /// </summary>
        public static XQuery GetRequest(this XBuilder<XSafeZoneNearby> builder, double latitude, double longitude, int? distance, DomainName domainName, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneNearby>.Build.Get(latitude, longitude, distance, domainName), to, from);
        }

        /// <summary>
        /// Creating a zone sends the complete zone object through SetRequest; nothing is copied or
        /// checked before sending.
        /// </summary>
        public static XQuery CreateRequest(this XBuilder<XSafeZone> builder, XSafeZone safeZone, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(safeZone, to, from);
        }

        /// <summary>
        /// The three flags only shape the request: flatten sets Flattened, and the other two set
        /// ForAdmin and IncludeAllianceExports. For example, Get(id, true, false, false) asks for a
        /// flattened, non-admin view without alliance exports.
        /// </summary>
        public static XSafeZone Get(this XBuilder<XSafeZone> builder, XServerId safeZoneId, bool flatten, bool forAdmin, bool includeAllianceExports)
        {
            return new XSafeZone { Id = safeZoneId, Flattened = flatten, ForAdmin = forAdmin, IncludeAllianceExports = includeAllianceExports };
        }

        /// <summary>
        /// Forwards all four arguments to Get in the same order, so the flags keep their positions.
        /// </summary>
        public static XQuery GetRequest(this XBuilder<XSafeZone> builder, XServerId safeZoneId, bool flatten, bool forAdmin, bool includeAllianceExports, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZone>.Build.Get(safeZoneId, flatten, forAdmin, includeAllianceExports), to, from);
        }

        /// <summary>
        /// Version is optional and null by default, which leaves it unset on the payload.
        /// </summary>
        public static XSafeZoneRegionGroup Get(this XBuilder<XSafeZoneRegionGroup> builder, XServerId safeZoneId, XStringId regionGroupId, string version = null)
        {
            return new XSafeZoneRegionGroup { SafeZoneId = safeZoneId, Id = regionGroupId, Version = version };
        }

        /// <summary>
        /// Version is positional here and has no default, because to and from follow it; pass null
        /// when no version applies.
        /// </summary>
        public static XQuery GetRequest(this XBuilder<XSafeZoneRegionGroup> builder, XServerId safeZoneId, XStringId regionGroupId, string version, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneRegionGroup>.Build.Get(safeZoneId, regionGroupId, version), to, from);
        }

        /// <summary>
        /// Writes a region group built by the caller; there is no Set factory for region groups
        /// here.
        /// </summary>
        public static XQuery SetRequest(this XBuilder<XSafeZoneRegionGroup> builder, XSafeZoneRegionGroup regionGroup, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(regionGroup, to, from);
        }

        /// <summary>
        /// Lists the region groups of one zone; only the zone id is filled.
        /// </summary>
        public static XSafeZoneRegionGroups Get(this XBuilder<XSafeZoneRegionGroups> builder, XServerId safeZoneId)
        {
            return new XSafeZoneRegionGroups { SafeZoneId = safeZoneId };
        }

        public static XQuery GetRequest(this XBuilder<XSafeZoneRegionGroups> builder, XServerId safeZoneId, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneRegionGroups>.Build.Get(safeZoneId), to, from);
        }

        /// <summary>
        /// No argument checks are made here, so a null userId or an empty id list goes into the
        /// payload unchanged.
        /// </summary>
        public static XSafeZoneRegionGroupSubscribe Subscribe(this XBuilder<XSafeZoneRegionGroupSubscribe> builder, XServerId safeZoneId, XAccountId userId, IEnumerable<XStringId> groupIds)
        {
            return new XSafeZoneRegionGroupSubscribe { SafeZoneId = safeZoneId, UserId = userId, GroupIds = groupIds };
        }

        /// <summary>
        /// The PostSharp contracts reject a null zone id, a null user id or an empty group list
        /// when this method is called, before any payload is built.
        /// </summary>
        public static XQuery SubscribeRequest(this XBuilder<XSafeZoneRegionGroupSubscribe> builder, [NotNull]XServerId safeZoneId, [NotNull]XAccountId userId, [NotEmpty]IEnumerable<XStringId> regionGroupIds, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneRegionGroupSubscribe>.Build.Subscribe(safeZoneId, userId, regionGroupIds), to, from);
        }

        /// <summary>
        /// Omits the user: Subscribe is called with a null userId, so the payload names no account
        /// and only the zone id and groups are checked.
        /// </summary>
        public static XQuery SubscribeRequest(this XBuilder<XSafeZoneRegionGroupSubscribe> builder, [NotNull]XServerId safeZoneId, [NotEmpty]IEnumerable<XStringId> groupIds, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneRegionGroupSubscribe>.Build.Subscribe(safeZoneId, null, groupIds), to, from);
        }

        /// <summary>
        /// Mirror of Subscribe with the unsubscribe payload type; no argument checks are made.
        /// </summary>
        public static XSafeZoneRegionGroupUnsubscribe Unsubscribe(this XBuilder<XSafeZoneRegionGroupUnsubscribe> builder, XServerId safeZoneId, XAccountId userId, IEnumerable<XStringId> groupIds)
        {
            return new XSafeZoneRegionGroupUnsubscribe { SafeZoneId = safeZoneId, UserId = userId, GroupIds = groupIds };
        }

        /// <summary>
        /// Same contracts as the subscribe request: zone id and user id must be non-null, and the
        /// group list must not be empty.
        /// </summary>
        public static XQuery UnsubscribeRequest(this XBuilder<XSafeZoneRegionGroupUnsubscribe> builder, [NotNull]XServerId safeZoneId, [NotNull]XAccountId userId, [NotEmpty]IEnumerable<XStringId> regionGroupIds, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneRegionGroupUnsubscribe>.Build.Unsubscribe(safeZoneId, userId, regionGroupIds), to, from);
        }

        /// <summary>
        /// User-less variant; UserId is passed as null to Unsubscribe.
        /// </summary>
        public static XQuery UnsubscribeRequest(this XBuilder<XSafeZoneRegionGroupUnsubscribe> builder, [NotNull]XServerId safeZoneId, [NotEmpty]IEnumerable<XStringId> groupIds, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneRegionGroupUnsubscribe>.Build.Unsubscribe(safeZoneId, null, groupIds), to, from);
        }

        /// <summary>
        /// Reads one region; version defaults to null and stays unset unless given.
        /// </summary>
        public static XSafeZoneRegion Get(this XBuilder<XSafeZoneRegion> builder, XServerId safeZoneId, XStringId regionId, string version = null)
        {
            return new XSafeZoneRegion { SafeZoneId = safeZoneId, Id = regionId, Version = version };
        }

        /// <summary>
        /// As with region groups, version must be passed positionally before the optional
        /// addresses.
        /// </summary>
        public static XQuery GetRequest(this XBuilder<XSafeZoneRegion> builder, XServerId safeZoneId, XStringId regionId, string version, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneRegion>.Build.Get(safeZoneId, regionId, version), to, from);
        }

        /// <summary>
        /// Leaves Overlays unassigned; use the other overload to send overlays with the polygon.
        /// </summary>
        public static XSafeZoneRegion Set(this XBuilder<XSafeZoneRegion> builder, XServerId safeZoneId, XStringId regionId, XGeoPolygon polygon)
        {
            return new XSafeZoneRegion { SafeZoneId = safeZoneId, Id = regionId, Polygon = polygon };
        }

        /// <summary>
        /// Adds the overlay sequence as given; it is stored as the same sequence object passed in.
        /// </summary>
        public static XSafeZoneRegion Set(this XBuilder<XSafeZoneRegion> builder, XServerId safeZoneId, XStringId regionId, XGeoPolygon polygon, IEnumerable<XSafeZoneOverlay> overlays)
        {
            return new XSafeZoneRegion { SafeZoneId = safeZoneId, Id = regionId, Polygon = polygon, Overlays = overlays };
        }

        /// <summary>
        /// Sends a region built by the caller, bypassing both Set factories.
        /// </summary>
        public static XQuery SetRequest(this XBuilder<XSafeZoneRegion> builder, XSafeZoneRegion region, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(region, to, from);
        }

        /// <summary>
        /// Composes the four-argument Set with overlays, then SetRequest.
        /// </summary>
        public static XQuery SetRequest(this XBuilder<XSafeZoneRegion> builder, XServerId safeZoneId, XStringId regionId, XGeoPolygon polygon, IEnumerable<XSafeZoneOverlay> overlays, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneRegion>.Build.Set(safeZoneId, regionId, polygon, overlays), to, from);
        }

        /// <summary>
        /// Chooses the Set overload without overlays, so the sent region carries only its id, zone
        /// and polygon.
        /// </summary>
        public static XQuery SetRequest(this XBuilder<XSafeZoneRegion> builder, XServerId safeZoneId, XStringId regionId, XGeoPolygon polygon, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.SetRequest(XFragment<XSafeZoneRegion>.Build.Set(safeZoneId, regionId, polygon), to, from);
        }

        /// <summary>
        /// Only the zone id is filled, asking for all regions of that zone.
        /// </summary>
        public static XSafeZoneRegions Get(this XBuilder<XSafeZoneRegions> builder, XServerId safeZoneId)
        {
            return new XSafeZoneRegions { SafeZoneId = safeZoneId };
        }

        public static XQuery GetRequest(this XBuilder<XSafeZoneRegions> builder, XServerId safeZoneId, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZoneRegions>.Build.Get(safeZoneId), to, from);
        }

        /// <summary>
        /// The current zones go into SafeZones, so the request can carry zones the caller already
        /// holds; the remaining flags and the application id are copied straight onto the payload.
        /// </summary>
        public static XSafeZones GetRegistered(this XBuilder<XSafeZones> builder, IEnumerable<XSafeZone> current, bool flatten, XServerId applicationId, bool includeAlliances, bool includeAllianceExports)
        {
            return new XSafeZones { SafeZones = current, Flattened = flatten, ApplicationId = applicationId, IncludeAlliances = includeAlliances, IncludeAllianceExports = includeAllianceExports };
        }

        /// <summary>
        /// Although it carries a list of zones, this is a read and uses GetRequest; the arguments
        /// reach GetRegistered in the same order.
        /// </summary>
        public static XQuery GetRegisteredRequest(this XBuilder<XSafeZones> builder, IEnumerable<XSafeZone> current, bool flatten, XServerId applicationId, bool includeAlliances, bool includeAllianceExports, XId to = null, XId from = null)
        {
            return XFragment<XQuery>.Build.GetRequest(XFragment<XSafeZones>.Build.GetRegistered(current, flatten, applicationId, includeAlliances, includeAllianceExports), to, from);
        }
    }
}
