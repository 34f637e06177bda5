/*
 * Describes a sign-in mechanism for safe-zone users as a type string plus an optional data form.
 * Fields exposes that form through XSafeZoneUserMechanismFormFields, which inherits the SAML
 * identity-provider properties.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using Messaging;
    using Messaging.Modules.DataForms.Protocol;
    using Newtonsoft.Json;
    using System;
    using System.Xml.Linq;

    public class XSafeZoneUserMechanism : XFragment<XSafeZoneUserMechanism>
    {
        public string Type
        {
            get { return Get<string>(TypeName); }
            set { Set(TypeName, value); }
        }

        private static readonly XName TypeName = "type";

        public XDataForm DataForm
        {
            get { return Get<XDataForm>(); }
            set { Set(value); }
        }

        [JsonProperty("x.fields")]
        public XSafeZoneUserMechanismFormFields Fields
        {
            // Casts the fragment itself, so the wrapper is built over this parent rather than over
            // DataForm. By the cast shown below, a non-null fragment always gives a wrapper.
            get { return (XSafeZoneUserMechanismFormFields)this; }
            set { Set<XDataForm>(value); }
        }

        public static readonly XName XName = XSafeZoneUserNames.Namespace.GetName("mechanism");

        public override void ArgumentValidate(string context)
        {
            // Type must be non-empty in every context.
            Argument.IsNotEmpty(nameof(Type), Type);
        }

        public static explicit operator XSafeZoneUserMechanism(XElement value) => Cast(value);
    }
}
