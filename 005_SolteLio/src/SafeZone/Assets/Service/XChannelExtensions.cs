/*
 * Turns a messaging channel, or a queryable wrapped in a new XChannel, into a safe-zone asset
 * client. Each single-shot call builds a get or set query fragment addressed to the request's
 * SafeZoneId and sends it through the channel's QueryAsync with the caller's options. Get calls
 * cast the reply's RequestOrResponse back to the request's own type, while set calls return only
 * the query task. Paged calls hand the request and channel to pageable objects. Fault and state
 * members pass straight through, so the client and its channel share one fault and state.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Assets.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.Assets.Service
{
    public static class XChannelExtensions
    {
        public static ISafeZoneAssetClient AsSafeZoneAssetClient([NotNull] this IXQueryable queryable)
        {
            // A new XChannel is made on every call, so two calls on the same queryable give
            // clients over separate channels.
            return new ChannelClient(new XChannel(queryable));
        }

        public static ISafeZoneAssetClient AsSafeZoneAssetClient([NotNull] this IXChannel channel)
        {
            return new ChannelClient(channel);
        }

        #region Client

        sealed class ChannelClient : ISafeZoneAssetClient
        {
            readonly IXChannel _channel;

            public ChannelClient(IXChannel channel)
            {
                // The channel is stored as given and reused by every call, so all requests from
                // this client share its state and faults.
                _channel = channel;
            }

            #region IFaultable Interface

            public void OnFaulted([NotNull] Action<AggregateException> action)
            {
                _channel.OnFaulted(action);
            }

            /// <summary>
            /// Read from the channel on each access rather than cached, so it reflects faults
            /// raised after the client was made.
            /// </summary>
            public bool IsFaulted => _channel.IsFaulted;

            #endregion

            #region ISafeZoneAssetClient Interface

            public IPageable<XSafeZoneAsset> GetAssets([NotNull] XSafeZoneAssets request)
            {
                // Nothing is sent here; the request and channel are handed to the pageable, which
                // does the querying.
                return new GetAssetsPageable(request, _channel);
            }

            [Trace]
            public Task<XSafeZoneAssets> GetAssetsAsync([NotNull] XSafeZoneAssets request, AsyncOptions asyncOptions)
            {
                // The explicit cast expects a reply of the same type as the request; a reply
                // holding any other type makes the cast throw InvalidCastException.
                return _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneAssets)x.RequestOrResponse);
            }

            [Trace]
            public Task<XSafeZoneAssetHistory> GetHistoryAsync([NotNull] XSafeZoneAssetHistory request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneAssetHistory)x.RequestOrResponse);
            }


            public IPageable<XSafeZoneAsset> GetHistory([NotNull] XSafeZoneAssetHistory request)
            {
                return new GetAssetHistoryPageable(request, _channel);
            }

            [Trace]
            public Task<XSafeZoneAssetRegionPresenceDurations> GetRegionPresenceDurationsAsync([NotNull] XSafeZoneAssetRegionPresenceDurations request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                    .ToResult(x => (XSafeZoneAssetRegionPresenceDurations)x.RequestOrResponse);
            }

            [Trace]
            public Task SetFieldAsync([NotNull] XSafeZoneAssetField request, AsyncOptions asyncOptions)
            {
                // Returning the query task as a plain Task drops the reply, so callers see only
                // completion or failure.
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace]
            public Task SetLocationAsync([NotNull] XSafeZoneAssetLocation request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace]
            public Task SetStatusAsync([NotNull] XSafeZoneAssetStatus request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace]
            public Task SetTypeAsync([NotNull] XSafeZoneAssetType request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
            {
                // The handler is attached to the channel's own StateChanged, so it also sees
                // changes caused by other users of that channel.
                return _channel.StateChanged.Subscribe(action);
            }

            public XChannelState ChannelState => _channel.State;

            #endregion
        }
        #endregion
    }
}
