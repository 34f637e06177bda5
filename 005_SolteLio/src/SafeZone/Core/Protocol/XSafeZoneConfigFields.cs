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
	public static readonly XDataField<string> AllianceType = new()
	{
		Name = "alliance_type",
		Type = XDataFormFieldType.Boolean,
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
	public static readonly XDataField<bool?> AllowVisitorEmailDomains = new()
	{
		Name = "allow_visitor_email_domains",
		Type = XDataFormFieldType.Boolean,
		Label = "Allow visitor email domains",
		Description =
			$"Whether to allow visitors to sign up with any email domain while inside this SafeZone",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a flag if the regions in this safezone are exclusive of other safezones.
	/// </summary>
	public static readonly XDataField<bool?> AreRegionsExclusive = new()
	{
		Name = "exclusive_regions",
		Type = XDataFormFieldType.Boolean,
		Label = "Exclusive Regions",
		Description =
			$"Do regions in this safezone allow alerts to also be raised in overlapping regions of lesser priority?",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the 3-letter ISO 4217 currency code for the organization.
	/// </summary>
	public static readonly XDataField<string> Currency = new()
	{
		Name = "currency",
		Type = XDataFormFieldType.TextSingle,
		Label = "Currency",
		Description =
			$"The ISO 4217 currency symbol to use for this SafeZone",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the default language for the SafeZone.
	/// </summary>
	public static readonly XDataField<string?> DefaultLanguage = new()
	{
		Name = "default_language",
		Type = XDataFormFieldType.TextSingle,
		Label = "Default language",
		Description =
			$"The default language to use when for unspecified or incompatible language preferences",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a alliance display name.
	/// </summary>
	public static readonly XDataField<string> DisplayName = new()
	{
		Name = "display_name",
		Type = XDataFormFieldType.TextSingle,
		Label = "Display name",
		Description = "The name of the SafeZone that is displayed in the user interface",
		IsRequired = true,
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the email domains this organization is restricted to.
	/// </summary>
	public static readonly XDataField<IEnumerable<DomainName>> EmailDomains = new()
	{
		Name = "email_domains",
		Type = XDataFormFieldType.TextMulti,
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
	public static readonly XDataField<Uri?> EulaUrl = new()
	{
		Name = "eula_url",
		Type = XDataFormFieldType.TextSingle,
		Label = "EULA URL",
		Description =
			$"The URL of the end user license agreement for this SafeZone",
		Converter = (IEnumerable<XDataValue> values) => (Uri)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the safezone full name.
	/// </summary>
	public static readonly XDataField<string> FullName = new()
	{
		Name = "full_name",
		Type = XDataFormFieldType.TextSingle,
		Label = "Full name",
		Description = "The full name of the organization",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a flag if this SafeZone is disabled.
	/// </summary>
	public static readonly XDataField<bool?> IsDisabled = new()
	{
		Name = "disabled",
		Type = XDataFormFieldType.Boolean,
		Label = "Disabled",
		Description = "Is this SafeZone disabled",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a flag if this SafeZone is hidden.
	/// </summary>
	public static readonly XDataField<bool?> IsHidden = new()
	{
		Name = "hidden",
		Type = XDataFormFieldType.Boolean,
		Label = "Hidden",
		Description = "Is this SafeZone hidden from unregistered users",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the maximum location accuracy allowed for this SafeZone.
	/// </summary>
	public static readonly XDataField<int?> MaxAccuracy = new()
	{
		Name = "max_accuracy",
		Type = XDataFormFieldType.TextSingle,
		Label = "Max Accuracy",
		Description = "The maximum location accuracy allowed when determining if a location is inside the SafeZone",
		Validate = new XDataValidate() { Basic = new XDataValidateBasic() { }, DataType = "xs:int" },
		Converter = (IEnumerable<XDataValue> values) => (int?)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a Medical Responder term.
	/// </summary>
	public static readonly XDataField<string> MedicalResponderTerm = new()
	{
		Name = "medical_responder_term",
		Type = XDataFormFieldType.ListSingle,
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
	public static readonly XDataField<int?> Priority = new()
	{
		Name = "priority",
		Type = XDataFormFieldType.TextSingle,
		Label = "Priority",
		Description = "Determines the order in which overlapping SafeZones are processed (highest first)",
		Validate = new XDataValidate() { Basic = new XDataValidateBasic() { }, DataType = "xs:int" },
		Converter = (IEnumerable<XDataValue> values) => (int?)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a security responder term.
	/// </summary>
	public static readonly XDataField<string> SecurityResponderTerm = new()
	{
		Name = "security_responder_term",
		Type = XDataFormFieldType.ListSingle,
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
	public static readonly XDataField<string> ShortName = new()
	{
		Name = "short_name",
		Type = XDataFormFieldType.TextSingle,
		Label = "Short name",
		Description = "The short name for the organization, such as an acronym or abbreviation",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the subdomain value for this SafeZone.
	/// </summary>
	public static readonly XDataField<string> Subdomain = new()
	{
		Name = "subdomain",
		Type = XDataFormFieldType.TextSingle,
		Label = "Subdomain",
		Description = "The subdomain this SafeZone is accessible from",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the timezone property of the organization.
	/// </summary>
	public static readonly XDataField<string?> TimeZone = new()
	{
		Name = "timezone",
		Type = XDataFormFieldType.TextSingle,
		Label = "TimeZone",
		Description = "The default timezone for all regions within this safezone",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing the language property of the organization.
	/// </summary>
	public static readonly XDataField<string?> Language = new()
	{
		Name = "language",
		Type = XDataFormFieldType.TextSingle,
		Label = "Language",
		Description = "The default language for all regions within this safezone",
		Converter = (IEnumerable<XDataValue> values) => (string)values.FirstOrDefault()
	}.AsSealed();

	/// <summary>
	/// Gets the <see cref="XDataField{T}" /> containing a flag indicating if the MobilePhoneConditions is required for this SafeZone.
	/// </summary>
	public static readonly XDataField<bool?> IsMobilePhoneConditionsRequired = new()
	{
		Name = "is_mobile_phone_conditions_required",
		Type = XDataFormFieldType.Boolean,
		Label = "Mobile phone conditions required",
		Description =
			$"Whether to display the mobile phone SMS conditions text (overrides data center configuration)",
		Converter = (IEnumerable<XDataValue> values) => (bool?)values.FirstOrDefault()
	}.AsSealed();
}
}
