/*
 * Reuses the SAML identity-provider form properties for a safe-zone user mechanism without adding
 * fields. It supplies its own Empty instance, constructors and explicit casts, so callers get the
 * derived type back instead of the base type.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using Messaging;
    using Messaging.Modules.DataForms.Protocol;
    using Messaging.Modules.Saml.Protocol;
    using Newtonsoft.Json;
    using PostSharp.Patterns.Contracts;
    using XDataForm = Messaging.Modules.DataForms.Protocol.XDataForm;

    public class XSafeZoneUserMechanismFormFields : XSamlIdentityProviderFormFields
    {
        /// <summary>
        /// Hides the base Empty with a separate empty form, marked with AsSealed and typed as this
        /// class.
        /// </summary>
        public new static readonly XSafeZoneUserMechanismFormFields Empty
            = new XSafeZoneUserMechanismFormFields(new Messaging.Modules.DataForms.Protocol.XDataForm().AsSealed());

        /// <summary>
        /// These casts are needed because the base casts would return
        /// XSamlIdentityProviderFormFields. A null input gives null, and the XDataForm alias at the
        /// top ties the constructor parameter to the DataForms type.
        /// </summary>
        public static explicit operator XSafeZoneUserMechanismFormFields(XFragment parent)
        {
            return parent != null ? new XSafeZoneUserMechanismFormFields(parent) : null;
        }

        public static explicit operator XSafeZoneUserMechanismFormFields(Messaging.Modules.DataForms.Protocol.XDataForm dataForm)
        {
            return dataForm != null ? new XSafeZoneUserMechanismFormFields(dataForm) : null;
        }

        public XSafeZoneUserMechanismFormFields() {}

        public XSafeZoneUserMechanismFormFields([NotNull] XDataForm dataForm) : base(dataForm) {}

        public XSafeZoneUserMechanismFormFields([NotNull] XFragment parent) : base(parent) {}
    }
}
