/*
 * Adapts a queryable connection or a channel into a cluster client. Both entry points end in the
 * private ChannelClient, which wraps one channel. Node requests are put inside a get query, and
 * the reply's payload is cast back to a node. State, state-change subscriptions and fault handling
 * are passed straight to the channel.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Annotations;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Clustering.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using static Validate;

namespace SolteLio.Messaging.Modules.Clustering.Service
{
    public static class XChannelExtensions
    {
        /// <summary>
        ///     Handles all requests and responses of <see cref="XClusterNode" />
        /// </summary>
        [NotNull]
        public static IClusterClient AsClusterClient(
            [NotNull] this IXQueryable queryable)
        {
            Argument.ValidateIsNotNull(queryable, "queryable");

            // A queryable is first wrapped in a new channel, so each call yields a client over its
            // own channel.
            return new ChannelClient(new XChannel(queryable));
        }

        /// <summary>
        ///     Handles all requests and responses of <see cref="XClusterNode" />
        /// </summary>
        [NotNull]
        public static IClusterClient AsClusterClient(
            [NotNull] this IXChannel channel)
        {
            Argument.ValidateIsNotNull(channel, "channel");

            return new ChannelClient(channel);
        }

        /// <summary>
        /// Holds no state beyond the channel, so every member reflects the channel's current
        /// condition.
        /// </summary>
        private class ChannelClient : IClusterClient, IFaultable
        {
            private readonly IXChannel _channel;

            public ChannelClient(IXChannel channel)
            {
                _channel = channel;
            }

            public Task<XClusterNode> GetNodeAsync([NotNull] XClusterNode request, AsyncOptions asyncOptions)
            {
                // The reply's RequestOrResponse element is cast to a node when the query task
                // completes.
                var node = _channel.QueryAsync(XQuery.Build.GetRequest(request), asyncOptions).ToResult(x =>
                    (XClusterNode) x.RequestOrResponse);

                return node;
            }

            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
            {
                Argument.ValidateIsNotNull(action, "action");

                // Disposing the returned handle ends the subscription.
                return _channel.StateChanged.Subscribe(action);
            }

            public XChannelState ChannelState => _channel.State;


            public void OnFaulted([NotNull] Action<AggregateException> action)
            {
                Argument.ValidateIsNotNull(action, "action");

                _channel.OnFaulted(action);
            }

            public bool IsFaulted => _channel.IsFaulted;
        }
    }
}
