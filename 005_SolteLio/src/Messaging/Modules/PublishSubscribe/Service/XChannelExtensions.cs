/*
 * Turns a channel, or any IXQueryable wrapped in a new XChannel, into an IPubsubClient through a
 * private adapter. Each request method converts its protocol object to a pubsub element, sends it
 * as a get or set query over the channel and awaits the reply. The subscription methods hook
 * channel state changes and incoming messages, and the fault members delegate to the channel.
 */
using System;
using System.Linq;
using SolteLio.Annotations;
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.PublishSubscribe.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Net;
using SolteLio.Threading.Tasks;
using System.Threading.Tasks;
using System.Reactive.Linq;
using SolteLio.Messaging.Modules.PublishSubscribe.Protocol.Events;
using SolteLio.Net.Http;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Service
{
    public static class XChannelExtensions
    {
        #region Class

        private class ChannelClient : IPubsubClient, IFaultable
        {
            public ChannelClient(IXChannel channel)
            {
                _channel = channel;
            }

            #region IPubsubClient Members
            
            /// <inheritdoc />
            public IPageable<XPubsubItem> GetItems([NotNull] XServerId serviceId, [NotNull] XPubsubItems request)
            {
                // Returns a pager over the same channel; the service id is passed to the pager
                // rather than used here.
                var pageable = new GetItemsPageable(serviceId, request, _channel);
                return pageable;
            }
            
            /// <inheritdoc />
            public async Task<XPubsubItems> GetItemsAsync([NotNull] XServerId serviceId, [NotNull] XPubsubItems request, XRsmSet set, AsyncOptions asyncOptions)
            {
                // Sent as a get query addressed to the service; the reply's payload is cast to
                // XPubsub and its Items list is returned.
                var response = await _channel.QueryAsync(XQuery.Build.GetRequest(request.ToPubsub(set), serviceId), asyncOptions).ToResult(x => ((XPubsub)x.RequestOrResponse).Items);
                return response;
            }

            /// <inheritdoc />
            public async Task ResumeEventsAsync([NotNull] XServerId serviceId, [NotNull] XPubsubResume request, AsyncOptions asyncOptions)
            {
                // Resume and suspend are set queries to the service; their replies are awaited and
                // discarded.
                await _channel.QueryAsync(XQuery.Build.SetRequest(request.ToPubsub(), serviceId), asyncOptions);
            }

            /// <inheritdoc />
            public async Task ResumeNotifyAsync([NotNull] XPubsubResume request, AsyncOptions asyncOptions)
            {
                // Unlike the other calls, no service id is passed, so the get query is built
                // without one.
                await _channel.QueryAsync(XQuery.Build.GetRequest(request.ToPubsub()), asyncOptions);
            }

            /// <inheritdoc />
            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
            {
                // Disposing the returned subscription stops further callbacks.
                var subscription = _channel.StateChanged.Subscribe(action);
                return subscription;
            }

            /// <inheritdoc />
            public IDisposable SubscribeEventMessages([NotNull] Action<XMessage> action)
            {
                // Only messages for which HasPubsubEvent is true reach the action; others are
                // filtered out.
                var subscription = _channel.Stanzas.OnMessage().Where(x => x.HasPubsubEvent()).Subscribe(action);
                return subscription;
            }

            /// <inheritdoc />
            public async Task SuspendEventsAsync([NotNull] XServerId serviceId, [NotNull] XPubsubSuspend request, AsyncOptions asyncOptions)
            {
                await _channel.QueryAsync(XQuery.Build.SetRequest(request.ToPubsub(), serviceId), asyncOptions);
            }

            #endregion

            #region IFaultable Members

            /// <inheritdoc />
            public void OnFaulted([NotNull] Action<AggregateException> action)
            {
                _channel.OnFaulted(action);
            }

            /// <inheritdoc />
            public bool IsFaulted
            {
                get { return _channel.IsFaulted; }
            }

            /// <inheritdoc />
            public XChannelState ChannelState
            {
                get { return _channel.State; }
            }

            #endregion
            
            #region Fields

            private readonly IXChannel _channel;

            #endregion
        }
        
        #endregion

        public static IPubsubClient AsPubsubClient([NotNull] this IXQueryable queryable)
        {
            // Each call creates a new XChannel, so two calls give clients over separate channel
            // objects.
            var channel = new XChannel(queryable).AsPubsubClient();
            return channel;
        }

        public static IPubsubClient AsPubsubClient([NotNull] this IXChannel channel)
        {
            // A new adapter per call; it keeps only the channel reference.
            var client = new ChannelClient(channel);
            return client;
        }
    }
}
