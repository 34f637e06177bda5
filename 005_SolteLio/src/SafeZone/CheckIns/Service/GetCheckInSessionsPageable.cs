/*
 * Pages through check-in sessions with result-set management. The base class takes the queryable
 * and the request's safe zone id and calls CreateRequest and GetItems once per page.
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

    public class GetCheckInSessionsPageable : RsmPageable<XSafeZoneCheckInSession>
    {
        private readonly XSafeZoneCheckInSessions _request;

        public GetCheckInSessionsPageable([NotNull] XSafeZoneCheckInSessions request, IXQueryable queryable)
            : base(
                queryable,
                request.SafeZoneId
            )
        {
            // Stored as passed, without AsSealed, so each page's DeepClone copies whatever state
            // the request object holds when that page is requested.
            _request = request;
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

        protected override IEnumerable<XSafeZoneCheckInSession> GetItems([NotNull] XElement response)
        {
            return ((XSafeZoneCheckInSessions) response).Items;
        }
    }
}
