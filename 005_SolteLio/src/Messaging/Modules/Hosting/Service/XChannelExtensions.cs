/*
 * Adapts a query-capable channel to the host client interface. AsHostClient wraps either an
 * IXQueryable (first placed in a new XChannel) or an existing IXChannel in a private
 * ChannelClient. Each request goes through the channel's QueryAsync: set requests return its task
 * unchanged, while get requests cast the reply's RequestOrResponse to the request's own type.
 * Fault and state members forward to the wrapped channel, which is the only state the client
 * holds.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Hosting.Protocol;
using SolteLio.Messaging.Stanzas;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.Hosting.Service
{
    // ReSharper disable once UnusedType.Global
    public static class XChannelExtensions
    {
        public static IHostClient AsHostClient([NotNull] this IXQueryable queryable)
        {
            // A new XChannel is built on every call, so two calls on the same queryable give
            // clients over separate channels.
            return new ChannelClient(new XChannel(queryable));
        }

        public static IHostClient AsHostClient([NotNull] this IXChannel channel)
        {
            return new ChannelClient(channel);
        }

        private class ChannelClient : IHostClient, IFaultable
        {
            private readonly IXChannel _channel;

            public ChannelClient(IXChannel channel)
            {
                _channel = channel;
            }

            public void OnFaulted([NotNull] Action<AggregateException> action)
            {
                _channel.OnFaulted(action);
            }

            public bool IsFaulted => _channel.IsFaulted;

            public Task ConnectAsync(
                [NotNull] XHostConnect request,
                AsyncOptions asyncOptions)
            {
                // Sent as a set query with no result projection; the task only reports completion
                // or failure.
                return _channel.QueryAsync(XQuery.Build.SetRequest(request), asyncOptions);
            }

            public Task<XHostDomain> GetDomainAsync(
                [NotNull] XHostDomain request,
                AsyncOptions asyncOptions)
            {
                // If the reply's payload is not an XHostDomain, the cast throws
                // InvalidCastException instead of yielding null.
                return _channel
                    .QueryAsync(XQuery.Build.GetRequest(request), asyncOptions)
                    .ToResult(x => (XHostDomain)x.RequestOrResponse);
            }

            public Task<XHost> GetHostAsync(
                [NotNull] XHost request,
                AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XQuery.Build.GetRequest(request), asyncOptions)
                    .ToResult(x => (XHost)x.RequestOrResponse);
            }

            public Task<XHostRedirect> GetRedirectAsync(
                [NotNull] XHostRedirect request,
                AsyncOptions asyncOptions)
            {
                return _channel
                    .QueryAsync(XQuery.Build.GetRequest(request), asyncOptions)
                    .ToResult(x => (XHostRedirect)x.RequestOrResponse);
            }

            public Task SetDomainAsync(
                [NotNull] XHostDomain request,
                AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.SetRequest(request), asyncOptions);
            }

            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
            {
                // Uses the Rx Subscribe overload for a plain action; disposing the returned handle
                // stops further state notifications.
                return _channel.StateChanged.Subscribe(action);
            }

            /// <summary>
            /// Reads the current state once, unlike SubscribeChannelState, which reports later
            /// changes.
            /// </summary>
            public XChannelState ChannelState => _channel.State;
        }
    }
}
