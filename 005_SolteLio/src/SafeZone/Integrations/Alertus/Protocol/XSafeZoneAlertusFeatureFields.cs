/*
 * Declares the sealed form fields that configure the Alertus API connection: a username, a
 * password entered as private text, and a URL. Each converter casts the first submitted value to
 * the field's type.
 */
namespace SolteLio.SafeZone.Integrations.Alertus.Protocol
{
	using System;
	using System.Linq;
	using Messaging.Modules.DataForms.Protocol;

	public class XSafeZoneAlertusFeatureFields
	{
		public static readonly XDataField<string> ApiUsername = new XDataField<string>
		{
			Name = "api_username",
			Type = XDataFieldTypes.TextSingle,
			Label = "Username",
			Description = "The Alertus API Username",
			Converter = values => (string) values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// TextPrivate sets this field apart from the username field, which uses plain single-line
		/// text.
		/// </summary>
		public static readonly XDataField<string> ApiPassword = new XDataField<string>
		{
			Name = "api_password",
			Type = XDataFieldTypes.TextPrivate,
			Label = "Password",
			Description = "The Alertus API Password",
			Converter = values => (string) values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// Validation gives xs:anyURI as the data type and uses the basic method, so a submitted
		/// value is expected to be a URI before the converter casts it to Uri.
		/// </summary>
		public static readonly XDataField<Uri> ApiUrl = new XDataField<Uri>
		{
			Name = "api_url",
			Type = XDataFieldTypes.TextSingle,
			Label = "URL",
			Description = "The Alertus API Url",
			Validate = new Messaging.Modules.DataForms.Protocol.Validation.XDataValidate
			{
				Basic = new Messaging.Modules.DataForms.Protocol.Validation.XDataValidateBasic(),
				DataType = "xs:anyURI",
			},
			Converter = values => (Uri) values.FirstOrDefault()
		}.AsSealed();
	}
}
