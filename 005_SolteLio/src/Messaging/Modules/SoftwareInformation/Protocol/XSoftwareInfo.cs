using SolteLio.Annotations;
using SolteLio.Messaging.Diagnostics;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Xml.Linq;
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;
using System.Xml.Linq;
using PostSharp.Extensibility;

namespace SolteLio.Messaging.Modules.SoftwareInformation.Protocol
{
    /// <summary>
    /// A wrapper for software info stanza.
    /// </summary>
    [HasInheritedAttribute]
    public class XSoftwareInfo : XFragment<XSoftwareInfo>
    {
        /// <summary>
        /// JSON name for this fragment.
        /// </summary>
        public const string JName = "sw_softwareinfo";

        /// <summary>The order of elements for this fragment.</summary>
        [UsedImplicitly]
        private static readonly XName[] ElementOrder =
        {
            XDataForm.XName
        };

        /// <summary>Element name of XML element for the user id value property.</summary>
        private static readonly XName UserIdName = "user";

        /// <summary>Element name of XML element for the id value property.</summary>
        private static readonly XName IdName = "id";

        /// <summary>The name of the XML element for this stanza.</summary>
        public static readonly XName XName = XSoftwareInfoNames.Namespace.GetName("softwareinfo");

        /// <summary>
        /// Converts from an XML element to this typed fragment.
        /// </summary>
        /// <param name="value">The XML element to cast.</param>
        public static explicit operator XSoftwareInfo(XElement value)
        {
            // The cast wraps the given element under this type's name.
            return Cast(value);
        }

        /// <summary>
        /// Converts from an XML element to this typed fragment.
        /// </summary>
        /// <param name="value">The XML element to cast.</param>
        public static implicit operator XDataForm(XSoftwareInfo value)
        {
            // A null info converts to a null form instead of throwing.
            return value?.DataForm;
        }

        /// <summary>
        /// Gets or sets the (bare) JID of the account the information relates to.
        /// </summary>
        /// <value>The  JID of the account the information relates to, or <c>null</c> if not set.</value>
        public XAccountId UserId
        {
            get { return Get<XAccountId>(UserIdName); }
            set { Set(UserIdName, value); }
        }

        /// <summary>
        /// Gets or sets the identifier of the client instance in order to differentiate connected instances.
        /// </summary>
        /// <value>Identifier of the client instance.</value>
        public XStringId Id
        {
            get { return Get<XStringId>(IdName); }
            set { Set(IdName, value); }
        }

        /// <summary>
        /// Gets or sets a data form that contains the software identification information.
        /// </summary>
        public XDataForm DataForm
        {
            get { return Get<XDataForm>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Gets or sets the form field information container.
        /// </summary>
        [JsonProperty("x.fields")]
        public XSoftwareInfoFormFields Fields
        {
            // The fields are a typed view cast from this same element, so any change through them
            // is made to the underlying form.
            get { return (XSoftwareInfoFormFields)this; }
            // Assigning fields replaces the embedded data form.
            set { Set<XDataForm>(value); }
        }

        /// <inheritdoc />
        public override void ArgumentValidate(string context)
        {
            // The user, id and form are all required before the fragment is accepted; the base
            // checks run only after these pass.
            Argument.IsNotNull(nameof(UserId), UserId);
            Argument.IsNotNull(nameof(Id), Id);
            Argument.IsNotNull(nameof(DataForm), DataForm);
            base.ArgumentValidate(context);
        }
    }
}
