/*
 * Pages through a SafeZone's users by sending the given request to its SafeZoneId, one result-set
 * window at a time. The stored request is sealed once, and each page sends a modified clone of it.
 * Items are read from the response as an XSafeZoneUsers list.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.ResultSetManagement.Application;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Threading.Tasks;
using SolteLio.SafeZone.Users.Protocol;

namespace SolteLio.SafeZone.Users.Service
{
    public class GetUsersPageable : RsmPageable<XSafeZoneUser>
    {
        public GetUsersPageable([NotNull] XSafeZoneUsers request, [NotNull] IXQueryable queryable)
            : base(queryable, request.SafeZoneId, null)
        {
            _request = request.AsSealed();
        }

        protected override XElement CreateRequest(XRsmSet rsmSet)
        {
            // Each window is applied to a clone, so the stored request stays unchanged between
            // pages.
            return _request.DeepClone(x => x.RsmSet = rsmSet);
        }

        protected override IEnumerable<XSafeZoneUser> GetItems([NotNull] XElement response)
        {
            // ReSharper disable once HeapView.BoxingAllocation
            return ((XSafeZoneUsers)response).Users;
        }

        private readonly XSafeZoneUsers _request;
    }
}
