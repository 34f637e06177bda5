namespace SolteLio.SafeZone.Tips.Service
{
    using System;
    using System.Threading.Tasks;
    using System.Xml.Linq;

    using SolteLio.Collections.Generic;
    using SolteLio.Messaging;
    using SolteLio.Messaging.Channels;
    using SolteLio.Messaging.Stanzas;
    using SolteLio.SafeZone.Tips.Protocol;
    using SolteLio.Threading.Tasks;

    using PostSharp.Patterns.Contracts;

    /// <summary>
    /// Provides extensions for the general purpose <see cref="SolteLio.Messaging.Channels.IXChannel"/>.
    /// </summary>
    public static class XChannelExtensions
    {
        /// <summary>
        /// Returns an <see cref="ISafeZoneTipClient"/> over a channel for communicating tips.
        /// </summary>
        /// <param name="queryable">
        /// The platform-independent messaging instance to use.
        /// </param>
        public static ISafeZoneTipClient AsSafeZoneTipClient([NotNull] this IXQueryable queryable)
        {
            // A queryable is first wrapped in a new XChannel, so each call here creates a separate
            // channel over the same queryable.
            return new ChannelClient(new XChannel(queryable));
        }

        /// <summary>
        /// Returns an <see cref="ISafeZoneTipClient"/> over a channel for communicating tips.
        /// </summary>
        /// <param name="channel">
        /// The platform-independent messaging instance to use.
        /// </param>
        public static ISafeZoneTipClient AsSafeZoneTipClient([NotNull] this IXChannel channel)
        {
            return new ChannelClient(channel);
        }

        /// <summary>
        /// The channel client.
        /// </summary>
        private class ChannelClient : ISafeZoneTipClient, IFaultable
        {
            /// <summary>
            /// The channel used to communicate with the underlying service.
            /// </summary>
            private readonly IXChannel _channel;

            /// <summary>
            /// Initializes a new instance of the <see cref="ChannelClient"/> class.
            /// </summary>
            /// <param name="channel">
            /// The channel used to communicate with the underlying service.
            /// </param>
            public ChannelClient(IXChannel channel)
            {
                // The channel is stored as given and used by every call; nothing here checks it
                // for null.
                _channel = channel;
            }

            /// <inheritdoc/>
            public void OnFaulted([NotNull] Action<AggregateException> action)
            {
                // Fault handlers are registered on the shared channel, so they also see faults
                // raised by other users of that channel.
                _channel.OnFaulted(action);
            }

            /// <inheritdoc/>
            public bool IsFaulted => _channel.IsFaulted;

            /// <inheritdoc/>
            public Task<XSafeZoneTipCategories> GetCategoriesAsync([NotNull] XSafeZoneTipCategories request, AsyncOptions asyncOptions)
            {
                // Categories go out as a get request addressed by the request's SafeZoneId, with
                // null passed as the final argument; the response is cast back to the same type as
                // the request, so the element type sent fixes the element type expected back.
                return _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest((XElement)request, request.SafeZoneId, null), asyncOptions).ToResult(x => (XSafeZoneTipCategories)x.RequestOrResponse);
            }

            /// <inheritdoc/>
            public Task<XSafeZoneTipResolution> GetResolutionAsync([NotNull] XSafeZoneTipResolution request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest((XElement)request, request.SafeZoneId, null), asyncOptions).ToResult(x => (XSafeZoneTipResolution)x.RequestOrResponse);
            }

            /// <inheritdoc/>
            public Task<XSafeZoneTip> GetTipAsync([NotNull] XSafeZoneTip request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest((XElement)request, request.SafeZoneId, null), asyncOptions).ToResult(x => (XSafeZoneTip)x.RequestOrResponse);
            }

            /// <inheritdoc/>
            public Task<XSafeZoneTips> GetTipsAsync([NotNull] XSafeZoneTips request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XFragment<XQuery>.Build.GetRequest((XElement)request, request.SafeZoneId, null), asyncOptions).ToResult(x => (XSafeZoneTips)x.RequestOrResponse);
            }

            /// <inheritdoc/>
            public IPageable<XSafeZoneTip> GetTips([NotNull] XSafeZoneTips request)
            {
                // Paging is delegated to GetTipsPageable, which gets the same channel, so pages
                // share this client's channel and its fault state.
                return new GetTipsPageable(request, _channel);
            }

            /// <inheritdoc/>
            public Task<XSafeZoneTip> RaiseAsync([NotNull] XSafeZoneTip request, AsyncOptions asyncOptions)
            {
                // Raising a tip differs from GetTipAsync only in building a set request instead of
                // a get request; the reply is read back as a tip.
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest((XElement)request, request.SafeZoneId, null), asyncOptions).ToResult(x => (XSafeZoneTip)x.RequestOrResponse);
            }

            /// <inheritdoc/>
            public Task SetResolutionAsync([NotNull] XSafeZoneTipResolution request, AsyncOptions asyncOptions)
            {
                // Unlike the other calls, the reply is not converted, so the returned task only
                // signals completion or failure of the set request.
                return _channel.QueryAsync(XFragment<XQuery>.Build.SetRequest((XElement)request, request.SafeZoneId, null), asyncOptions);
            }

            /// <inheritdoc/>
            public XChannelState ChannelState => _channel.State;
        }
    }
}
