/*
 * Adapts an XPubsubItems request to result-set paging. For each requested window, CreateRequest
 * turns the stored request into a pubsub element carrying that rsm set. For each response,
 * GetItems extracts the returned items.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.PublishSubscribe.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Application;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Stanzas;

namespace SolteLio.Messaging.Modules.PublishSubscribe.Service
{
    public class GetItemsPageable : RsmPageable<XPubsubItem>
    {
        #region Constructors

        public GetItemsPageable([NotNull] XServerId serviceId, [NotNull] XPubsubItems request, [NotNull] IXQueryable queryable)
            : base(queryable, serviceId)
        {
            // Holds a sealed form of the request so every page is built from the same criteria.
            _request = request.AsSealed();
        }

        #endregion

        #region Overrides

        /// <inheritdoc />
        protected override XElement CreateRequest(XRsmSet rsmSet)
        {
            return _request.ToPubsub(rsmSet);
        }

        /// <inheritdoc />
        protected override IEnumerable<XPubsubItem> GetItems([NotNull] XElement response)
        {
            // A failed cast, an absent items element or an absent list all give an empty sequence
            // rather than null.
            var items = ((XPubsub)response)?.Items?.Items ?? Enumerable.Empty<XPubsubItem>();
            return items;
        }

        #endregion

        #region Fields

        private readonly XPubsubItems _request;

        #endregion
    }
}
