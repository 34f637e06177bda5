/*
 * Declares the sealed display-name field for alert categories: a required single-line text value
 * whose first submitted value becomes the string.
 */
using System.Linq;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.SafeZone.Alerts.Protocol
{
	[PublicAPI]
	public class XSafeZoneAlertCategoryFields
	{
		public static readonly XDataField<string> DisplayName = new XDataField<string>
		{
			Name = "display_name",
			Type = "text-single",
			Label = "Display Name",
			Description = "The display name of this alert category",
			Converter = values => (string) values.FirstOrDefault(),
			IsRequired = true
		}.AsSealed();
	}
}
