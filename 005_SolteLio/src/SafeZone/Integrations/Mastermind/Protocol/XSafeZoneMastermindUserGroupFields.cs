/*
 * Derives the user group's account number format field by cloning the feature-level field and
 * changing only its name, so the label, description and validation stay the same.
 */
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
using JetBrains.Annotations;

namespace SolteLio.SafeZone.Integrations.Mastermind.Protocol
{
    public class XSafeZoneMastermindUserGroupFields
    {
        [NotNull] public static readonly XDataField<string> AccountNumberFormat =
            XSafeZoneMastermindFeatureFields.AccountNumberFormat.DeepClone(x =>
            {
                x.Name = (XDataName) "mastermind_account_number_format";
            }).AsSealed();
    }
}
