/*
 * Derives the per-user Mastermind account number field from the feature-level format field,
 * keeping its regex and converter but giving it its own name, label and validation message.
 */
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;

namespace SolteLio.SafeZone.Integrations.Mastermind.Protocol
{
    public class XSafeZoneMastermindUserFields
    {
        public static readonly XDataField<string> AccountNumber =
            XSafeZoneMastermindFeatureFields.AccountNumberFormat.DeepClone(x =>
            {
                x.Name = (XDataName) "write-privileged:mastermind_account_number";
                x.Label = "Mastermind CS#";
                x.Validate.Description = "Can only contain A-Z, 0-9 and [-]";
            }).AsSealed();
    }
}
