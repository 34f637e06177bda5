/*
 * Wraps a workflow trigger element with a required type and description, three flags and an
 * optional parameters data form. ArgumentValidate checks the type and description before use.
 */
using System.Xml.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Annotations;
using SolteLio.Xml.Linq;

namespace SolteLio.Messaging.Modules.Workflows.Protocol
{
    [PublicAPI]
    public class XWorkflowTrigger : XFragment<XWorkflowTrigger>
    {
        private static readonly XName TypeName = "type";
        private static readonly XName IsDeprecatedName = "deprecated";
        private static readonly XName IsHiddenName = "hidden";
        private static readonly XName IsDisabledName = "disabled";
        private static readonly XName DescriptionName = "desc";

        public static readonly XName XName = XWorkflowNames.Namespace.GetName("trigger");

        public static explicit operator XWorkflowTrigger([NotNull] XElement value)
        {
            return Cast(value);
        }

        [NotNull]
        public string Type
        {
            get { return Get<string>(TypeName); }
            set { Set(TypeName, value); }
        }

        [NotNull]
        public string Description
        {
            get { return Get<string>(DescriptionName); }
            set { Set(DescriptionName, value); }
        }

        /// <summary>
        /// An absent value reads as false. The setter passes true for true and null for false, so a
        /// false flag is stored the same way as one never set. The same pattern applies to IsHidden
        /// and IsDisabled.
        /// </summary>
        public bool IsDeprecated
        {
            get { return Get<bool?>(IsDeprecatedName) ?? false; }
            set { Set(IsDeprecatedName, value ? true : (bool?) null); }
        }

        public bool IsHidden
        {
            get { return Get<bool?>(IsHiddenName) ?? false; }
            set { Set(IsHiddenName, value ? true : (bool?) null); }
        }

        public bool IsDisabled
        {
            get { return Get<bool?>(IsDisabledName) ?? false; }
            set { Set(IsDisabledName, value ? true : (bool?) null); }
        }

        /// <summary>
        /// Located by its element type rather than by a name; null when no form is present.
        /// </summary>
        [CanBeNull]
        public XDataForm ParamsForm
        {
            get { return Get<XDataForm>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Type only needs to be non-null, whereas Description must also be non-empty; the flags
        /// and the form are not checked.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotNull("Type", Type);
            Argument.IsNotEmpty("Description", Description);
        }
    }
}
