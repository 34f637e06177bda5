/*
 * Fetches SafeZone message events page by page through the result-set-management base class. The
 * constructor keeps a sealed copy of the events request, CreateRequest turns it into one request
 * per result set, and GetItems pulls the events out of each reply.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.ResultSetManagement.Application;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.SafeZone.Messages.Protocol;
using SolteLio.Xml.Linq;
using static Validate;

namespace SolteLio.SafeZone.Messages.Service
{
    public class GetEventsPageable : RsmPageable<XSafeZoneMessageEvent>
    {
        private readonly XSafeZoneMessageEvents _request;

        public GetEventsPageable([NotNull] XSafeZoneMessageEvents request, IXQueryable queryable) : base(queryable,
            request.SafeZoneId)
        {
            Argument.Assert.NotNull(request, nameof(request));
            _request = request.AsSealed();
        }

        protected override XElement CreateRequest(XRsmSet rsmSet)
        {
            // Deep-cloning leaves the stored sealed request untouched, so every page request
            // starts from the same original with only its RsmSet changed.
            return _request.DeepClone(x => x.RsmSet = rsmSet);
        }

        protected override IEnumerable<XSafeZoneMessageEvent> GetItems(XElement response)
        {
            Argument.Assert.NotNull(response, nameof(response));
            return ((XSafeZoneMessageEvents)response).Events;
        }
    }
}
