/*
 * Adapts a query channel into an access-control client. Each extension method wraps its argument
 * in the private ChannelClient; the queryable overload first wraps it in a new XChannel. The
 * client sends add and remove requests as set queries and contains requests as get queries over
 * one channel. It passes state and fault subscriptions straight to that same channel.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.AccessControl.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Modules.AccessControl.Service
{
    public static class XChannelExtensions
    {
        public static IAccessControlClient AsAccessControlClient([NotNull] this IXQueryable queryable)
        {
            Validate.Argument.IsNotNull(queryable, nameof(queryable));

            // Each call creates a separate XChannel around the queryable, and the returned client
            // is the only holder of it here.
            var channel = new XChannel(queryable);

            return new ChannelClient(channel);
        }

        public static IAccessControlClient AsAccessControlClient([NotNull] this IXChannel channel)
        {
            Validate.Argument.IsNotNull(channel, nameof(channel));

            // No new channel is made, so the state and faults this client reports come from the
            // caller's channel.
            return new ChannelClient(channel);
        }

        private class ChannelClient : IAccessControlClient, IFaultable
        {
            public ChannelClient(IXChannel channel)
            {
                _channel = channel;
            }

            #region IAccessControlClient

            public Task AddAsync([NotNull] XAccessControlAdd request, AsyncOptions asyncOptions)
            {
                Validate.Argument.IsNotNull(request, nameof(request));
                Validate.Argument.IsNotNull(asyncOptions, nameof(asyncOptions));

                // Add and remove both go out as set queries, and only the request payload tells
                // them apart.
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request), asyncOptions);
            }

            public Task<XAccessControlContains> ContainsAsync([NotNull] XAccessControlContains request, AsyncOptions asyncOptions)
            {
                Validate.Argument.IsNotNull(request, nameof(request));
                Validate.Argument.IsNotNull(asyncOptions, nameof(asyncOptions));

                // The cast assumes the reply's RequestOrResponse payload is an
                // XAccessControlContains.
                return _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest(request), asyncOptions).ToResult(x => (XAccessControlContains) x.RequestOrResponse);
            }

            public Task RemoveAsync([NotNull] XAccessControlRemove request, AsyncOptions asyncOptions)
            {
                Validate.Argument.IsNotNull(request, nameof(request));
                Validate.Argument.IsNotNull(asyncOptions, nameof(asyncOptions));

                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest(request), asyncOptions);
            }

            #endregion

            #region IXChannel

            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
            {
                Validate.Argument.IsNotNull(action, nameof(action));

                // Returns the Rx subscription to the channel's StateChanged stream, and disposing
                // it stops the callbacks.
                return _channel.StateChanged.Subscribe(action);
            }

            public XChannelState ChannelState => _channel.State;

            public void OnFaulted([NotNull] Action<AggregateException> action)
            {
                Validate.Argument.IsNotNull(action, nameof(action));

                // The client keeps no handler list of its own and leaves registration to the
                // channel.
                _channel.OnFaulted(action);
            }

            public bool IsFaulted => _channel.IsFaulted;

            #endregion

            private readonly IXChannel _channel;
        }
    }
}
