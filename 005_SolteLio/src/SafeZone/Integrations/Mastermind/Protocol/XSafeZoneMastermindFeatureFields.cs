/*
 * Defines the data form fields that configure a Mastermind integration: the endpoint set that
 * receives alarms and the account number format. Each field takes the first submitted value as its
 * string and carries a regex for validation. The user and user group field classes clone
 * AccountNumberFormat and rename it.
 */
using System.Linq;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;

namespace SolteLio.SafeZone.Integrations.Mastermind.Protocol
{
    public class XSafeZoneMastermindFeatureFields
    {
        /// <summary>
        /// Only lowercase letters, digits and hyphens pass the pattern, as in 'au'.
        /// </summary>
        public static readonly XDataField<string> EndpointSet =
            new XDataField<string>
            {
                Name = (XDataName) "endpoint_set", 
                Type = "text-single",
                Label = "Mastermind Endpoint Set", 
                Description = "A pre-defined Mastermind endpoint set to dispatch alarms to. E.g. " +
                    "'au' (without quotes) will dispatch alarms to the Teltavio Australia " +
                    "Mastermind ARC.", 
                Converter = values => values.FirstOrDefault(),
                Validate = new XDataValidate
                {
                    Regex = new XDataValidateRegex
                    {
                        Pattern = "^[-a-z0-9]+$"
                    }
                }
            }.AsSealed();

        /// <summary>
        /// The validation pattern repeats SafeZoneMastermind.AccountFormatPattern, so forms check
        /// the same shape that ParseAccountNumber later turns into a format and a range. A change
        /// to one pattern has to be made to the other as well. If they drift apart, forms would
        /// accept values the parser cannot split, or reject values it handles.
        /// </summary>
        public static readonly XDataField<string> AccountNumberFormat =
            new XDataField<string>
            {
                Name = (XDataName) "account_number_format", 
                Type = "text-single",
                Label = "Mastermind CS# Format", 
                Description = "The Mastermind CS# format. Can contain A-Z, 0-9 and [-]. If a " +
                              "range is defined, the account number will rotate through the " +
                              "defined values. E.g. CA-10-[10-20] will produce CA-10-10 through to " +
                              "CA-10-20.",
                Converter = values => values.FirstOrDefault(),
                Validate = new XDataValidate
                {
                    Regex = new XDataValidateRegex
                    {
                        Pattern = @"^([A-Z0-9\-]+)(\[(\d+)-(\d+)\])?$"
                    },
                    Description = "Can only contain A-Z, 0-9 and [-] with an optional number " +
                                  "range e.g. CA-10-[10-20]"
                }
            }.AsSealed();
    }
}
