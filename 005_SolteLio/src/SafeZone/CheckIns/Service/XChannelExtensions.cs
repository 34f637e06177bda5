/*
 * Adapts an IXQueryable or IXChannel into an ISafeZoneCheckInClient by wrapping the channel in a
 * private client class. Each operation builds an XQuery set or get request aimed at the request's
 * SafeZoneId and sends it through that one channel. Get calls cast the reply's RequestOrResponse
 * to the request's own type, and paged calls pass the request and channel to pageable objects.
 * Fault and state members forward straight to the wrapped channel, so the client shares its fault
 * and connection state.
 */
using System;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Stanzas;
using System.Reactive;
using System.Threading.Tasks;
using SolteLio.Collections.Generic;
using SolteLio.SafeZone.CheckIns.Protocol;
using SolteLio.Threading.Tasks;

namespace SolteLio.SafeZone.CheckIns.Service
{
    /// <summary>
    /// Extension methods for XChannel for Safe zone check ins services
    /// </summary>
    public static class XChannelExtensions
    {
        /// <summary>
        /// Retrieve a SafeZoneCheckInService channel from an XQueryable
        /// </summary>
        /// <param name="queryable"></param>
        /// <returns></returns>
        public static ISafeZoneCheckInClient AsSafeZoneCheckInClient([NotNull] this IXQueryable queryable)
        {
            // A new XChannel is created over the queryable on every call, so two calls give
            // clients over separate channel objects.
            return new ChannelClient(new XChannel(queryable));
        }

        /// <summary>
        /// Retrieve a SafeZoneCheckInService channel from an XChannel
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public static ISafeZoneCheckInClient AsSafeZoneCheckInClient([NotNull] this IXChannel channel)
        {
            return new ChannelClient(channel);
        }

        /// <summary>
        /// Keeps no state beyond the channel; every member delegates to it.
        /// </summary>
        class ChannelClient : ISafeZoneCheckInClient, IFaultable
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

            [Trace(AttributePriority = 1)]
            public Task CheckInAsync([NotNull] XSafeZoneCheckIn request, AsyncOptions asyncOptions)
            {
                // Check-in and check-out send set requests and return a plain Task, so no reply
                // payload is read back; the request's SafeZoneId addresses the query.
                return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            [Trace(AttributePriority = 1)]
            public Task CheckOutAsync([NotNull] XSafeZoneCheckOut request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.SetRequest(request, request.SafeZoneId), asyncOptions);
            }

            public IPageable<XSafeZoneCheckIn> GetCheckIns([NotNull] XSafeZoneCheckIns request)
            {
                // The pageable receives the request and this client's channel and fetches pages
                // through them.
                return new GetCheckInsPageable(request, _channel);
            }

            [Trace(AttributePriority = 1)]
            public Task<XSafeZoneCheckIns> GetCheckInsAsync([NotNull] XSafeZoneCheckIns request, AsyncOptions asyncOptions)
            {
                // The reply's RequestOrResponse is cast to XSafeZoneCheckIns, so a reply holding
                // another stanza type fails the cast.
                return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                               .ToResult(x => (XSafeZoneCheckIns) x.RequestOrResponse);
            }

            [Trace(AttributePriority = 1)]
            public Task<XSafeZoneCheckInHistory> GetHistoryAsync([NotNull] XSafeZoneCheckInHistory request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                               .ToResult(x => (XSafeZoneCheckInHistory) x.RequestOrResponse);
            }

            public IPageable<XSafeZoneCheckIn> GetHistory([NotNull] XSafeZoneCheckInHistory request)
            {
                return new GetCheckInHistoryPageable(request, _channel);
            }

            [Trace(AttributePriority = 1)]
            public Task<XSafeZoneCheckInSessions> GetSessionsAsync([NotNull] XSafeZoneCheckInSessions request, AsyncOptions asyncOptions)
            {
                return _channel.QueryAsync(XQuery.Build.GetRequest(request, request.SafeZoneId), asyncOptions)
                               .ToResult(x => (XSafeZoneCheckInSessions) x.RequestOrResponse);
            }

            public IPageable<XSafeZoneCheckInSession> GetSessions([NotNull] XSafeZoneCheckInSessions request)
            {
                return new GetCheckInSessionsPageable(request, _channel);
            }

            public IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action)
            {
                // The caller owns the returned IDisposable and disposes it to end the
                // subscription.
                return _channel.StateChanged.Subscribe(action);
            }

            /// <summary>
            /// Reads the channel's state at call time, while SubscribeChannelState reports later
            /// changes.
            /// </summary>
            public XChannelState ChannelState => _channel.State;
        }
    }
}
