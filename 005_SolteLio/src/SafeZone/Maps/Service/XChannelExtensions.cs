/*
 * Turns a query channel into a map client. Two factory methods wrap either an IXQueryable or an
 * existing IXChannel in a private ChannelClient that forwards calls to it. Fault and state members
 * pass straight through to the channel. Incoming server messages that carry a changeset are pushed
 * to subscribers. Each request is sent as a query addressed to the request's safe zone: stream,
 * set and delete requests go as set queries, and layer lookups go as get queries. For the
 * get-layers and set-layer calls, the reply's payload is cast back to the layer type.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Maps.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Maps.Service
{
    public static class XChannelExtensions
    {
        public static ISafeZoneMapClient AsSafeZoneMapClient([NotNull] this IXQueryable queryable)
        {
            if (queryable == null) throw new ArgumentNullException("queryable");
            // The queryable is first wrapped in a new XChannel, so each call builds a separate
            // channel and client.
            return new ChannelClient(new XChannel(queryable));
        }

        public static ISafeZoneMapClient AsSafeZoneMapClient([NotNull] this IXChannel channel)
        {
            if (channel == null) throw new ArgumentNullException("channel");
            return new ChannelClient(channel);
        }


        private class ChannelClient : ISafeZoneMapClient, IFaultable
        {
            private readonly IXChannel _channel;

            public ChannelClient(IXChannel channel)
            {
                _channel = channel;
            }


            public void OnFaulted([NotNull] Action<AggregateException> action)
            {
                if (action == null) throw new ArgumentNullException("action");
                _channel.OnFaulted(action);
            }

            public bool IsFaulted
            {
                get { return _channel.IsFaulted; }
            }

            public XChannelState ChannelState
            {
                get { return _channel.State; }
            }

            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
            {
                if (action == null) throw new ArgumentNullException("action");
                return _channel.StateChanged.Subscribe(action);
            }

            public IDisposable SubscribeChangesets([NotNull] Action<XSafeZoneMapChangeset> action)
            {
                if (action == null) throw new ArgumentNullException("action");
                // Only messages with a server sender and a changeset get through, and the
                // changeset is then looked up a second time to be handed on. Disposing the
                // returned handle ends the subscription.
                return _channel.Stanzas.OnMessage()
                    .Where(x => x.FromServer != null && x.HasMapChangeset())
                    .Select(x => x.GetMapChangeset())
                    .Subscribe(action);
            }

            public Task StreamAsync([XValid] XSafeZoneMapStream request, AsyncOptions asyncOptions)
            {
                if (request == null) throw new ArgumentNullException("request");
                if (asyncOptions == null) throw new ArgumentNullException("asyncOptions");
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            public Task<XSafeZoneMapLayers> GetMapLayersAsync([NotNull] XSafeZoneMapLayers request, AsyncOptions asyncOptions)
            {
                // The reply's RequestOrResponse is cast to the layers type. The request only needs
                // its zone id, as built by the Get builder.
                return _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                               .ToResult(x => (XSafeZoneMapLayers) x.RequestOrResponse);
            }

            public Task<XSafeZoneMapLayer> SetMapLayerAsync([NotNull] XSafeZoneMapLayer request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions)
                               .ToResult(x => (XSafeZoneMapLayer) x.RequestOrResponse);
            }

            public Task DeleteMapLayerAsync([NotNull] XSafeZoneDeleteMapLayer request, AsyncOptions asyncOptions)
            {
                // Like StreamAsync, this returns the query task directly and reads no reply data.
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }
        }
    }
}
