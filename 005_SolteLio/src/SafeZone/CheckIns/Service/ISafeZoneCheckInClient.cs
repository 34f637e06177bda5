/*
 * Client contract for the check-in service: it checks in and out and reads check-ins, history and
 * sessions. Each query comes both as a task taking AsyncOptions that returns one reply object and
 * as an IPageable over the same request type. ChannelState and SubscribeChannelState expose
 * channel health, and IFaultable is inherited.
 */
using System;
using System.Threading.Tasks;
using SolteLio.Collections.Generic;
using SolteLio.Messaging.Channels;
using SolteLio.SafeZone.CheckIns.Protocol;
using SolteLio.Threading.Tasks;
using PostSharp.Extensibility;
using PostSharp.Patterns.Contracts;

namespace SolteLio.SafeZone.CheckIns.Service
{
    [HasInheritedAttribute]
    public interface ISafeZoneCheckInClient : IFaultable
    {
        Task CheckInAsync([NotNull] XSafeZoneCheckIn request, AsyncOptions asyncOptions);

        Task CheckOutAsync([NotNull] XSafeZoneCheckOut request, AsyncOptions asyncOptions);

        XChannelState ChannelState { get; }

        IPageable<XSafeZoneCheckIn> GetCheckIns([NotNull] XSafeZoneCheckIns request);

        Task<XSafeZoneCheckIns> GetCheckInsAsync([NotNull] XSafeZoneCheckIns request, AsyncOptions asyncOptions);

        Task<XSafeZoneCheckInHistory> GetHistoryAsync([NotNull] XSafeZoneCheckInHistory request, AsyncOptions asyncOptions);

        IPageable<XSafeZoneCheckIn> GetHistory([NotNull] XSafeZoneCheckInHistory request);

        Task<XSafeZoneCheckInSessions> GetSessionsAsync([NotNull] XSafeZoneCheckInSessions request, AsyncOptions asyncOptions);

        /// <summary>
        /// Sessions page as XSafeZoneCheckInSession items, not XSafeZoneCheckIn like the other two
        /// queries.
        /// </summary>
        IPageable<XSafeZoneCheckInSession> GetSessions([NotNull] XSafeZoneCheckInSessions request);

        IDisposable SubscribeChannelState([NotNull] Action<XChannelState> action);
    }
}
