/*
 * Declares the sealed alert title field: single-line text whose first value becomes the string,
 * validated by the regex ".+", which rejects an empty title.
 */
using System.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	[PublicAPI]
	public static class XSafeZoneAlertEntityFields
	{
		public static readonly XDataField<string> AlertTitle = new XDataField<string>
		{
			Name = "alert_title",
			Type = "text-single",
			Label = "Alert Title",
			Description = "Alert Title",
			Converter = values => (string) values.FirstOrDefault(),
			Validate = new XDataValidate
			{
				Regex = new XDataValidateRegex
				{
					Pattern = ".+"
				},
				Description = "Must not be empty"
			}
		}.AsSealed();
	}
}
