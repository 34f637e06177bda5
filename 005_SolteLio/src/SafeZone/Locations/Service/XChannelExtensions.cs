/*
 * Adapts a query channel into an ISafeZoneLocationProfileClient. ChannelClient holds one IXChannel
 * and forwards all of its members to it. Activation becomes a set query sent to the SafeZone, and
 * server messages carrying a location profile are passed to subscribers. Fault and state reporting
 * come straight from the channel.
 */
using System;
using System.Threading.Tasks;
using System.Xml.Linq;
using PostSharp.Patterns.Contracts;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.SafeZone.Locations.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Locations.Service
{
    /// <summary>
    ///   Extensions methods to provide <see cref="ISafeZoneLocationProfileClient"></see>
    /// </summary>
    public static class XChannelExtensions
    {
        /// <summary>
        /// A bare queryable is first wrapped in a new XChannel, so both overloads return the same
        /// client type.
        /// </summary>
        public static ISafeZoneLocationProfileClient AsSafeZoneLocationProfileClient(
            [NotNull] this IXQueryable queryable)
        {
            return new ChannelClient(new XChannel(queryable));
        }

        public static ISafeZoneLocationProfileClient AsSafeZoneLocationProfileClient(
            [NotNull] this IXChannel channel)
        {
            return new ChannelClient(channel);
        }

        private class ChannelClient : ISafeZoneLocationProfileClient, IFaultable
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

            /// <summary>
            /// The query's destination comes from the profile's own SafeZoneId, so the id set by
            /// the builder decides where activation is sent.
            /// </summary>
            public Task ActivateAsync([NotNull] XSafeZoneLocationProfile request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(
                    XFragment<XQuery>.Build.SetRequest((XElement) request, request.SafeZoneId),
                    asyncOptions
                );
            }

            /// <summary>
            /// The handler sees only server messages of the profile type, and disposing the
            /// returned handle ends the subscription.
            /// </summary>
            public IDisposable SubscribeLocationProfile(Action<XSafeZoneLocationProfile> action)
            {
                return _channel.Stanzas
                    .OnServerMessage<XSafeZoneLocationProfile>().Subscribe(action);
            }

            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
            {
                return _channel.StateChanged.Subscribe(action);
            }

            public XChannelState ChannelState => _channel.State;
        }
    }
}
