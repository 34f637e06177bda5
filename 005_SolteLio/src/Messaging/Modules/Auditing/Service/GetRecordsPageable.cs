using System.Collections.Generic;
using System.Xml.Linq;
using static Validate;
using SolteLio.Annotations;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Auditing.Protocol;
using SolteLio.Messaging.Modules.ResultSetManagement.Application;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;

namespace SolteLio.Messaging.Modules.Auditing.Service
{
    /// <summary>
    ///     A specialized <see cref="RsmPageable{T}" /> for returning collections of
    ///     <see cref="XAuditRecord" /> using a <see cref="XAuditRecords" /> request.
    /// </summary>
    /// <seealso cref="XAuditRecords" />
    /// <seealso cref="XAuditRecord" />
    /// <seealso cref="RsmPageable{T}" />
    /// <seealso cref="XRsmSet" />
    /// <seealso cref="IRsmPageable{T}" />
    [PublicAPI]
    public class GetRecordsPageable :
        RsmPageable<XAuditRecord>
    {
        private readonly XAuditRecords _request; // immutable

        /// <summary>
        ///     Constructs a pageable object based on a request.
        /// </summary>
        /// <param name="request">
        ///     The data request to make pageable. The request is expected
        ///     to not have the <see cref="XRsmSet" /> element.
        /// </param>
        /// <param name="queryable">
        ///     The object used to query for results. This parameter
        ///     cannot be <c>null</c>.
        /// </param>
        public GetRecordsPageable(
            [NotNull] XAuditRecords request,
            [NotNull] IXQueryable queryable
        ) : base(queryable, request.ServiceId)
        {
            // The base constructor reads request.ServiceId before these checks run, so a null
            // request fails there first.
            Argument.ValidateIsNotNull(request, "request");
            Argument.ValidateIsNotNull(queryable, "queryable");

            // Sealing the request lets every page start from the same base request, so later
            // changes by the caller do not affect pages.
            _request = request.AsSealed(); // make immutable
        }

        protected override XElement CreateRequest(XRsmSet rsmSet)
        {
            // Each page works on a deep clone, because the sealed original cannot be changed; only
            // RsmSet differs from page to page.
            return _request
                .DeepClone(x => { x.RsmSet = rsmSet; });
        }

        protected override IEnumerable<XAuditRecord> GetItems([NotNull] XElement response)
        {
            Argument.ValidateIsNotNull(response, "response");

            // The cast assumes each response is an XAuditRecords element.
            var result = ((XAuditRecords) response)
                .Records;

            return result;
        }
    }
}
