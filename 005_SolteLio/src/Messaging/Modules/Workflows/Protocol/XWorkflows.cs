/*
 * Holds a page of workflows for a service, with an optional result-set block for paging, and makes
 * the element enumerable over its workflows.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Messaging.Modules.ResultSetManagement.Protocol;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.Workflows.Protocol
{
    [PublicAPI]
    public class XWorkflows : XFragment<XWorkflows>, IEnumerable<XWorkflow>
    {
        private static readonly XName ServiceIdName = "service";

        /// <summary>
        /// Lists workflow elements ahead of the result-set element; nothing in this class reads it.
        /// </summary>
        [UsedImplicitly] private static readonly XName[] ElementOrder = new[] {XWorkflow.XName, XRsmSet.XName};

        public static readonly XName XName = XWorkflowNames.Namespace.GetName("workflows");

        public static explicit operator XWorkflows([NotNull] XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Unlike ServiceId in XWorkflowTriggers, this has no NotNull marking, and ArgumentValidate
        /// does not check it.
        /// </summary>
        public XServerId ServiceId
        {
            get { return Get<XServerId>(ServiceIdName); }
            set { Set(ServiceIdName, value); }
        }

        [NotNull]
        public IEnumerable<XWorkflow> Workflows
        {
            get { return GetAll<XWorkflow>(); }
            set { Set<XWorkflow>(value); }
        }

        /// <summary>
        /// Null when the element carries no paging block.
        /// </summary>
        [CanBeNull]
        public XRsmSet RsmSet
        {
            get { return Get<XRsmSet>(); }
            set { Set<XRsmSet>(value); }
        }

        public override void ArgumentValidate(string context)
        {
            // Checks both the workflow list and the result-set block under the same context.
            Argument.IsValid(context, "Workflows", Workflows);
            Argument.IsValid(context, "RsmSet", RsmSet);
        }

        #region IEnumerable implementation

        public IEnumerator<XWorkflow> GetEnumerator()
        {
            return Workflows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
