using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
using SolteLio.Net;
using XDataValue = SolteLio.Messaging.Modules.DataForms.Protocol.XDataValue;

namespace SolteLio.SafeZone.Core.Protocol
{
/// <summary>
/// Contains a number of predefined fields available in the SafeZone Config entity.
/// </summary>
/// <remarks>
/// <para>See also: <see cref="XSafeZoneConfig"/>.</para>
/// <para>See also: <see cref="XSafeZoneConfigFieldsBuilder"/>.</para>
/// </remarks>
public static class XSafeZoneConfigFields
{
	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a alliance type.
	/// </summary>
	public static readonly XDataField<string> AllianceType = new XDataField<string>()
	{
		Name = "alliance_type",
		Type = XDataFieldTypes.ListSingle,
		Label = "Alliance Type",
		Description = "The Alliance type (Open or Closed)",
		Options = new[]
		{
			new XDataOption("Open", "open"),
			new XDataOption("Closed", "closed")
		},
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a flag indicating if visitors should be allowed to authenticate
	/// with any email address.
	/// </summary>
	public static readonly XDataField<bool?> AllowVisitorEmailDomains = new XDataField<bool?>()
	{
		Name = "allow_visitor_email_domains",
		Type = XDataFieldTypes.Boolean,
		Label = "Allow visitor email domains",
		Description =
			$"Whether to allow visitors to sign up with any email domain while inside this SafeZone",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a flag if the regions in this safezone are exclusive of other safezones.
	/// </summary>
	public static readonly XDataField<bool?> AreRegionsExclusive = new XDataField<bool?>()
	{
		Name = "exclusive_regions",
		Type = XDataFieldTypes.Boolean,
		Label = "Exclusive Regions",
		Description =
			$"Do regions in this safezone allow alerts to also be raised in overlapping regions of lesser priority?",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the 3-letter ISO 4217 currency code for the organization.
	/// </summary>
	public static readonly XDataField<string> Currency = new XDataField<string>()
	{
		Name = "currency",
		Type = XDataFieldTypes.TextSingle,
		Label = "Currency",
		Description =
			$"The ISO 4217 currency symbol to use for this SafeZone",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the default language for the SafeZone.
	/// </summary>
	public static readonly XDataField<string?> DefaultLanguage = new XDataField<string?>()
	{
		Name = "default_language",
		Type = XDataFieldTypes.TextSingle,
		Label = "Default language",
		Description =
			$"The default language to use when for unspecified or incompatible language preferences",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a alliance display name.
	/// </summary>
	public static readonly XDataField<string> DisplayName = new XDataField<string>()
	{
		Name = "display_name",
		Type = XDataFieldTypes.TextSingle,
		Label = "Display name",
		Description = "The name of the SafeZone that is displayed in the user interface",
		IsRequired = true,
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the email domains this organization is restricted to.
	/// </summary>
	public static readonly XDataField<IEnumerable<DomainName>> EmailDomains = new XDataField<IEnumerable<DomainName>>()
	{
		Name = "email_domains",
		Type = XDataFieldTypes.TextMultiple,
		Label = "Email domains",
		Description =
			$"The email domains to restrict new user access to this SafeZone",
		Validate = new XDataValidate()
		{
			Regex = new XDataValidateRegex
			{
				Pattern = @"([^@. ]+\.)*[^@. ]+"
			},
			Description = "Must be in the format [subdomain.]domain.tld"
		},
		Converter = (IEnumerable<XDataValue> values) => values.Select(x => (DomainName)x)
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the url of an end user license agreement for the organization.
	/// </summary>
	public static readonly XDataField<Uri?> EulaUrl = new XDataField<Uri?>()
	{
		Name = "eula_url",
		Type = XDataFieldTypes.TextSingle,
		Label = "EULA URL",
		Description =
			$"The URL of the end user license agreement for this SafeZone",
		Converter = (IEnumerable<XDataValue> values) => (Uri)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the safezone full name.
	/// </summary>
	public static readonly XDataField<string> FullName = new XDataField<string>()
	{
		Name = "full_name",
		Type = XDataFieldTypes.TextSingle,
		Label = "Full name",
		Description = "The full name of the organization",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a flag if this SafeZone is disabled.
	/// </summary>
	public static readonly XDataField<bool?> IsDisabled = new XDataField<bool?>()
	{
		Name = "disabled",
		Type = XDataFieldTypes.Boolean,
		Label = "Disabled",
		Description = "Is this SafeZone disabled",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a flag if this SafeZone is hidden.
	/// </summary>
	public static readonly XDataField<bool?> IsHidden = new XDataField<bool?>()
	{
		Name = "hidden",
		Type = XDataFieldTypes.Boolean,
		Label = "Hidden",
		Description = "Is this SafeZone hidden from unregistered users",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the maximum location accuracy allowed for this SafeZone.
	/// </summary>
	public static readonly XDataField<int?> MaxAccuracy = new XDataField<int?>()
	{
		Name = "max_accuracy",
		Type = XDataFieldTypes.TextSingle,
		Label = "Max Accuracy",
		Description = "The maximum location accuracy allowed when determining if a location is inside the SafeZone",
		Validate = new XDataValidate() { Basic = new XDataValidateBasic() { }, DataType = "xs:int" },
		Converter = (IEnumerable<XDataValue> values) => (int?)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a Medical Responder term.
	/// </summary>
	public static readonly XDataField<string> MedicalResponderTerm = new XDataField<string>()
	{
		Name = "medical_responder_term",
		Type = XDataFieldTypes.ListSingle,
		Label = "Medical Responder term",
		Options = new[]
		{
			new XDataOption("Security", "security"),
			new XDataOption("Paramedics", "paramedics"),
			new XDataOption("Police", "police"),
			new XDataOption("Ambulance", "ambulance"),
			new XDataOption("Operator", "operator"),
			new XDataOption("Paramedics (QUASAREL)","quasarel-firstaid"),
			new XDataOption("Security (QUASAREL)","quasarel-security")
		},
		Description =
			$"The terminology for medical responders in your organization",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a alliance priority.
	/// </summary>
	public static readonly XDataField<int?> Priority = new XDataField<int?>()
	{
		Name = "priority",
		Type = XDataFieldTypes.TextSingle,
		Label = "Priority",
		Description = "Determines the order in which overlapping SafeZones are processed (highest first)",
		Validate = new XDataValidate() { Basic = new XDataValidateBasic() { }, DataType = "xs:int" },
		Converter = (IEnumerable<XDataValue> values) => (int?)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a security responder term.
	/// </summary>
	public static readonly XDataField<string> SecurityResponderTerm = new XDataField<string>()
	{
		Name = "security_responder_term",
		Type = XDataFieldTypes.ListSingle,
		Label = "Security Responder term",
		Options = new[]
		{
			new XDataOption("Security", "security"),
			new XDataOption("Paramedics", "paramedics"),
			new XDataOption("Police", "police"),
			new XDataOption("Ambulance", "ambulance"),
			new XDataOption("Operator", "operator"),
			new XDataOption("Paramedics (QUASAREL)","quasarel-firstaid"),
			new XDataOption("Security (QUASAREL)","quasarel-security")
		},
		Description =
			$"The terminology for security responders in your organization",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the safezone short name.
	/// </summary>
	public static readonly XDataField<string> ShortName = new XDataField<string>()
	{
		Name = "short_name",
		Type = XDataFieldTypes.TextSingle,
		Label = "Short name",
		Description = "The short name for the organization, such as an acronym or abbreviation",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the subdomain value for this SafeZone.
	/// </summary>
	public static readonly XDataField<string> Subdomain = new XDataField<string>()
	{
		Name = "subdomain",
		Type = XDataFieldTypes.TextSingle,
		Label = "Subdomain",
		Description = "The subdomain this SafeZone is accessible from",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the timezone property of the organization.
	/// </summary>
	public static readonly XDataField<string?> TimeZone = new XDataField<string?>()
	{
		Name = "timezone",
		Type = XDataFieldTypes.TextSingle,
		Label = "TimeZone",
		Description = "The default timezone for all regions within this safezone",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the language property of the organization.
	/// </summary>
	public static readonly XDataField<string?> Language = new XDataField<string?>()
	{
		Name = "language",
		Type = XDataFieldTypes.TextSingle,
		Label = "Language",
		Description = "The default language for all regions within this safezone",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a flag indicating if the MobilePhoneConditions is required for this SafeZone.
	/// </summary>
	public static readonly XDataField<bool?> IsMobilePhoneConditionsRequired = new XDataField<bool?>()
	{
		Name = "is_mobile_phone_conditions_required",
		Type = XDataFieldTypes.Boolean,
		Label = "Mobile phone conditions required",
		Description =
			$"Whether to display the mobile phone SMS conditions text (overrides data center configuration)",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	}.AsSealed();
}
}
