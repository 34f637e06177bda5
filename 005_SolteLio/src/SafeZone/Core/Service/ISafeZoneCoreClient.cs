using System;
using System.IO;
using System.Threading.Tasks;

using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Sasl.Protocol.Token;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.Threading.Tasks;

using PostSharp.Extensibility;

namespace SolteLio.SafeZone.Core.Service;

/// <summary>
/// Encapsulates communication with safezone core service.
/// </summary>
[HasInheritedAttribute]
public interface ISafeZoneCoreClient : IFaultable
{
    /// <summary>
    /// Gets a current snapshot of the channel state.
    /// </summary>
    XChannelState ChannelState
    {
        // A snapshot read once; to follow later changes use SubscribeChannelState.
        get;
    }

    /// <summary>
    /// Asynchronously creates a SafeZone api token.
    /// </summary>
    Task<XSafeZoneApiToken> CreateApiTokenAsync(
        [NotNull]
            XSafeZoneCreateApiToken request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously finds api tokens.
    /// </summary>
    Task<XSafeZoneApiTokens> FindApiTokensAsync(
        [NotNull]
            XSafeZoneApiTokens request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously deletes api tokens.
    /// </summary>
    Task DeleteApiTokenAsync([NotNull] XSafeZoneDeleteApiToken request, AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously deletes a feature.
    /// </summary>
    Task DeleteFeatureAsync([NotNull] XSafeZoneDeleteFeature request, AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously deletes a region.
    /// </summary>
    Task DeleteRegionAsync([NotNull] XSafeZoneDeleteRegion request, AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously deletes a RegionGroup.
    /// </summary>
    Task DeleteRegionGroupAsync(
        [NotNull]
            XSafeZoneDeleteRegionGroup request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously deletes a schedule.
    /// </summary>
    Task DeleteScheduleAsync([NotNull] XSafeZoneDeleteSchedule request, AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously get configuration for the safezone system.
    /// </summary>
    Task<XSafeZoneConfig> GetConfigAsync([NotNullAttribute] XSafeZoneConfig request, AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously gets a feature.
    /// </summary>
    /// <returns>A <see cref="XSafeZoneFeature"/>.</returns>
    Task<XSafeZoneFeature> GetFeatureAsync(
        [NotNull]
        XSafeZoneFeature request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously opens a stream of features.
    /// </summary>
    /// <returns>A <see cref="XSafeZoneFeatures"/>.</returns>
    Task<XSafeZoneFeatures> GetFeaturesAsync(
        [NotNull]
        XSafeZoneFeatures request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously gets the nearest safezone region.
    /// </summary>
    /// <returns>A <see cref="XSafeZoneNearby"/>.</returns>
    Task<XSafeZoneNearby> GetNearbyAsync(
        [NotNull]
        XSafeZoneNearby request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously gets a region.
    /// </summary>
    Task<XSafeZoneRegion> GetRegionAsync(
        [NotNull]
        XSafeZoneRegion request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously gets a region group
    /// </summary>
    Task<XSafeZoneRegionGroup> GetRegionGroupAsync(
        [NotNull]
        XSafeZoneRegionGroup request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously gets the current list of regions on the region groups.
    /// </summary>
    Task<XSafeZoneRegionGroups> GetRegionGroupsAsync(
        [NotNull]
        XSafeZoneRegionGroups request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously gets the current list of regions on the safezone.
    /// </summary>
    Task<XSafeZoneRegions> GetRegionsAsync(
        [NotNull]
        XSafeZoneRegions request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously gets a schedule from a given region.
    /// Clients use regions with schedules to alter map overlay and
    /// available functions based on the policy established for the time.
    /// </summary>
    Task<XSafeZoneSchedule> GetScheduleAsync(
        [NotNull]
            XSafeZoneSchedule request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously gets the current schedules.
    /// </summary>
    Task<XSafeZoneSchedules> GetSchedulesAsync(
        [NotNull]
        XSafeZoneSchedules request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously gets a safezone.
    /// </summary>
    Task<XSafeZone> GetSafeZoneAsync(
        [NotNull]
        XSafeZone request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously gets the safezone collection.
    /// </summary>
    Task<XSafeZones> GetSafeZonesAsync(
        [NotNull]
        XSafeZones request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously puts a temporary file like an avatar that is scoped to the safe zone.
    /// </summary>
    /// <param name="safeZoneId">The safe zone id to scope the file to.</param>
    /// <param name="streamFunction">A stream to write.</param>
    /// <param name="mediaType">A media type associated with the file.</param>
    /// <param name="asyncOptions">Optional async options.</param>
    /// <returns>A task with a url to access the file.</returns>
    Task<Uri> PostTempFileAsync(
        [NotNull] XServerId safeZoneId,
        [NotNull] Func<Task<Stream>> streamFunction,
        [NotEmpty] string mediaType,
        AsyncOptions<StreamProgress> asyncOptions);

    /// <summary>
    /// Asynchronously sets a safezone dynamic configuration.
    /// </summary>
    Task SetConfigAsync([NotNull] XSafeZoneConfig request, AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously creates or updates a feature.
    /// </summary>
    Task SetFeatureAsync([NotNullAttribute] XSafeZoneFeature request, AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously creates or update a region
    /// </summary>
    Task SetRegionAsync([NotNullAttribute] XSafeZoneRegion request, AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously creates or updates a region group.
    /// </summary>
    Task SetRegionGroupAsync([NotNull] XSafeZoneRegionGroup request, AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously creates or updates a schedule.
    /// </summary>
    Task SetScheduleAsync(
        [NotNull]
            XSafeZoneSchedule request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Subscribes to the channel state.
    /// </summary>
    /// <param name="action">An action that is called when the channel state changes.</param>
    /// <returns>A subscription.</returns>
    IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action);

    /// <summary>
    /// Asynchronously subscribes to safe zone region group server publications like region group changes.
    /// </summary>
    /// <returns>A task.</returns>
    Task SubscribeRegionGroupsAsync(
        [NotNull]
        XSafeZoneRegionGroupSubscribe request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously unsubscribes to safe zone region group server publications.
    /// </summary>
    Task UnsubscribeRegionGroupsAsync(
        [NotNull]
        XSafeZoneRegionGroupUnsubscribe request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously creates a safezone.
    /// </summary>
    Task CreateSafeZoneAsync(
        [NotNull]
        XSafeZone request,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously adds an alliance member.
    /// </summary>
    /// <param name="safeZoneId">The safezone id to add the alliance to.</param>
    /// <param name="allianceId">The alliance safezone id to add alliance with.</param>
    Task AddAllianceMemberAsync(
        [NotNull] XServerId safeZoneId,
        [NotNull] XServerId allianceId,
        AsyncOptions asyncOptions);

    /// <summary>
    /// Asynchronously removes an alliance member.
    /// </summary>
    /// <param name="safeZoneId">The safezone id to remove the alliance from.</param>
    /// <param name="allianceId">The alliance safezone id to remove alliance with.</param>
    Task RemoveAllianceMemberAsync(
        [NotNull] XServerId safeZoneId,
        [NotNull] XServerId allianceId,
        AsyncOptions asyncOptions);
}
