/*
 * Sealed data-form field definitions for a SASL login form: a hidden field naming the mechanism
 * and a private text field for the password.
 */
using System.Linq;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.Messaging.Modules.Sasl.Protocol
{
    public static class XSaslFields
    {
        public static readonly XDataField<string> AuthenticationMechanism = new XDataField<string>
        {
            Name = "auth_mechanism",
            Type = "hidden",
            Description = "The authentication mechanism to use",
            Converter = values => (string)values.FirstOrDefault()
        }.AsSealed();


        public static readonly XDataField<string> Password = new XDataField<string>
        {
            Name = "password",
            Type = "text-private",
            Label = "Password",
            Description = "Your password",
            Converter = values => (string)values.FirstOrDefault()
        }.AsSealed();
    }
}
