/*
 * Adapts an IXChannel, or an IXQueryable wrapped in a new XChannel, to IRegistrationClient. The
 * private ChannelClient forwards its fault and state members to the channel and answers GetAliases
 * with a GetAliasesPageable built from the request and that same channel.
 */
using System;
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.UserRegistration.Protocol;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.UserRegistration.Service {
    public static class XChannelExtensions {
        /// <summary>
        /// Each call wraps the queryable in its own new XChannel, so two clients made this way do
        /// not share a channel.
        /// </summary>
        public static IRegistrationClient AsRegistrationClient([NotNull] this IXQueryable queryable) {
            return new ChannelClient(new XChannel(queryable));
        }

        public static IRegistrationClient AsRegistrationClient([NotNull] this IXChannel channel) {
            return new ChannelClient(channel);
        }
        private class ChannelClient : IRegistrationClient, IFaultable {
            private readonly IXChannel _channel;

            public ChannelClient(IXChannel channel) {
                _channel = channel;
            }

            /// <summary>
            /// Fault handlers and IsFaulted come straight from the channel, so the client reports
            /// whatever faults the channel reports.
            /// </summary>
            public void OnFaulted([NotNull] Action<AggregateException> action) {
                _channel.OnFaulted(action);
            }

            public bool IsFaulted {
                get {
                    return _channel.IsFaulted;
                }
            }

            public IPageable<XRegistrationAlias> GetAliases([NotNull] XRegistrationAliases request) {
                return new GetAliasesPageable(request, _channel);
            }

            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action) {
                return _channel.StateChanged.Subscribe(action);
            }

            public XChannelState ChannelState {
                get {
                    return _channel.State;
                }
            }
        }
    }
}
