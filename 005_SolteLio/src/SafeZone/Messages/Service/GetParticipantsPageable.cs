/*
 * Pages through safe-zone participants with Result Set Management. The base RsmPageable receives
 * the queryable and the request's SafeZoneId, and this class supplies how each page request is
 * built and how participants are taken from a response.
 */
namespace SolteLio.SafeZone.Messages.Service
{
    using SolteLio.Messaging;
    using SolteLio.Messaging.Channels;
    using SolteLio.Messaging.Modules.ResultSetManagement.Application;
    using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
    using SolteLio.SafeZone.Messages.Protocol;
    using PostSharp.Patterns.Contracts;
    using System.Collections.Generic;
    using System.Xml.Linq;

    public class GetParticipantsPageable
        : RsmPageable<XSafeZoneMessageParticipant>
    {
        private readonly XSafeZoneMessageParticipants _request;

        public GetParticipantsPageable([NotNull] XSafeZoneMessageParticipants request, IXQueryable queryable)
             : base(queryable, request.SafeZoneId)
        {
            // The request is sealed once and stored. Each page is built from a deep clone carrying
            // that page's RsmSet, so the stored request itself is never modified.
            _request = request.AsSealed();
        }

        protected override XElement CreateRequest(XRsmSet rsmSet)
            => _request.DeepClone(x => x.RsmSet = rsmSet);

        protected override IEnumerable<XSafeZoneMessageParticipant> GetItems([NotNull] XElement response)
        {
            // The raw response is cast to XSafeZoneMessageParticipants, and its Participants are
            // returned as the items of the page.
            var response2 = (XSafeZoneMessageParticipants)response;

            var participants = response2.Participants;

            return participants;
        }
    }
}
