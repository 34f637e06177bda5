/*
 * Pages through a safe-zone alert history query. The base pager supplies each result-set window,
 * and the sealed request is cloned with that window attached to build each outgoing request. Each
 * response is cast back to an alert history, and its alerts become that page's items.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.ResultSetManagement.Application;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.SafeZone.Alerts.Protocol;

namespace SolteLio.SafeZone.Alerts.Service
{
    public class GetAlertHistoryPageable : RsmPageable<XSafeZoneAlert>
    {
        readonly XSafeZoneAlertHistory _request;

        public GetAlertHistoryPageable([NotNull] XSafeZoneAlertHistory request, [NotNull] IXQueryable queryable) :
            base(queryable, request.SafeZoneId, null)
        {
            _request = request.AsSealed();
        }

        protected override XElement CreateRequest(XRsmSet rsmSet)
        {
            // The stored request is never changed; every page gets its own copy.
            return _request.DeepClone(x => x.RsmSet = rsmSet);
        }

        protected override IEnumerable<XSafeZoneAlert> GetItems([NotNull] XElement response)
        {
            return ((XSafeZoneAlertHistory)response).Alerts;
        }
    }
}
