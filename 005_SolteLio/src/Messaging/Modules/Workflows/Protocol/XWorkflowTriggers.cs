/*
 * Holds the list of workflow triggers for a service and lets callers enumerate the element
 * directly with foreach.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.Workflows.Protocol
{
    [PublicAPI]
    public class XWorkflowTriggers : XFragment<XWorkflowTriggers>, IEnumerable<XWorkflowTrigger>
    {
        private static readonly XName ServiceIdName = "service";

        public static readonly XName XName = XWorkflowNames.Namespace.GetName("triggers");

        public static explicit operator XWorkflowTriggers([NotNull] XElement value)
        {
            return Cast(value);
        }

        [NotNull]
        public XServerId ServiceId
        {
            get { return Get<XServerId>(ServiceIdName); }
            set { Set(ServiceIdName, value); }
        }

        [NotNull]
        public IEnumerable<XWorkflowTrigger> Triggers
        {
            // Each read gathers the trigger children afresh through GetAll; the setter hands the
            // whole sequence to the base Set.
            get { return GetAll<XWorkflowTrigger>(); }
            set { Set<XWorkflowTrigger>(value); }
        }

        public override void ArgumentValidate(string context)
        {
            // Validation covers the triggers collection under the given context; ServiceId is not
            // checked.
            Argument.IsValid(context, "Triggers", Triggers);
        }

        #region IEnumerable implementation

        public IEnumerator<XWorkflowTrigger> GetEnumerator()
        {
            // Both enumerators defer to Triggers, so every enumeration reflects the element's
            // current children.
            return Triggers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
