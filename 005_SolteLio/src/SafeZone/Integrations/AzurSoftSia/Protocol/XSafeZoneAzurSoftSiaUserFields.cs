/*
 * Per-user copy of the feature account-number field. The deep clone keeps the type, regex and
 * converter, and only the name and label change.
 */
namespace SolteLio.SafeZone.Integrations.AzurSoftSia.Protocol
{
	using Messaging.Modules.DataForms.Protocol;

	public class XSafeZoneAzurSoftSiaUserFields
	{
		public static readonly XDataField<string> AccountNumber = XSafeZoneAzurSoftSiaFeatureFields.AccountNumber.DeepClone(x =>
		{
			x.Name = "write-privileged:azursoft_sia_account_number";
			x.Label = "AzurSoft Account Number";
		}).AsSealed();
	}
}
