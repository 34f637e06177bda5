/*
 * Pages through the tips of one safe zone with result set management. The base pager gets the
 * queryable and the request's SafeZoneId. This class supplies it with two hooks: one builds a
 * request for a given RSM set, and the other reads tips out of a response.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using System.Reactive;
using System.Reactive.Linq;

using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Application;
using SolteLio.SafeZone.Tips.Protocol;

namespace SolteLio.SafeZone.Tips.Service
{
    public class GetTipsPageable : RsmPageable<XSafeZoneTip>
    {
        #region "Fields"

        private readonly XSafeZoneTips _request;

        #endregion

        #region "Constructors"

        public GetTipsPageable([NotNull] XSafeZoneTips request, [NotNull] IXQueryable queryable)
            : base(queryable, request.SafeZoneId)
        {
            // The request is kept through AsSealed, and CreateRequest never changes it. Each
            // request is built from a deep clone instead.
            _request = request.AsSealed();
        }

        #endregion

        #region "RsmPageable<XSafeZoneTip>"

        protected override XElement CreateRequest(XRsmSet rsmSet)
        {
            // Only RsmSet is replaced on the clone, so every request repeats the original
            // request's other content and differs only in its paging window.
            return _request.DeepClone(x => x.RsmSet = rsmSet);
        }

        protected override IEnumerable<XSafeZoneTip> GetItems([NotNull] XElement response)
        {
            // The response is cast to XSafeZoneTips, and its Tips become the items of the page.
            return ((XSafeZoneTips)response).Tips;
        }

        #endregion
    }
}
