/*
 * Pages through the check-ins listed by an XSafeZoneCheckIns request. The base class takes the
 * queryable and the request's safe zone id and calls CreateRequest and GetItems for each page.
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

    public class GetCheckInsPageable : RsmPageable<XSafeZoneCheckIn>
    {
        private readonly XSafeZoneCheckIns _request;

        public GetCheckInsPageable([NotNull] XSafeZoneCheckIns request, IXQueryable queryable)
            : base(
                queryable,
                request.SafeZoneId
            )
        {
            _request = request.AsSealed();
        }

        /// <summary>
        /// Clones the sealed request and sets only RsmSet on the copy, so every page repeats the
        /// same query and differs only in its paging set.
        /// </summary>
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
            return ((XSafeZoneCheckIns) response).CheckIns;
        }
    }
}
