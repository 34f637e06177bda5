using System;
using System.Threading.Tasks;
using SolteLio.Messaging.Diagnostics;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.SoftwareInformation.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.SoftwareInformation.Service
{
    /// <summary>
    /// Extension methods for converting IXQueryable instances to SoftwareInfoClient implementations.
    /// </summary>
    public static class XChannelExtensions
    {
        /// <summary>
        /// Gets an implementation of the client for the software information service running on the queryable.
        /// </summary>
        /// <param name="queryable">Instance to get implementation for.</param>
        /// <returns>The implementation of the service for the instance.</returns>
        public static ISoftwareInfoClient AsSoftwareInfoClient([NotNull] this IXQueryable queryable)
        {
            // The queryable is wrapped in a fresh channel on every call, so each client returned
            // gets its own channel.
            ISoftwareInfoClient client = new ChannelClient(new XChannel(queryable));
            return client;
        }

        /// <summary>
        /// Gets an implementation of the client for the software information service running on the channel.
        /// </summary>
        /// <param name="channel">Instance to get implementation for.</param>
        /// <returns>The implementation of the service for the instance.</returns>
        public static ISoftwareInfoClient AsSoftwareInfoClient([NotNull] this IXChannel channel)
        {
            // The channel is used as given and shared with the caller, so faults and state changes
            // are seen by both.
            ISoftwareInfoClient client = new ChannelClient(channel);
            return client;
        }

        /// <summary>
        /// Provides access to a client instance for a software information service exposed by a channel.
        /// </summary>
        private class ChannelClient : ISoftwareInfoClient, IFaultable
        {
            /// <summary>
            /// Backing channel used to communicate with the software information service.
            /// </summary>
            private readonly IXChannel _channel;

            /// <summary>
            /// Initializes a new instance of the <see cref="ChannelClient"/> class.
            /// </summary>
            /// <param name="channel">Channel to communicate with.</param>
            public ChannelClient(IXChannel channel)
            {
                // The client holds no state of its own, and every member forwards to this channel.
                _channel = channel;
            }

            /// <inheritdoc />
            public void OnFaulted([NotNull] Action<AggregateException> action)
            {
                // Fault handlers are registered on the channel, so they also run for faults caused
                // by other users of the same channel.
                _channel.OnFaulted(action);
            }

            /// <inheritdoc />
            public bool IsFaulted
            {
                get { return _channel.IsFaulted; }
            }

            /// <inheritdoc />
            public Task PublishAsync([NotNull] XSoftwareInfo request, AsyncOptions asyncOptions)
            {
                // Publishing is a single query carrying the request, and its task completes when
                // the channel finishes the query.
                return _channel.QueryAsync(XQuery.Build.SetRequest(request), asyncOptions);
            }

            /// <inheritdoc />
            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
            {
                // Disposing the returned handle ends the subscription on the channel's state
                // stream.
                return _channel.StateChanged.Subscribe(action);
            }

            /// <inheritdoc />
            public XChannelState ChannelState
            {
                get { return _channel.State; }
            }
        }
    }
}
