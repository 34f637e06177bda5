/*
 * Exposes a workflow XML element as typed properties, each read and written through the base
 * fragment's Get/Set helpers against an attribute or child element name declared further down.
 * Several properties fall back to a legacy name when reading but write only the current name, so a
 * legacy value stays in place and is hidden once the current one is set. ArgumentValidate checks
 * the required parts. The explicit conversion lets a raw XElement be treated as an XWorkflow.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;

using SolteLio.Annotations;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.Messaging.Modules.Workflows.Protocol
{
    public class XWorkflow : XFragment<XWorkflow>
    {
        public const string JName = "wf_workflow";

        #region -- Base Class Overrides --

        /// <summary>
        /// Checks each required attribute, then the children: Conditions may be empty but each must
        /// pass its own validation, while Actions must be non-empty and each must be valid. The
        /// context string is handed on to both IsValid calls.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull(nameof(ServiceId), ServiceId);
            Argument.IsNotNull(nameof(Id), Id);
            
            Argument.IsNotNull(nameof(TriggerType), TriggerType);
            Argument.IsNotEmpty(nameof(Name), Name);
      
            Argument.IsValid(context, "Conditions", Conditions);

            Argument.IsNotEmpty(nameof(Actions), Actions);
            Argument.IsValid(context, "Actions", Actions);
        }

        #endregion

        #region -- Public Static Operators --

        /// <summary>
        /// Delegates to the base Cast, so conversion rules come from XFragment rather than from
        /// this class.
        /// </summary>
        public static explicit operator XWorkflow(XElement value)
        {
            return Cast(value);
        }

        #endregion

        #region -- Public Properties --
        #pragma warning disable 1591

        // Attributes

        public XServerId ServiceId
        {
            get { return Get<XServerId>(ServiceIdName); }

            set { Set(ServiceIdName, value); }
        }

        public XStringId Id
        {
            get { return Get<XStringId>(IdName); }

            set { Set(IdName, value); }
        }

        public bool IsDisabled
        {
            // A missing attribute reads as false.
            get { return Get<bool?>(IsDisabledName) ?? default(bool); }

            // False is passed as null rather than false, so false and absent read back the same
            // through the getter.
            set { Set(IsDisabledName, value ? true : (bool?) null); }
        }

        public string TriggerType
        {
            get { return Get<string>(TriggerTypeName); }

            set { Set(TriggerTypeName, value); }
        }
        
        // Child Elements

        public XDataForm TriggerParams
        {
            get { return Get<XDataForm>(); }

            set { Set(value); }
        }

        public string Name
        {
            // Reads the "name" attribute and only falls back to "desc" when "name" is absent. The
            // setter writes "name" only, so any existing "desc" value stays but is no longer
            // returned.
            get { return Get<string>(NameName) ?? Get<string>(NameLegacyName); }

            set { Set(NameName, value); }
        }

        public string Summary
        {
            // The namespaced summary child element wins; otherwise the unqualified "summary" name
            // is read through Get, the same helper the attributes use. Writes go only to the
            // namespaced element.
            get { return GetElem<string>(SummaryName) ?? Get<string>(LegacySummaryName); }

            set { SetElem(SummaryName, value); }
        }

        public DateTimeOffset? RunLastQueued
        {
            get { return Get<DateTimeOffset?>(RunLastQueuedName); }

            set { Set(RunLastQueuedName, value); }
        }

        public DateTimeOffset? RunLastCompleted
        {
            get { return Get<DateTimeOffset?>(RunLastCompletedName); }

            set { Set(RunLastCompletedName, value); }
        }

        public IEnumerable<XWorkflowLinkedCondition> Conditions
        {
            get { return GetAll<XWorkflowLinkedCondition>(); }

            set { Set(value); }
        }

        public IEnumerable<XWorkflowLinkedAction> Actions
        {
            get { return GetAll<XWorkflowLinkedAction>(); }

            set { Set(value); }
        }

        #pragma warning restore 1591
        #endregion

        #region -- Private Static Fields --

        private static readonly XName ServiceIdName             = "service";
        private static readonly XName IdName                    = "id";
        private static readonly XName IsDisabledName            = "disabled";

        private static readonly XName TriggerTypeName           = "trigger";


        private static readonly XName NameName                  = "name";
        private static readonly XName NameLegacyName            = "desc";
        private static readonly XName RunLastQueuedName         =  "run-last-queued";
        private static readonly XName RunLastCompletedName      =  "run-last-completed";

        /// <summary>
        /// The namespaced name differs from LegacySummaryName in namespace alone, which is what
        /// lets the getter tell the current element from the legacy form.
        /// </summary>
        private static readonly XName SummaryName = XWorkflowNames.Namespace.GetName("summary");
        private static readonly XName LegacySummaryName = "summary";

        #endregion
        
        /// <summary>
        /// Lists the child names in sequence: summary, conditions, actions, then trigger
        /// parameters. Nothing in this file reads it; [UsedImplicitly] tells analyzers it is
        /// reached without a direct reference.
        /// </summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
        {
            SummaryName,
            XWorkflowLinkedCondition.XName,
            XWorkflowLinkedAction.XName,
            XDataForm.XName
        };

        #region -- Public Static Fields --

        /// <summary>
        /// Namespace-qualified name for <see cref="XWorkflow"/> element type.
        /// </summary>
        public static readonly XName XName = XWorkflowNames.Namespace.GetName("workflow");

        #endregion

        #region -- Constructors --

        public XWorkflow()
        {
        }

        #endregion
    }
}
