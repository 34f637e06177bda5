/*
 * Declares the user-profile fields as a fixed catalogue of XMPP data-form field definitions, each
 * built once, sealed with AsSealed, and held in a public static readonly field. Each definition
 * pairs a wire name and form type with a Converter that turns the submitted values into a typed
 * result, and may add a label, a description, options or regex validation. Several names are
 * declared twice: a typed, validated field and a bare "Raw" string field that reads the same
 * submitted value. The three collections at the end group these instances: one privileged set, one
 * hidden set, and every field found by reflection.
 */
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
using SolteLio.Net;
using SolteLio.Telephony;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace SolteLio.SafeZone.Users.Protocol
{
	/// <summary>
	/// Shared registry of field definitions; callers read these instances and never construct their
	/// own, so the same objects appear in the grouping collections below.
	/// </summary>
	public static class XSafeZoneUserFields
	{
		/// <summary>
		/// Reads only the first submitted value and converts it to EmailAddress with an explicit
		/// cast; the regex comes from EmailAddress.BasicRegexPattern, so that type and this form
		/// apply the same rule.
		/// </summary>
		public static readonly XDataField<EmailAddress> EmailAddress = new XDataField<EmailAddress>()
		{
			Name = "email",
			Type = "text-single",
			Label = "Email",
			Description = "Your email address",
			Converter = values => (Net.EmailAddress)values.FirstOrDefault(),
			Validate = new()
			{
				Regex = new()
				{
					Pattern = Net.EmailAddress.BasicRegexPattern,
				},
				Description = "Must be in the format user@example.com"
			},
		}.AsSealed();

		/// <summary>
		/// Same "email" name as EmailAddress but with no label, description or validation, so the
		/// first value comes back as a plain string without the EmailAddress conversion.
		/// </summary>
		public static readonly XDataField<string> EmailAddressRaw = new XDataField<string>()
		{
			Name = "email",
			Type = "text-single",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();

		/// <summary>
		/// The unanchored ".+" pattern only requires at least one character somewhere, so a value
		/// such as " " (a single space) passes.
		/// </summary>
		public static readonly XDataField<string> DisplayName = new XDataField<string>()
		{
			Name = "display_name",
			Type = "text-single",
			Label = "Display name",
			Description = "Your display name",
			Converter = values => (string)values.FirstOrDefault(),
			Validate = new()
			{
				Regex = new()
				{
					Pattern = ".+",
				},
				Description = "Must not be empty"
			}
		}.AsSealed();

		/// <summary>
		/// Uses the same non-empty rule as DisplayName: any single character satisfies ".+".
		/// </summary>
		public static readonly XDataField<string> GivenName = new XDataField<string>()
		{
			Name = "given_name",
			Type = "text-single",
			Label = "Given name",
			Description = "Your given name",
			Converter = values => (string)values.FirstOrDefault(),
			Validate = new()
			{
				Regex = new()
				{
					Pattern = ".+",
				},
				Description = "Must not be empty"
			}
		}.AsSealed();

		public static readonly XDataField<string> FamilyName = new XDataField<string>()
		{
			Name = "family_name",
			Type = "text-single",
			Label = "Family name",
			Description = "Your family name",
			Converter = values => (string)values.FirstOrDefault(),
			Validate = new()
			{
				Regex = new()
				{
					Pattern = ".+",
				},
				Description = "Must not be empty"
			}
		}.AsSealed();

		/// <summary>
		/// The typed value is produced by an explicit cast to PhoneNumber, and the pattern is
		/// PhoneNumber.BasicRegexPattern; the description states that rule as an optional + and 7
		/// to 15 digits.
		/// </summary>
		public static readonly XDataField<PhoneNumber> MobilePhone = new XDataField<PhoneNumber>()
		{
			Name = "mobile_phone",
			Type = "text-single",
			Label = "Mobile Phone",
			Description = "Your mobile phone number",
			Converter = values => (PhoneNumber)values.FirstOrDefault(),
			Validate = new()
			{
				Regex = new()
				{
					Pattern = PhoneNumber.BasicRegexPattern,
				},
				Description = "May start with + but must contain only 7 to 15 digits"
			}
		}.AsSealed();

		/// <summary>
		/// Raw counterpart of MobilePhone: the same "mobile_phone" value is returned as a string,
		/// with no PhoneNumber cast and no pattern.
		/// </summary>
		public static readonly XDataField<string> MobilePhoneRaw = new XDataField<string>()
		{
			Name = "mobile_phone",
			Type = "text-single",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();

		/// <summary>
		/// Follows MobilePhone exactly, under its own "alt_mobile_phone" name.
		/// </summary>
		public static readonly XDataField<PhoneNumber> AltMobilePhone = new XDataField<PhoneNumber>()
		{
			Name = "alt_mobile_phone",
			Type = "text-single",
			Label = "Alt. Mobile Phone",
			Description = "Your alternate mobile phone number",
			Converter = values => (PhoneNumber)values.FirstOrDefault(),
			Validate = new()
			{
				Regex = new()
				{
					Pattern = PhoneNumber.BasicRegexPattern,
				},
				Description = "May start with + but must contain only 7 to 15 digits"
			}
		}.AsSealed();

		public static readonly XDataField<string> AltMobilePhoneRaw = new XDataField<string>()
		{
			Name = "alt_mobile_phone",
			Type = "text-single",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();

		/// <summary>
		/// Unlike the other phone fields, this one carries no Validate block, so the value is cast
		/// to PhoneNumber without a pattern check.
		/// </summary>
		[Obsolete("Remove post 3.117")]
		public static readonly XDataField<PhoneNumber> DeviceMobileNumber = new XDataField<PhoneNumber>()
		{
			Name = "device_mobile_number",
			Type = "text-single",
			Label = "Device Mobile number",
			Description = "The devices phone number",
			Converter = values => (PhoneNumber)values.FirstOrDefault(),
		}.AsSealed();

		[Obsolete("Remove post 3.117")]
		public static readonly XDataField<string> DeviceMobileNumberRaw = new XDataField<string>()
		{
			Name = "device_mobile_number",
			Type = "text-single",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();
		/// <summary>
		/// Same conversion and pattern as MobilePhone, applied to the fixed-line number.
		/// </summary>
		public static readonly XDataField<PhoneNumber> FixedPhone = new XDataField<PhoneNumber>()
		{
			Name = "fixed_phone",
			Type = "text-single",
			Label = "Fixed Phone",
			Description = "Your fixed line phone number",
			Converter = values => (PhoneNumber)values.FirstOrDefault(),
			Validate = new()
			{
				Regex = new()
				{
					Pattern = PhoneNumber.BasicRegexPattern,
				},
				Description = "May start with + but must contain only 7 to 15 digits"
			}
		}.AsSealed();

		/// <summary>
		/// Raw string reading of "fixed_phone", with no conversion or validation.
		/// </summary>
		public static readonly XDataField<string> FixedPhoneRaw = new XDataField<string>()
		{
			Name = "fixed_phone",
			Type = "text-single",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();

		public static readonly XDataField<PhoneNumber> AltFixedPhone = new XDataField<PhoneNumber>()
		{
			Name = "alt_fixed_phone",
			Type = "text-single",
			Label = "Alt. Fixed Phone",
			Description = "Your alternate fixed line phone number",
			Converter = values => (PhoneNumber)values.FirstOrDefault(),
			Validate = new()
			{
				Regex = new()
				{
					Pattern = PhoneNumber.BasicRegexPattern,
				},
				Description = "May start with + but must contain only 7 to 15 digits"
			}
		}.AsSealed();

		public static readonly XDataField<string> AltFixedPhoneRaw = new XDataField<string>()
		{
			Name = "alt_fixed_phone",
			Type = "text-single",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();

		/// <summary>
		/// "text-private" is the data-forms type for a masked entry; the converter returns the
		/// first value as a plain string with no validation.
		/// </summary>
		public static readonly XDataField<string> Password = new XDataField<string>()
		{
			Name = "password",
			Type = "text-private",
			Label = "Password",
			Description = "Your password",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();

		/// <summary>
		/// Typed "hidden", so it travels with the form without being shown for editing.
		/// </summary>
		public static readonly XDataField<string> PhotoHash = new XDataField<string>()
		{
			Name = "photo_hash",
			Type = "hidden",
			Label = "Photo hash",
			Description = "The hash of the file to be served as the photo URL",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();

		/// <summary>
		/// Validation here uses the Basic method with the XML Schema type xs:anyURI instead of a
		/// regex; the first value is cast to Uri.
		/// </summary>
		public static readonly XDataField<Uri> PhotoUrl = new XDataField<Uri>()
		{
			Name = "photo_url",
			Type = "text-single",
			Label = "Photo URL",
			Description = "A URL to your profile photo",
			Validate = new XDataValidate
			{
				Basic = new XDataValidateBasic(),
				DataType = "xs:anyURI",
			},
			Converter = values => (Uri)values.FirstOrDefault()
		}.AsSealed();

		/// <summary>
		/// Raw counterpart of PhotoUrl, so the value can be read as a string without the Uri cast.
		/// </summary>
		public static readonly XDataField<string> PhotoUrlRaw = new XDataField<string>()
		{
			Name = "photo_url",
			Type = "text-single",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();

		/// <summary>
		/// The options and the pattern list the same eight groups. "AB+" fails [ABO][+-] because
		/// its second character is B, then matches the AB[+-] branch; "A+" matches the first
		/// branch. The anchors reject extra text such as "A+x".
		/// </summary>
		public static readonly XDataField<string> BloodType = new XDataField<string>()
		{
			Name = "blood_type",
			Type = "text-single",
			Label = "Blood type",
			Description = "Your blood type",
			Converter = values => (string)values.FirstOrDefault(),
			Options = new[]
			{
				new XDataOption("A+", "A+"),
				new XDataOption("A-", "A-"),
				new XDataOption("B+", "B+"),
				new XDataOption("B-", "B-"),
				new XDataOption("O+", "O+"),
				new XDataOption("O-", "O-"),
				new XDataOption("AB+", "AB+"),
				new XDataOption("AB-", "AB-"),
			},
			Validate = new()
			{
				Regex = new()
				{
					Pattern = "^([ABO][+-]|AB[+-])$"
				},
				Description = "Must be one of: A+, A-, B+, B-, O+, O-, AB+, AB-"
			}
		}.AsSealed();
		/// <summary>
		/// The "boolean" type pairs with a cast of the first value to bool?, so the converter can
		/// return null as well as true or false.
		/// </summary>
		public static readonly XDataField<bool?> CarePlan = new XDataField<bool?>()
		{
			Name = "care_plan",
			Type = "boolean",
			Label = "Are you subject to a care plan?",
			Description = "Are you subject to a care plan?",
			Converter = values => (bool?)values.FirstOrDefault(),
		}.AsSealed();

		public static readonly XDataField<string> EscalationContactName = new XDataField<string>()
		{
			Name = "escalation_contact_name",
			Type = "text-single",
			Label = "Escalation contact name",
			Description = "The full name of the escalation contact",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();

		/// <summary>
		/// The phone pattern is checked, but the converter returns a string, not a PhoneNumber.
		/// </summary>
		public static readonly XDataField<string> EscalationContactPhone = new XDataField<string>()
		{
			Name = "escalation_contact_phone",
			Type = "text-single",
			Label = "Escalation contact phone number",
			Description = "The phone number of the escalation contact",
			Converter = values => (string)values.FirstOrDefault(),
			Validate = new()
			{
				Regex = new()
				{
					Pattern = PhoneNumber.BasicRegexPattern,
				},
				Description = "May start with + but must contain only 7 to 15 digits"
			}
		}.AsSealed();

		/// <summary>
		/// Every submitted value is kept, each one cast to string, so a multi-line entry becomes a
		/// sequence with one item per value.
		/// </summary>
		public static readonly XDataField<IEnumerable<string>> MedicalConditions = new XDataField<IEnumerable<string>>()
		{
			Name = "medical_conditions",
			Type = "text-multi",
			Label = "Medical condition(s)",
			Description = "List any relevant medical conditions",
			Converter = values => values.Select(x => (string)x),
		}.AsSealed();

		public static readonly XDataField<IEnumerable<string>> MobilityNeeds = new XDataField<IEnumerable<string>>()
		{
			Name = "mobility_needs",
			Type = "text-multi",
			Label = "Mobility Needs",
			Description = "List any relevant mobility or access requirements",
			Converter = values => values.Select(x => (string)x),
		}.AsSealed();

		/// <summary>
		/// Free-text name with no validation; only the first value is used.
		/// </summary>
		public static readonly XDataField<string> NextOfKinName = new XDataField<string>()
		{
			Name = "next_of_kin_name",
			Type = "text-single",
			Label = "Next of kin name",
			Description = "The full name of your next of kin",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();

		/// <summary>
		/// Same handling as EscalationContactPhone: the phone pattern, with the result kept as a
		/// string.
		/// </summary>
		public static readonly XDataField<string> NextOfKinPhone = new XDataField<string>()
		{
			Name = "next_of_kin_phone",
			Type = "text-single",
			Label = "Next of kin phone number",
			Description = "The phone number of your next of kin",
			Converter = values => (string)values.FirstOrDefault(),
			Validate = new()
			{
				Regex = new()
				{
					Pattern = PhoneNumber.BasicRegexPattern,
				},
				Description = "May start with + but must contain only 7 to 15 digits"
			}
		}.AsSealed();

		/// <summary>
		/// Declared "text-multi", but the converter takes only the first value as a string.
		/// </summary>
		public static readonly XDataField<string> Department = new XDataField<string>()
		{
			Name = "department",
			Type = "text-multi",
			Label = "Department",
			Description = "The department you are a member of",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();

		/// <summary>
		/// Keeps all values as strings, like MedicalConditions.
		/// </summary>
		public static readonly XDataField<IEnumerable<string>> OfficeLocation = new XDataField<IEnumerable<string>>()
		{
			Name = "office_location",
			Type = "text-multi",
			Label = "Office Location (staff)",
			Description = "The location of your office (building / room number)",
			Converter = values => values.Select(x => (string)x),
		}.AsSealed();

		public static readonly XDataField<IEnumerable<string>> OtherInformation = new XDataField<IEnumerable<string>>()
		{
			Name = "other",
			Type = "text-multi",
			Label = "Other information",
			Description = "Any other relevant information",
			Converter = values => values.Select(x => (string)x),
		}.AsSealed();

		/// <summary>
		/// Nullable boolean read from the first value, handled like CarePlan.
		/// </summary>
		public static readonly XDataField<bool?> Peep = new XDataField<bool?>()
		{
			Name = "peep",
			Type = "boolean",
			Label = "Are you subject to a P.E.E.P.?",
			Description = "Are you subject to a Personal Emergency Evacuation Plan (P.E.E.P.)?",
			Converter = values => (bool?)values.FirstOrDefault(),
		}.AsSealed();

		/// <summary>
		/// The "privileged:" prefix is part of the wire name; this instance is also the one listed
		/// in DefaultPrivilegedFields.
		/// </summary>
		public static readonly XDataField<IEnumerable<string>> SecurityNote = new XDataField<IEnumerable<string>>()
		{
			Name = "privileged:security_note",
			Type = "text-multi",
			Label = "Security note",
			Description = "A security note that is only viewable by privileged users",
			Converter = values => values.Select(x => (string)x),
		}.AsSealed();

		public static readonly XDataField<IEnumerable<string>> SpecialNeeds = new XDataField<IEnumerable<string>>()
		{
			Name = "special_needs",
			Type = "text-multi",
			Label = "Special Needs",
			Description = "List any relevant special needs (e.g. mobility / access)",
			Converter = values => values.Select(x => (string)x),
		}.AsSealed();

		/// <summary>
		/// The anchored * pattern allows only ASCII letters and digits, but it also accepts the
		/// empty string; "ab12" passes and "ab-12" fails.
		/// </summary>
		public static readonly XDataField<string> UserId = new XDataField<string>()
		{
			Name = "user_id",
			Type = "text-single",
			Label = "Student / Staff ID",
			Description = "Your student or staff user ID",
			Converter = values => (string)values.FirstOrDefault(),
			Validate = new()
			{
				Regex = new()
				{
					Pattern = "^[a-zA-Z0-9]*$"
				},
				Description = "Must only contain alphanumeric characters"
			}
		}.AsSealed();

		public static readonly XDataField<string> BadgeNumber = new XDataField<string>()
		{
			Name = "badge_number",
			Type = "text-single",
			Label = "Badge Number",
			Description = "Your badge number",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();

		/// <summary>
		/// No validation; the first value is returned as a string. This is the only instance listed
		/// in DefaultHidden.
		/// </summary>
		[Obsolete("Remove when Device Management is implemented")]
		public static readonly XDataField<string> Imei = new XDataField<string>()
		{
			Name = "imei",
			Type = "text-single",
			Label = "IMEI",
			Description = "Your device IMEI",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();

		/// <summary>
		/// Declared "text-multi" like Department, and, like it, its converter takes only the first
		/// value.
		/// </summary>
		public static readonly XDataField<string> UserNote = new XDataField<string>()
		{
			Name = "user_note",
			Type = "text-multi",
			Label = "User Note",
			Description = "A user note to add context to check-ins and alerts",
			Converter = values => (string)values.FirstOrDefault(),
		}.AsSealed();

		/// <summary>
		/// Holds the same SecurityNote instance declared above, so reference comparisons against
		/// the field match.
		/// </summary>
		public static IEnumerable<XDataField> DefaultPrivilegedFields { get; } = new[]
		{
			SecurityNote
		};

		/// <summary>
		/// Holds the same Imei instance declared above.
		/// </summary>
		public static IEnumerable<XDataField> DefaultHidden { get; } = new[]
		{
			Imei,
		};

		/// <summary>
		/// Collects every public static field whose type derives from XDataField, including the Raw
		/// and Obsolete ones, so names such as "email" appear twice. The field array is read once
		/// at initialisation. Where and Select are deferred, so every enumeration filters again and
		/// calls GetValue again. The null argument works because the fields are static.
		/// Auto-property backing fields are private, so these three collections are never picked
		/// up. The order is whatever GetFields returns.
		/// </summary>
		public static IEnumerable<XDataField> All { get; } = typeof(XSafeZoneUserFields)
			.GetFields(BindingFlags.Public | BindingFlags.Static)
			.Where(x => x.FieldType.IsAssignableTo(typeof(XDataField)))
			.Select(x => (XDataField)x.GetValue(null)!);
	}
}
