/*
 * Pages through a workflow listing using result set management. The RsmPageable base drives
 * paging: for each page it asks CreateRequest for a request carrying that page's RSM set and
 * passes each response to GetItems for the workflows in it. The caller's request is stored once,
 * sealed, and serves as the template for every page.
 */
using System.Collections.Generic;
using static Validate;
using System.Xml.Linq;

using SolteLio.Annotations;
using SolteLio.Diagnostics;
using SolteLio.Messaging.Modules.ResultSetManagement.Application;
using SolteLio.Messaging.Channels;
using SolteLio.Messaging.Modules.Workflows.Protocol;

namespace SolteLio.Messaging.Modules.Workflows.Service
{
    /// <threadsafety static="true" instance="false"/>
    public class GetWorkflowsPageable : RsmPageable<XWorkflow>
    {
        #region -- Constructors --

        /// <exception cref="System.ArgumentNullException"><paramref name="request"/> is <see langword="null"/>.</exception>
        public GetWorkflowsPageable([NotNull] XWorkflows request, IXQueryable queryable)
            : base(queryable)
        {
            Argument.IsNotNull(request, nameof(request));

            // Each page request is a deep clone of this stored copy, so later changes to the
            // caller's object are not seen by paging.
            _request = request.AsSealed();
        }

        #endregion

        #region -- Base Class Overrides --

        protected override XElement CreateRequest(Messaging.Modules.ResultSetManagement.Protocol.XRsmSet rsmSet)
        {
            // Only RsmSet is replaced on the clone, so every other query field stays identical
            // across pages.
            return (XElement) _request.DeepClone(x => x.RsmSet = rsmSet);
        }

        protected override IEnumerable<XWorkflow> GetItems([NotNull] XElement response)
        {
            Argument.IsNotNull(response, nameof(response));

            // The response must convert to XWorkflows; its Workflows children are the page's
            // items.
            XWorkflows workflows = Argument.CastEx<XWorkflows>(response, "response");

            return workflows.Workflows;
        }

        #endregion

        #region -- Private Fields --

        private readonly XWorkflows _request;

        #endregion
    }
}
