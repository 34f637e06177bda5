/*
 * Adapts an IXChannel, or an IXQueryable wrapped in a new XChannel, to ISafeZoneSmsAuthClient. The
 * private ChannelClient turns each auth call into an XQuery sent over the channel. Generation is a
 * set query whose task carries no value. Retrieval is a get query whose response payload is cast
 * back to XSafeZoneSmsAuth. Fault and state members delegate straight to the same channel, so the
 * client reports exactly the channel's condition.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;

using PostSharp.Patterns.Contracts;

using SolteLio.Diagnostics;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using SolteLio.Reactive;
using SolteLio.SafeZone.Sms.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.Sms.Service
{
    public static class XChannelExtensions
    {
        public static ISafeZoneSmsAuthClient AsSafeZoneSmsAuthClient([NotNull] this IXQueryable queryable)
        {
            return new ChannelClient(new XChannel(queryable));
        }

        public static ISafeZoneSmsAuthClient AsSafeZoneSmsAuthClient([NotNull] this IXChannel channel)
        {
            return new ChannelClient(channel);
        }

        /// <summary>
        /// Holds no state beyond the channel, so several clients built on one channel observe the
        /// same faults and state.
        /// </summary>
        class ChannelClient :
            ISafeZoneSmsAuthClient,
            IFaultable
        {
            readonly IXChannel _channel;

            public ChannelClient(IXChannel channel)
            {
                _channel = channel;
            }

            #region Channel
            /// <summary>
            /// Handlers are registered on the channel itself rather than stored here.
            /// </summary>
            public void OnFaulted([NotNull] Action<AggregateException> action)
            {
                _channel.OnFaulted(action);
            }

            public Boolean IsFaulted => _channel.IsFaulted;

            #endregion
            #region Queries
            public Task GenerateAuthAsync([NotNull] XSafeZoneSmsAuth request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.SetRequest(request), asyncOptions);
            }

            public Task<XSafeZoneSmsAuth> GetAuthAsync([NotNull] XSafeZoneSmsAuth request, AsyncOptions asyncOptions)
            {
                // The cast expects the response to carry an XSafeZoneSmsAuth payload; any other
                // payload type raises an InvalidCastException when the result is produced.
                return _channel.QueryAsync(XQuery.Build.GetRequest(request), asyncOptions).ToResult(x => (XSafeZoneSmsAuth)x.RequestOrResponse);
            }

            #endregion
            #region Channel State

            /// <summary>
            /// The returned subscription must be disposed to stop receiving state changes.
            /// </summary>
            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
            {
                return _channel.StateChanged.Subscribe(action);
            }

            public XChannelState ChannelState => _channel.State;

            #endregion
        }
    }
}
