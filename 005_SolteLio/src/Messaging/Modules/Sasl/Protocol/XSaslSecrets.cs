/*
 * XML fragment storing SASL credentials: id, mechanism and service as unqualified child values,
 * plus an embedded data form with the mechanism's own fields. ApiToken reads its name and token
 * from that form and writes them back into it.
 */
using System.Xml.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public class XSaslSecrets : XFragment<XSaslSecrets>
    {
        public const string JName = "sasl_secrets";
        private static readonly XName IdName = "id";
        private static readonly XName MechanismName = "mechanism";
        private static readonly XName ServiceName = "service";
        public static readonly XName XName = XSaslNames.Namespace.GetName("secrets");

        public static explicit operator XSaslSecrets(XElement value)
        {
            return Cast(value);
        }

        /// <summary>
        /// Lets secrets be passed where a data form is expected; null secrets give a null form.
        /// </summary>
        public static implicit operator XDataForm(XSaslSecrets value)
        {
            return value?.DataForm;
        }

        public string Id
        {
            get => Get<string>(IdName);
            set => Set(IdName, value);
        }

        public string Mechanism
        {
            get => Get<string>(MechanismName);
            set => Set(MechanismName, value);
        }

        public XServerId Service
        {
            get => Get<XServerId>(ServiceName);
            set => Set(ServiceName, value);
        }

        public XDataForm DataForm
        {
            // The form has no child name; it is found by its type alone.
            get => Get<XDataForm>();
            set => Set(value);
        }

        /// <summary>
        /// Requires a non-empty Id and Mechanism and a present DataForm; Service is not checked
        /// here.
        /// </summary>
        public override void ArgumentValidate(string context)
        {
            Argument.IsNotEmpty(nameof(Id), Id);
            Argument.IsNotEmpty(nameof(Mechanism), Mechanism);
            Argument.IsNotNull(nameof(DataForm), DataForm);
        }
    }
}
