/*
 * User-group copy of the feature account-number field, deep-cloned with only its name changed, so
 * it keeps the label and validation.
 */
namespace SolteLio.SafeZone.Integrations.AzurSoftSia.Protocol
{
	using Messaging.Modules.DataForms.Protocol;

	public class XSafeZoneAzurSoftSiaUserGroupFields
	{
		public static readonly XDataField<string> AccountNumber = XSafeZoneAzurSoftSiaFeatureFields.AccountNumber.DeepClone(x =>
		{
			x.Name = "azursoft_sia_account_number";
		}).AsSealed();
	}
}
