/*
 * Sealed data-form field definitions for an API token's name and token, shared by ApiToken and
 * ApiTokenFormFields.
 */
using System.Linq;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.Messaging.Modules.Sasl.Protocol.Token
{
    public static class ApiTokenFields
    {
        public static readonly XDataField<string> Name = new XDataField<string>
        {
            Name = "name",
            Type = "text-single",
            Label = "Name",
            Description = "The name given to this instance",
            Converter = values => (string)values.FirstOrDefault()
        }.AsSealed();

        public static readonly XDataField<XStringId> Token = new XDataField<XStringId>
        {
            Name = "token",
            Type = "text-single",
            Label = "Token",
            Description = "An API Token",
            Converter = values => (XStringId)values.FirstOrDefault()
        }.AsSealed();
    }
}
