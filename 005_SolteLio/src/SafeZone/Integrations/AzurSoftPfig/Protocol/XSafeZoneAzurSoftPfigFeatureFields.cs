/*
 * Declares the sealed PFIG TRID field, which the user and user-group field classes deep-clone
 * under their own names.
 */
namespace SolteLio.SafeZone.Integrations.AzurSoftPfig.Protocol
{
	using System.Linq;
	using Messaging.Modules.DataForms.Protocol;
	using Messaging.Modules.DataForms.Protocol.Validation;

	public class XSafeZoneAzurSoftPfigFeatureFields
	{
		/// <summary>
		/// The regex accepts only upper-case letters and digits, from 6 to 12 characters. For
		/// example, ABC123 passes, while abc123 fails on case and ABC12 fails on length.
		/// </summary>
		public static readonly XDataField<string> TransmitterId = new XDataField<string>
		{
			Name = "trid",
			Type = XDataFieldTypes.TextSingle,
			Label = "PFIG TRID",
			Description = "The PFIG Transmitter ID used to identify the end user in the AzurSoft software. Can contain 6 to 12 alphanumeric characters.",
			Converter = values => (string) values.FirstOrDefault(),
			Validate = new XDataValidate
			{
				Regex = new XDataValidateRegex { Pattern = "^[A-Z0-9]{6,12}$" },
			}
		}.AsSealed();
	}
}
