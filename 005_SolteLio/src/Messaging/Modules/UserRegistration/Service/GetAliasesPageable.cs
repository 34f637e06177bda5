/*
 * Pages through alias lists: the base RsmPageable asks this class for each page's request, then
 * extracts that page's aliases from the reply.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.ResultSetManagement.Application;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Messaging.Modules.UserRegistration.Protocol;
using SolteLio.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Modules.UserRegistration.Service
{
    public class GetAliasesPageable : RsmPageable<XRegistrationAlias>
    {
        private readonly XRegistrationAliases _request;

        public GetAliasesPageable([NotNull] XRegistrationAliases request, IXQueryable queryable)
            : base(queryable)
        {
            // Sealed here so the stored template is not altered; every page starts from it.
            _request = request.AsSealed();
        }

        protected override XElement CreateRequest(XRsmSet rsmSet)
        {
            // Clones the sealed template and sets only the result-set block, so pages differ only
            // in RsmSet.
            return _request.DeepClone(x => x.RsmSet = rsmSet);
        }

        protected override IEnumerable<XRegistrationAlias> GetItems([NotNull] XElement response)
        {
            return ((XRegistrationAliases) response).Aliases;
        }
    }
}
