/*
 * Declares the sealed SIA account-number field, which the user and user-group field classes
 * deep-clone under their own names.
 */
namespace SolteLio.SafeZone.Integrations.AzurSoftSia.Protocol
{
	using System.Linq;
	using Messaging.Modules.DataForms.Protocol;
	using Messaging.Modules.DataForms.Protocol.Validation;

	public class XSafeZoneAzurSoftSiaFeatureFields
	{
		/// <summary>
		/// The regex accepts 3 to 16 upper-case letters or digits. For example, A12 passes, while
		/// a12 fails on case and AB fails on length.
		/// </summary>
		public static readonly XDataField<string> AccountNumber = new XDataField<string>
		{
			Name = "account_number",
			Type = XDataFieldTypes.TextSingle,
			Label = "SIA Account Number",
			Description = "The SIA Account Number used to identify the customer in the AzurSoft software. Can contain 3 to 16 alphanumeric characters.",
			Converter = values => (string) values.FirstOrDefault(),
			Validate = new XDataValidate
			{
				Regex = new XDataValidateRegex { Pattern = "^[A-Z0-9]{3,16}$" },
			}
		}.AsSealed();
	}
}
