/*
 * Extension methods that let callers of ISafeZoneCoreClient pass plain values such as a safe zone
 * id, region or group ids, coordinates and flags instead of building protocol requests themselves.
 * Each method builds a typed request with XFragment<T>.Build and hands it to the client's overload
 * that takes that request, returning the client's task unchanged. IsFeatureEnabledAsync is the
 * only method that awaits and reads the reply, turning it into a bool. Both
 * GetRegisteredSafeZonesAsync overloads go through GetSafeZonesAsync and differ only in whether
 * references to zones the caller already holds are sent.
 */
using SolteLio.IO;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.Geography.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Messaging.Stanzas.Errors;
using SolteLio.Net;
using SolteLio.SafeZone.Core.Domain;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;


namespace SolteLio.SafeZone.Core.Service
{
    /// <summary>
    /// The class holds no state, so the methods can be called in any order and from any thread the
    /// client itself allows.
    /// </summary>
    public static class ISafeZoneCoreClientExtensions
    {
        /// <summary>
        /// Adapts a synchronous stream factory to the Task-returning factory the client expects;
        /// streamFunction is not called here but each time the client invokes the wrapping lambda.
        /// </summary>
        public static Task<Uri> PostTempFileAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull] Func<Stream> streamFunction, [NotEmpty] string mediaType, AsyncOptions<StreamProgress> asyncOptions)
        {
            // Task.FromResult wraps the stream that was just produced, so the wrapped factory
            // finishes synchronously and adds no extra await.
            return client.PostTempFileAsync(safeZoneId, () => Task.FromResult(streamFunction()), mediaType, asyncOptions);
        }

        #region Config

        public static Task<XSafeZoneConfig> GetConfigAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, AsyncOptions asyncOptions)
        {
            // The config request needs only the safe zone id; the reply is returned as
            // XSafeZoneConfig.
            var request = XFragment<XSafeZoneConfig>.Build.Get(safeZoneId);

            return client.GetConfigAsync(request, asyncOptions);
        }

        public static Task SetConfigAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull]XDataForm dataForm, AsyncOptions asyncOptions)
        {
            // The data form is put into the set request as given; this method does not check its
            // fields.
            var request = XFragment<XSafeZoneConfig>.Build.Set(safeZoneId, dataForm);

            return client.SetConfigAsync(request, asyncOptions);
        }
        #endregion

        #region Feature

        public static Task DeleteFeatureAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull]XStringId name, AsyncOptions asyncOptions)
        {
            // The feature is addressed by its XStringId name within the given safe zone.
            var request = XFragment<XSafeZoneDeleteFeature>.Build.Delete(safeZoneId, name);

            return client.DeleteFeatureAsync(request, asyncOptions);
        }


        #endregion

        #region RegionGroup

        public static Task DeleteRegionGroupAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull]XStringId regionGroupId, AsyncOptions asyncOptions)
        {
            // Deletes by region group id; the client decides what happens to regions or
            // subscriptions tied to the group.
            var request = XFragment<XSafeZoneDeleteRegionGroup>.Build.Delete(safeZoneId, regionGroupId);

            return client.DeleteRegionGroupAsync(request, asyncOptions);
        }

        #endregion

        #region Region

        public static Task DeleteRegionAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull]XStringId regionId, AsyncOptions asyncOptions)
        {
            // Same shape as the region group delete, but addressed by region id.
            var request = XFragment<XSafeZoneDeleteRegion>.Build.Delete(safeZoneId, regionId);

            return client.DeleteRegionAsync(request, asyncOptions);
        }
        #endregion

        #region Getting features

        public static Task<XSafeZoneFeature> GetFeatureAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull]XStringId featureName, AsyncOptions asyncOptions)
        {
            // GetFeatureAsync returns the raw feature; use IsFeatureEnabledAsync when only the
            // on/off state matters.
            var request = XFragment<XSafeZoneFeature>.Build.Get(safeZoneId, featureName);
            return client.GetFeatureAsync(request, asyncOptions);
        }

        /// <summary>
        /// Reads the feature and reports it as enabled unless its IsDisabled field says otherwise,
        /// so a feature with no IsDisabled value counts as enabled.
        /// </summary>
        public static async Task<bool> IsFeatureEnabledAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull]XStringId featureName, AsyncOptions asyncOptions)
        {
            try
            {
                var result = await client.GetFeatureAsync(safeZoneId, featureName, asyncOptions).ConfigureAwait(false);

                // The outer GetValueOrDefault reads a nullable flag, and a null flag becomes
                // false, which is negated to true. For example, an IsDisabled value of true gives
                // false, and a missing value gives true.
                return !XSafeZoneFeatureFields.IsDisabled.GetValueOrDefault(result).GetValueOrDefault();
            }
            catch (XStanzaErrorException ex) when (ex.StanzaError.ConditionEquals(XStanzaErrors.ItemNotFound))
            {
                // Only an item-not-found stanza error is mapped to false, meaning a feature the
                // server does not know counts as disabled; any other stanza error or exception
                // reaches the caller.
                return false;
            }
        }
        public static Task<XSafeZoneFeatures> GetFeaturesAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, AsyncOptions asyncOptions)
        {
            // Lists all features of one safe zone in a single request, instead of one
            // GetFeatureAsync call per name.
            var request = XFragment<XSafeZoneFeatures>.Build.Get(safeZoneId);
            
            return client.GetFeaturesAsync(request, asyncOptions);
        }

        #endregion

        #region Getting safezones

        public static Task<XSafeZoneNearby> GetNearbyAsync([NotNull] this ISafeZoneCoreClient client, double latitude, double longitude, int distance, AsyncOptions asyncOptions)
        {
            // Searches around a point within an integer distance; the builder receives the values
            // as given, with no range check here.
            var request = XFragment<XSafeZoneNearby>.Build.Get(latitude, longitude, distance);

            return client.GetNearbyAsync(request, asyncOptions);
        }

        public static Task<XSafeZoneNearby> GetNearbyAsync([NotNull] this ISafeZoneCoreClient client, double latitude, double longitude, DomainName domainName, AsyncOptions asyncOptions)
        {
            // Passes null for the distance and adds a domain name, so the search is limited by
            // domain instead of by radius.
            var request = XFragment<XSafeZoneNearby>.Build.Get(latitude, longitude, null, domainName);

            return client.GetNearbyAsync(request, asyncOptions);
        }

        public static Task<XSafeZone> GetSafeZoneAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, AsyncOptions asyncOptions)
        {
            // Defaults to a flattened, non-admin view without alliance exports.
            var request = XFragment<XSafeZone>.Build.Get(safeZoneId, flatten: true, forAdmin: false, includeAllianceExports: false);

            return client.GetSafeZoneAsync(request, asyncOptions);
        }

        public static Task<XSafeZone> GetSafeZoneAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, bool flatten, bool forAdmin, AsyncOptions asyncOptions)
        {
            // Unlike the shorter overload, this one always asks for alliance exports, because it
            // passes true in that position.
            var request = XFragment<XSafeZone>.Build.Get(safeZoneId, flatten, forAdmin, true);

            return client.GetSafeZoneAsync(request, asyncOptions);
        }

        public static Task<XSafeZone> GetSafeZoneAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, bool flatten, bool forAdmin, bool includeAllianceExports, AsyncOptions asyncOptions)
        {
            // Full overload: every flag is passed through, so callers who need exports turned off
            // together with custom flatten or admin values must use this one.
            var request = XFragment<XSafeZone>.Build.Get(safeZoneId, flatten, forAdmin, includeAllianceExports);

            return client.GetSafeZoneAsync(request, asyncOptions);
        }
        #endregion

        #region Getting region groups

        public static Task<XSafeZoneRegionGroup> GetRegionGroupAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull]XStringId regionGroupId, AsyncOptions asyncOptions)
        {
            // Fetches one region group by id with no version.
            var request = XFragment<XSafeZoneRegionGroup>.Build.Get(safeZoneId, regionGroupId);

            return client.GetRegionGroupAsync(request, asyncOptions);
        }

        public static Task<XSafeZoneRegionGroup> GetRegionGroupAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull]XStringId regionGroupId, string version, AsyncOptions asyncOptions)
        {
            // The version string goes to the builder unchanged and may be null; what the server
            // does with it is not decided here.
            var request = XFragment<XSafeZoneRegionGroup>.Build.Get(safeZoneId, regionGroupId, version);

            return client.GetRegionGroupAsync(request, asyncOptions);
        }

        public static Task<XSafeZoneRegionGroups> GetRegionGroupsAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, AsyncOptions asyncOptions)
        {
            // Lists every region group of the safe zone in one request.
            var request = XFragment<XSafeZoneRegionGroups>.Build.Get(safeZoneId);

            return client.GetRegionGroupsAsync(request, asyncOptions);
        }

        #endregion

        #region RegionGroup Subscription

        public static Task SubscribeRegionGroupsAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull]XAccountId userId, [NotEmpty]IEnumerable<XStringId> groupIds, AsyncOptions asyncOptions)
        {
            // groupIds carries a NotEmpty contract, so an empty sequence is refused before any
            // request is built.
            var request = XFragment<XSafeZoneRegionGroupSubscribe>.Build.Subscribe(safeZoneId, userId, groupIds);

            return client.SubscribeRegionGroupsAsync(request, asyncOptions);
        }

        public static Task UnsubscribeRegionGroupsAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull]XAccountId userId, [NotEmpty]IEnumerable<XStringId> groupIds, AsyncOptions asyncOptions)
        {
            // Mirror of SubscribeRegionGroupsAsync with the same user, zone and non-empty group
            // list rules.
            var request = XFragment<XSafeZoneRegionGroupUnsubscribe>.Build.Unsubscribe(safeZoneId, userId, groupIds);

            return client.UnsubscribeRegionGroupsAsync(request, asyncOptions);
        }

        #endregion

        #region Region

        public static Task<XSafeZoneRegion> GetRegionAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull]XStringId regionId, AsyncOptions asyncOptions)
        {
            // Fetches one region by id with no version.
            var request = XFragment<XSafeZoneRegion>.Build.Get(safeZoneId, regionId);

            return client.GetRegionAsync(request, asyncOptions);
        }

        public static Task<XSafeZoneRegion> GetRegionAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull]XStringId regionId, string version, AsyncOptions asyncOptions)
        {
            // As with region groups, the version is passed through unchanged.
            var request = XFragment<XSafeZoneRegion>.Build.Get(safeZoneId, regionId, version);

            return client.GetRegionAsync(request, asyncOptions);
        }

        public static Task SetRegionAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull]XStringId regionId, [NotNull]XGeoPolygon polygon, AsyncOptions asyncOptions)
        {
            // Sets the region's polygon without overlays.
            var request = XFragment<XSafeZoneRegion>.Build.Set(safeZoneId, regionId, polygon);

            return client.SetRegionAsync(request, asyncOptions);
        }

        public static Task SetRegionAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, [NotNull]XStringId regionId, [NotNull]XGeoPolygon polygon, [NotNull]IEnumerable<XSafeZoneOverlay> overlays, AsyncOptions asyncOptions)
        {
            // The overlays are passed as an IEnumerable that must not be null; an empty sequence
            // is allowed by the contracts.
            var request = XFragment<XSafeZoneRegion>.Build.Set(safeZoneId, regionId, polygon, overlays);

            return client.SetRegionAsync(request, asyncOptions);
        }

        #endregion

        #region Getting Regions

        public static Task<XSafeZoneRegions> GetRegionsAsync([NotNull] this ISafeZoneCoreClient client, [NotNull]XServerId safeZoneId, AsyncOptions asyncOptions)
        {
            // Lists all regions of the safe zone in one request.
            var request = XFragment<XSafeZoneRegions>.Build.Get(safeZoneId);

            return client.GetRegionsAsync(request, asyncOptions);
        }

        #endregion

        #region RegisteredSafeZones

        /// <summary>
        /// Fetches registered safe zones without telling the server which zones the caller already
        /// has; applicationId carries no NotNull contract.
        /// </summary>
        public static Task<XSafeZones> GetRegisteredSafeZonesAsync(
            [NotNull] this ISafeZoneCoreClient client, 
            bool flatten,
            XServerId applicationId,
            bool includeAlliances,
            bool includeAllianceExports,
            AsyncOptions asyncOptions)
        {
            // The first argument is null, where the other overload passes references to zones
            // already held, so nothing is excluded or compared.
            var request = XFragment<XSafeZones>.Build.GetRegistered(null, flatten, applicationId, includeAlliances, includeAllianceExports);

            return client.GetSafeZonesAsync(request, asyncOptions);
        }

        /// <summary>
        /// Sends references to zones the caller already holds so the server can answer relative to
        /// that set.
        /// </summary>
        public static Task<XSafeZones> GetRegisteredSafeZonesAsync(
            [NotNull] this ISafeZoneCoreClient client, 
            [NotNull]IEnumerable<XSafeZone> current, 
            bool flatten,
            XServerId applicationId,
            bool includeAlliances,
            bool includeAllianceExports,
            AsyncOptions asyncOptions)
        {
            // Select is deferred, so SafeZoneDiff.ExtractReference runs for each zone only when
            // the builder enumerates the sequence, and a change to current before that point
            // changes what is sent.
            var request = XFragment<XSafeZones>.Build.GetRegistered(current.Select(SafeZoneDiff.ExtractReference), flatten, applicationId, includeAlliances, includeAllianceExports);

            return client.GetSafeZonesAsync(request, asyncOptions);
        }

        #endregion

    }
}
