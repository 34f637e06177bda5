/*
 * Describes the privileged InReach feature: its name, taken from the privileged namespace, and the
 * sealed form fields for the inbound API username, password and URL. A fixed list of inbound URLs
 * sits alongside the fields.
 */
namespace SolteLio.SafeZone.Integrations.InReach.Protocol
{
	using System;
	using System.Linq;
	using System.Xml.Linq;
	using Core.Protocol;
	using Messaging;
	using Messaging.Modules.DataForms.Protocol;

	public class XSafeZoneGarminInReachPrivilegedFeature : XSafeZoneFeature<XSafeZoneGarminInReachPrivilegedFeature>
	{
		/// <summary>
		/// Both casts go through the inherited Cast, so the feature can be viewed from a raw
		/// element or from a generic feature.
		/// </summary>
		public static explicit operator XSafeZoneGarminInReachPrivilegedFeature(XElement value) { return Cast(value); }
		public static explicit operator XSafeZoneGarminInReachPrivilegedFeature(XSafeZoneFeature value) { return Cast(value); }

		public static readonly XStringId Name = XSafeZoneGarminInReachNames.PrivilegedNamespace;

		public static readonly XDataField<string> InBoundApiUsername = new XDataField<string>
		{
			Name = "inbound_api_username",
			Type = XDataFieldTypes.TextSingle,
			Label = "Username",
			Description = "The InBound API Username",
			Converter = values => (string) values.FirstOrDefault()
		}.AsSealed();

		public static readonly XDataField<string> InBoundApiPassword = new XDataField<string>
		{
			Name = "inbound_api_password",
			Type = XDataFieldTypes.TextPrivate,
			Label = "Password",
			Description = "The InBound API Password",
			Converter = values => (string) values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// This URL is entered as private text, yet it is still validated as xs:anyURI and cast
		/// from the first submitted value.
		/// </summary>
		public static readonly XDataField<Uri> InBoundApiUrl = new XDataField<Uri>
		{
			Name = "inbound_api_url",
			Type = XDataFieldTypes.TextPrivate,
			Label = "Inbound URL",
			Description = "The InBound API Url",
			Validate = new Messaging.Modules.DataForms.Protocol.Validation.XDataValidate
			{
				Basic = new Messaging.Modules.DataForms.Protocol.Validation.XDataValidateBasic(),
				DataType = "xs:anyURI",
			},
			Converter = values => (Uri) values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// Each read builds a new array, so a caller that changes one result does not affect later
		/// reads. Each entry passes through Uri.ToString, which adds a trailing slash when the URI
		/// has no path, so every entry ends in /.
		/// </summary>
		public static string[] InBoundUrlList
		{
			get
			{
				return new[]
				{
					new Uri("https://explore.garmin.com").ToString(),
					new Uri("https://aus-enterprise.inreach.garmin.com").ToString(),
					new Uri("https://eur-enterprise.inreach.garmin.com").ToString(),
				};
			}
		}
	}
}
