/*
 * Pages through check-in history with result-set management. The base class is given the queryable
 * and the request's safe zone id, then asks CreateRequest for each page's request and GetItems for
 * the check-ins in each response.
 */
namespace SolteLio.SafeZone.CheckIns.Service
{
    using System.Collections.Generic;
    using System.Xml.Linq;
    using Messaging;
    using Messaging.Channels;
    using Messaging.Modules.ResultSetManagement.Application;
    using Messaging.Modules.ResultSetManagement.Protocol;
    using PostSharp.Patterns.Contracts;
    using Protocol;

    public class GetCheckInHistoryPageable : RsmPageable<XSafeZoneCheckIn>
    {
        private readonly XSafeZoneCheckInHistory _request;

        public GetCheckInHistoryPageable([NotNull] XSafeZoneCheckInHistory request, IXQueryable queryable)
            : base(
                queryable,
                request.SafeZoneId
            )
        {
            // Kept sealed and never changed here; each page gets a deep clone instead.
            _request = request.AsSealed();
        }

        protected override XElement CreateRequest(XRsmSet rsmSet)
        {
            return _request
                .DeepClone(
                    x =>
                    {
                        x.RsmSet = rsmSet;
                    }
                );
        }

        protected override IEnumerable<XSafeZoneCheckIn> GetItems([NotNull] XElement response)
        {
            // The response is cast to a history element, and only its CheckIns are returned as the
            // page's items.
            return ((XSafeZoneCheckInHistory) response).CheckIns;
        }
    }
}
