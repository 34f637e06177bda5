/*
 * Turns a messaging channel into a SafeZone core client by wrapping it in a private ChannelClient
 * that forwards every operation to that one channel. Most operations wrap the request object in a
 * query fragment marked as a get or set request, usually scoped by the request's SafeZoneId. They
 * send it through the channel, and reads cast the response payload back to the request's own type.
 * The temp-file upload and the alliance-member calls instead issue HTTP-style calls on the same
 * channel to relative api/safezones URIs and throw when the response reports an error. Fault and
 * state members read the channel directly, so the client has no state of its own beyond the
 * channel reference. Warning CS0618, about use of members marked Obsolete, is suppressed for the
 * whole file and restored after the namespace.
 */
#pragma warning disable 618
using System;
using System.IO;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Http;
using SolteLio.Messaging.Modules.Sasl.Protocol.Token;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Core.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Core.Service
{
    /// <summary>
    /// Two entry points, one for a raw queryable and one for an existing channel, both ending in
    /// the same ChannelClient.
    /// </summary>
    public static class XChannelExtensions
    {
        /// <summary>
        /// A new XChannel is built around the queryable on every call, so two calls give two
        /// independent channels with separate fault and state tracking.
        /// </summary>
        public static ISafeZoneCoreClient AsSafeZoneCoreClient([NotNull] this IXQueryable queryable)
        {
            return new ChannelClient(new XChannel(queryable));
        }

        /// <summary>
        /// No wrapping here: the client shares the caller's channel, so faults, state changes and
        /// subscriptions seen through it are the channel's own and also reach other users of that
        /// channel.
        /// </summary>
        public static ISafeZoneCoreClient AsSafeZoneCoreClient([NotNull] this IXChannel channel)
        {
            return new ChannelClient(channel);
        }

        /// <summary>
        /// IFaultable is satisfied purely by delegation; the client never records faults itself.
        /// </summary>
        private class ChannelClient : ISafeZoneCoreClient, IFaultable
        {
            /// <summary>
            /// The only field, set once in the constructor and used by every member.
            /// </summary>
            private readonly IXChannel _channel;

            public ChannelClient(IXChannel channel)
            {
                _channel = channel;
            }

            /// <summary>
            /// The handler is registered on the channel, so it also fires for faults caused by
            /// other clients sharing the channel.
            /// </summary>
            public void OnFaulted([NotNull] Action<AggregateException> action) 
            {
                _channel.OnFaulted(action);
            }

            public bool IsFaulted => _channel.IsFaulted;


            [Trace]
            public Task<XSafeZoneApiToken> CreateApiTokenAsync([NotNull] XSafeZoneCreateApiToken request, AsyncOptions asyncOptions)
            {
                // Pattern for reads that return data: build, send, then cast RequestOrResponse to
                // the expected type; a null payload gives null and a payload of another type makes
                // the cast throw InvalidCastException.
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneApiToken)x.RequestOrResponse);
            }

            [Trace]
            public Task<XSafeZoneApiTokens> FindApiTokensAsync([NotNull] XSafeZoneApiTokens request, AsyncOptions asyncOptions)
            {
                // Searches use GetRequest while creation above uses SetRequest; the request object
                // itself carries the filter and receives the result type.
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneApiTokens)x.RequestOrResponse);
            }

            [Trace]
            public Task DeleteApiTokenAsync([NotNull] XSafeZoneDeleteApiToken request, AsyncOptions asyncOptions)
            {
                // Deletes are sent as set requests; the operation is told apart only by the
                // request type, and the response is discarded once the query task completes.
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace]
            public Task DeleteFeatureAsync([NotNull] XSafeZoneDeleteFeature request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace]
            public Task DeleteRegionAsync([NotNull] XSafeZoneDeleteRegion request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace]
            public Task DeleteRegionGroupAsync([NotNull] XSafeZoneDeleteRegionGroup request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace]
            public Task DeleteScheduleAsync([NotNull] XSafeZoneDeleteSchedule request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace]
            public Task<XSafeZoneConfig> GetConfigAsync([NotNull] XSafeZoneConfig request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneConfig)x.RequestOrResponse);
            }

            [Trace]
            public Task<XSafeZoneFeature> GetFeatureAsync([NotNull] XSafeZoneFeature request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneFeature)x.RequestOrResponse);
            }

            [Trace]
            public Task<XSafeZoneFeatures> GetFeaturesAsync([NotNull] XSafeZoneFeatures request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneFeatures)x.RequestOrResponse);
            }

            [Trace]
            public Task<XSafeZoneNearby> GetNearbyAsync([NotNull] XSafeZoneNearby request, AsyncOptions asyncOptions)
            {
                // Unlike GetFeaturesAsync or GetRegionsAsync, this query is built without a
                // SafeZoneId scope, so only the request object identifies what is asked for.
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.GetRequest(request), asyncOptions)
                    .ToResult(x => (XSafeZoneNearby)x.RequestOrResponse);
            }

            [Trace]
            public Task<XSafeZoneRegion> GetRegionAsync([NotNull] XSafeZoneRegion request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneRegion)x.RequestOrResponse);
            }

            [Trace]
            public Task<XSafeZoneRegionGroup> GetRegionGroupAsync([NotNull] XSafeZoneRegionGroup request, AsyncOptions asyncOptions)
            {
                // Built without a SafeZoneId, whereas SetRegionGroupAsync below passes
                // request.SafeZoneId for the same request type.
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.GetRequest(request), asyncOptions)
                    .ToResult(x => (XSafeZoneRegionGroup)x.RequestOrResponse);
            }

            [Trace]
            public Task<XSafeZoneSchedule> GetScheduleAsync([NotNull] XSafeZoneSchedule request, AsyncOptions asyncOptions)
            {
                // Also unscoped here, while SetScheduleAsync scopes the same request type by
                // SafeZoneId.
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.GetRequest(request), asyncOptions)
                    .ToResult(x => (XSafeZoneSchedule)x.RequestOrResponse);
            }

            [Trace]
            public Task<XSafeZoneRegionGroups> GetRegionGroupsAsync([NotNull] XSafeZoneRegionGroups request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneRegionGroups)x.RequestOrResponse);
            }

            [Trace]
            public Task<XSafeZoneSchedules> GetSchedulesAsync([NotNull] XSafeZoneSchedules request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneSchedules)x.RequestOrResponse);
            }

            [Trace]
            public Task<XSafeZoneRegions> GetRegionsAsync([NotNull] XSafeZoneRegions request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneRegions)x.RequestOrResponse);
            }

            [Trace]
            public Task<XSafeZone> GetSafeZoneAsync([NotNull] XSafeZone request, AsyncOptions asyncOptions)
            {
                // Single zone and zone list are both fetched without a SafeZoneId argument.
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.GetRequest(request), asyncOptions)
                    .ToResult(x => (XSafeZone)x.RequestOrResponse);
            }

            [Trace]
            public Task<XSafeZones> GetSafeZonesAsync([NotNull] XSafeZones request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.GetRequest(request), asyncOptions)
                    .ToResult(x => (XSafeZones)x.RequestOrResponse);
            }

            [Trace]
            public async Task<Uri> PostTempFileAsync([NotNull] XServerId safeZoneId, [NotNull] Func<Task<Stream>> streamFunction, [NotEmpty] string mediaType, AsyncOptions<StreamProgress> asyncOptions)
            {
                // The stream is passed as a factory rather than an open stream, so the channel
                // decides when to open it. The zone id is interpolated through its string form, so
                // an id formatting as z1 posts to api/safezones/z1/temp.
                using (var response = await _channel
                    .PostStreamAsync(new Uri($"api/safezones/{safeZoneId}/temp", UriKind.Relative), streamFunction, mediaType, asyncOptions))
                {
                    // Must run before reading Location, so an error response surfaces as an
                    // exception rather than a missing or meaningless URI.
                    response.ThrowHttpExceptionIfError();
                    // The created file's address is taken from the Location header; if the server
                    // sends none this is null. The response is disposed as the using block exits.
                    return response.Headers.Location;
                }
            }

            [Trace]
            public Task SetConfigAsync([NotNull] XSafeZoneConfig request, AsyncOptions asyncOptions)
            {
                // Writes reuse the same request types as the matching reads, differing only by
                // SetRequest instead of GetRequest.
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace]
            public Task SetFeatureAsync([NotNull] XSafeZoneFeature request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace]
            public Task SetRegionAsync([NotNull] XSafeZoneRegion request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace]
            public Task SetRegionGroupAsync([NotNull] XSafeZoneRegionGroup request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace]
            public Task SetScheduleAsync([NotNull] XSafeZoneSchedule request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            /// <summary>
            /// Not traced, unlike its neighbours. The returned IDisposable is the subscription; the
            /// caller must keep it and dispose it to stop receiving state changes.
            /// </summary>
            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
            {
                return _channel
                    .StateChanged
                    .Subscribe(action);
            }

            [Trace]
            public Task SubscribeRegionGroupsAsync([NotNull] XSafeZoneRegionGroupSubscribe request, AsyncOptions asyncOptions)
            {
                // Subscribing and unsubscribing are ordinary set queries; the server-side effect
                // depends only on the request type sent.
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace]
            public Task UnsubscribeRegionGroupsAsync([NotNull] XSafeZoneRegionGroupUnsubscribe request, AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace]
            public Task CreateSafeZoneAsync([NotNull] XSafeZone request, AsyncOptions asyncOptions)
            {
                // The new zone's query carries no SafeZoneId scope, unlike every other write in
                // this class.
                return _channel
                    .QueryAsync(XFragment<XQuery>.Build.SetRequest(request), asyncOptions);
            }

            [Trace]
            public async Task AddAllianceMemberAsync([NotNull] XServerId safeZoneId, [NotNull] XServerId allianceId, AsyncOptions asyncOptions)
            {
                // A PUT to api/safezones/{zone}/alliances/{alliance}; for ids formatting as z1 and
                // a7 the path is api/safezones/z1/alliances/a7. Only success is checked and the
                // body is ignored.
                using (var response = await _channel
                    .PutAsync(new Uri($"api/safezones/{safeZoneId}/alliances/{allianceId}", UriKind.Relative), asyncOptions))
                {
                    response.ThrowHttpExceptionIfError();
                }
            }

            [Trace]
            public async Task RemoveAllianceMemberAsync([NotNull] XServerId safeZoneId, [NotNull] XServerId allianceId, AsyncOptions asyncOptions)
            {
                // Same path as AddAllianceMemberAsync with DELETE, so add and remove address one
                // resource and differ only by verb.
                using (var response = await _channel
                    .DeleteAsync(new Uri($"api/safezones/{safeZoneId}/alliances/{allianceId}", UriKind.Relative), asyncOptions))
                {
                    response.ThrowHttpExceptionIfError();
                }
            }

            /// <summary>
            /// A snapshot of the channel's current state; use SubscribeChannelState to be told of
            /// later changes.
            /// </summary>
            public XChannelState ChannelState => _channel.State;
        }
    }
}
#pragma warning restore 618
