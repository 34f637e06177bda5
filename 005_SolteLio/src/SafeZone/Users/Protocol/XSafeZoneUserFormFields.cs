/*
 * Exposes a user's profile as typed properties with JSON names, each reading or writing one field
 * of the data form held by the XDataFormFields base. Every getter asks the base for the form with
 * false and passes it to a static field descriptor's GetValueOrDefault, and every setter asks with
 * true and hands the value to the same descriptor's SetValue. Most descriptors come from
 * XSafeZoneUserFields, while three account identifiers use integration field tables, so one form
 * carries both kinds. Several free-text fields are stored as sequences of line strings and joined
 * back on read. A few computed members only combine other properties and store nothing.
 */
namespace SolteLio.SafeZone.Users.Protocol
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.ComponentModel;
    using System.Linq;
    using SolteLio.Messaging.Modules.DataForms.Protocol;
    using SolteLio.Net;
    using SolteLio.SafeZone.Integrations.AzurSoftPfig.Protocol;
    using SolteLio.SafeZone.Integrations.AzurSoftSia.Protocol;
    using SolteLio.SafeZone.Integrations.Mastermind.Protocol;
    using SolteLio.Telephony;
    using PostSharp.Patterns.Contracts;
    using Messaging;
    using Newtonsoft.Json;

    /// <summary>
    /// Holds no values of its own: every property goes through the base's form, so whatever is
    /// written through one property is visible only by reading that form again.
    /// </summary>
    public class XSafeZoneUserFormFields : XDataFormFields
    {
        /// <summary>
        /// One shared instance, built from a fresh form passed through AsSealed; every caller that
        /// uses Empty gets this same object, so nothing should write to it.
        /// </summary>
        public static readonly XSafeZoneUserFormFields Empty = new XSafeZoneUserFormFields(new XDataForm().AsSealed());

        public XSafeZoneUserFormFields()
        {
        }

        public XSafeZoneUserFormFields([NotNull] XDataForm dataForm)
            : base(dataForm)
        {
        }

        public XSafeZoneUserFormFields([NotNull] XFragment parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Unlike the constructors, whose NotNull contract rejects null, the conversion maps a null
        /// fragment to a null result, so a cast of a missing fragment yields null instead of
        /// failing.
        /// </summary>
        public static explicit operator XSafeZoneUserFormFields(XFragment parent)
        {
            if (parent != null)
            {
                return new XSafeZoneUserFormFields(parent);
            }

            return null;
        }

        /// <summary>
        /// Same null-in, null-out rule as the fragment conversion, here for a data form.
        /// </summary>
        public static explicit operator XSafeZoneUserFormFields(XDataForm dataForm)
        {
            if (dataForm != null)
            {
                return new XSafeZoneUserFormFields(dataForm);
            }

            return null;
        }

        /// <summary>
        /// True only when the base returns a form for false and that form contains the field; a
        /// field that is present with an empty or null value still counts, so this differs from
        /// testing the property for null.
        /// </summary>
        public bool HasEmailAddress => GetDataForm(false) is XDataForm dataForm && dataForm.Contains(XSafeZoneUserFields.EmailAddress);

        /// <summary>
        /// Typed view of the address; EmailAddressRaw below reads and writes the plain string
        /// through its own descriptor, so callers choose between the parsed and the raw form.
        /// </summary>
        [JsonProperty("email")]
        public EmailAddress EmailAddress
        {
            get => XSafeZoneUserFields.EmailAddress.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.EmailAddress.SetValue(GetDataForm(true), value, true, true);
        }

        [JsonProperty("email")]
        public string EmailAddressRaw
        {
            get => XSafeZoneUserFields.EmailAddressRaw.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.EmailAddressRaw.SetValue(GetDataForm(true), value, true, true);
        }

        [JsonProperty("password")]
        public string Password
        {
            get => XSafeZoneUserFields.Password.GetValueOrDefault(GetDataForm(false));
            // Unlike most setters here, this passes false for both SetValue flags; the photo
            // setters further down do the same.
            set => XSafeZoneUserFields.Password.SetValue(GetDataForm(true), value, false, false);
        }

        public bool HasDisplayName => GetDataForm(false) is XDataForm dataForm && dataForm.Contains(XSafeZoneUserFields.DisplayName);

        [JsonProperty("display_name")]
        public string DisplayName
        {
            get => XSafeZoneUserFields.DisplayName.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.DisplayName.SetValue(GetDataForm(true), value, true, true);
        }

        public bool HasFamilyName => GetDataForm(false) is XDataForm dataForm && dataForm.Contains(XSafeZoneUserFields.FamilyName);

        [JsonProperty("family_name")]
        public string FamilyName
        {
            get => XSafeZoneUserFields.FamilyName.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.FamilyName.SetValue(GetDataForm(true), value, true, true);
        }

        public bool HasGivenName => GetDataForm(false) is XDataForm dataForm && dataForm.Contains(XSafeZoneUserFields.GivenName);

        [JsonProperty("given_name")]
        public string GivenName
        {
            get => XSafeZoneUserFields.GivenName.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.GivenName.SetValue(GetDataForm(true), value, true, true);
        }

        /// <summary>
        /// Reads GivenName and FamilyName, and joins them with one space only when both are
        /// non-null: "Ana" and "Ruiz" give "Ana Ruiz", only "Ruiz" gives "Ruiz", neither gives
        /// null. An empty string is non-null, so "" and "Ruiz" give " Ruiz".
        /// </summary>
        public string GivenFamilyName =>
            this.GivenName is string givenName && this.FamilyName is string familyName
                ? Culture.Invariant($"{givenName} {familyName}")
                : this.GivenName ?? this.FamilyName;

        public bool HasMobilePhone => GetDataForm(false) is XDataForm dataForm && dataForm.Contains(XSafeZoneUserFields.MobilePhone);

        [JsonProperty("mobile_phone")]
        public PhoneNumber MobilePhone
        {
            get => XSafeZoneUserFields.MobilePhone.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.MobilePhone.SetValue(GetDataForm(true), value, true, true);
        }

        [JsonProperty("mobile_phone")]
        public string MobilePhoneRaw
        {
            get => XSafeZoneUserFields.MobilePhoneRaw.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.MobilePhoneRaw.SetValue(GetDataForm(true), value, true, true);
        }

        public bool HasAltMobilePhone => GetDataForm(false) is XDataForm dataForm && dataForm.Contains(XSafeZoneUserFields.AltMobilePhone);

        [JsonProperty("alt_mobile_phone")]
        public PhoneNumber AltMobilePhone
        {
            get => XSafeZoneUserFields.AltMobilePhone.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.AltMobilePhone.SetValue(GetDataForm(true), value, true, true);
        }

        [JsonProperty("alt_mobile_phone")]
        public string AltMobilePhoneRaw
        {
            get => XSafeZoneUserFields.AltMobilePhoneRaw.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.AltMobilePhoneRaw.SetValue(GetDataForm(true), value, true, true);
        }

        public bool HasFixedPhone => GetDataForm(false) is XDataForm dataForm && dataForm.Contains(XSafeZoneUserFields.FixedPhone);

        [JsonProperty("fixed_phone")]
        public PhoneNumber FixedPhone
        {
            get => XSafeZoneUserFields.FixedPhone.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.FixedPhone.SetValue(GetDataForm(true), value, true, true);
        }

        [JsonProperty("fixed_phone")]
        public string FixedPhoneRaw
        {
            get => XSafeZoneUserFields.FixedPhoneRaw.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.FixedPhoneRaw.SetValue(GetDataForm(true), value, true, true);
        }

        public bool HasAltFixedPhone => GetDataForm(false) is XDataForm dataForm && dataForm.Contains(XSafeZoneUserFields.AltFixedPhone);

        [JsonProperty("alt_fixed_phone")]
        public PhoneNumber AltFixedPhone
        {
            get => XSafeZoneUserFields.AltFixedPhone.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.AltFixedPhone.SetValue(GetDataForm(true), value, true, true);
        }

        [JsonProperty("alt_fixed_phone")]
        public string AltFixedPhoneRaw
        {
            get => XSafeZoneUserFields.AltFixedPhoneRaw.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.AltFixedPhoneRaw.SetValue(GetDataForm(true), value, true, true);
        }

        /// <summary>
        /// Lazy iterator: nothing is read until enumeration, and each enumeration reads the four
        /// fields again, so it reflects writes made since the property was fetched.
        /// </summary>
        public IEnumerable<PhoneNumber> PhoneNumbers
        {
            get
            {
                // Order is fixed as mobile, alternate mobile, fixed, alternate fixed; a field that
                // reads as null is skipped, and equal numbers in two fields are both returned.
                if (this.MobilePhone is PhoneNumber mobilePhone)
                {
                    yield return mobilePhone;
                }

                if (this.AltMobilePhone is PhoneNumber altMobilePhone)
                {
                    yield return altMobilePhone;
                }

                if (this.FixedPhone is PhoneNumber fixedPhone)
                {
                    yield return fixedPhone;
                }

                if (this.AltFixedPhone is PhoneNumber altFixedPhone)
                {
                    yield return altFixedPhone;
                }
            }
        }

        /// <summary>
        /// Same order and skipping as PhoneNumbers, but over the raw string descriptors, so a value
        /// that is stored yet does not read as a typed number can still appear here.
        /// </summary>
        public IEnumerable<string> PhoneNumbersRaw
        {
            get
            {
                if (this.MobilePhoneRaw is string mobilePhone)
                {
                    yield return mobilePhone;
                }

                if (this.AltMobilePhoneRaw is string altMobilePhone)
                {
                    yield return altMobilePhone;
                }

                if (this.FixedPhoneRaw is string fixedPhone)
                {
                    yield return fixedPhone;
                }

                if (this.AltFixedPhoneRaw is string altFixedPhone)
                {
                    yield return altFixedPhone;
                }
            }
        }

        /// <summary>
        /// Presence check for the photo address, with the same meaning as the other Has checks.
        /// </summary>
        public bool HasPhotoUrl => GetDataForm(false) is XDataForm dataForm && dataForm.Contains(XSafeZoneUserFields.PhotoUrl);

        [JsonProperty("photo_url")]
        public Uri PhotoUrl
        {
            get => XSafeZoneUserFields.PhotoUrl.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.PhotoUrl.SetValue(GetDataForm(true), value, false, false);
        }

        [JsonProperty("photo_url")]
        public string PhotoUrlRaw
        {
            get => XSafeZoneUserFields.PhotoUrlRaw.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.PhotoUrlRaw.SetValue(GetDataForm(true), value, false, false);
        }

        public bool HasPhotoHash => GetDataForm(false) is XDataForm dataForm && dataForm.Contains(XSafeZoneUserFields.PhotoHash);

        [JsonProperty("photo_hash")]
        public string PhotoHash
        {
            get => XSafeZoneUserFields.PhotoHash.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.PhotoHash.SetValue(GetDataForm(true), value, false, false);
        }

        /// <summary>
        /// No Has check exists for this or the later plain fields; callers test the returned value
        /// for null instead.
        /// </summary>
        [JsonProperty("user_id")]
        public string UserId
        {
            get => XSafeZoneUserFields.UserId.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.UserId.SetValue(GetDataForm(true), value, true, true);
        }

        [JsonProperty("badge_number")]
        public string BadgeNumber
        {
            get => XSafeZoneUserFields.BadgeNumber.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.BadgeNumber.SetValue(GetDataForm(true), value, true, true);
        }

        /// <summary>
        /// Multi-line text stored as a sequence of lines; the same split and join pattern is used
        /// by SpecialNeeds, OtherInformation, OfficeLocation, MobilityNeeds and MedicalConditions.
        /// </summary>
        [JsonProperty("privileged:security_note")]
        public string SecurityNote
        {
            // Joins the stored lines with "\n", so text written with Windows line breaks reads
            // back with "\n" only: "a\r\nb" is stored as ["a", "b"] and returned as "a\nb". A
            // missing value stays null through the null-conditional.
            get => XSafeZoneUserFields.SecurityNote.GetValueOrDefault(GetDataForm(false))?.To(x => string.Join("\n", x));
            // Splits on "\r\n" or "\n" with StringSplitOptions.None, so empty lines survive:
            // "a\n\nb" becomes ["a", "", "b"]. A lone "\r" is not a separator and stays inside a
            // line. A null value skips the split and null is passed to SetValue.
            set => XSafeZoneUserFields.SecurityNote.SetValue(GetDataForm(true), value?.To(x => x.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)), true, true);
        }

        [JsonProperty("imei")]
        public string Imei
        {
            get => XSafeZoneUserFields.Imei.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.Imei.SetValue(GetDataForm(true), value, true, true);
        }

        [JsonProperty("special_needs")]
        public string SpecialNeeds
        {
            // Joins stored lines with "\n", as SecurityNote does.
            get => XSafeZoneUserFields.SpecialNeeds.GetValueOrDefault(GetDataForm(false))?.To(x => string.Join("\n", x));
            // Splits on "\r\n" or "\n", keeping empty lines, as SecurityNote does.
            set => XSafeZoneUserFields.SpecialNeeds.SetValue(GetDataForm(true), value?.To(x => x.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)), true, true);
        }

        /// <summary>
        /// Nullable so an unset field reads as null, distinct from an explicit false; the CarePlan
        /// property below follows the same rule.
        /// </summary>
        [JsonProperty("peep")]
        public bool? Peep
        {
            get => XSafeZoneUserFields.Peep.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.Peep.SetValue(GetDataForm(true), value, true, true);
        }

        [JsonProperty("care_plan")]
        public bool? CarePlan
        {
            get => XSafeZoneUserFields.CarePlan.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.CarePlan.SetValue(GetDataForm(true), value, true, true);
        }

        [JsonProperty("other")]
        public string OtherInformation
        {
            // Joins the stored lines with "\n"; a missing value returns null.
            get => XSafeZoneUserFields.OtherInformation.GetValueOrDefault(GetDataForm(false))?.To(x => string.Join("\n", x));
            // Splits on "\r\n" or "\n" and keeps empty lines, so round-tripping keeps the line
            // count.
            set => XSafeZoneUserFields.OtherInformation.SetValue(GetDataForm(true), value?.To(x => x.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)), true, true);
        }

        [JsonProperty("office_location")]
        public string OfficeLocation
        {
            // Multi-line like the notes above, so an address entered on several lines keeps its
            // breaks as "\n".
            get => XSafeZoneUserFields.OfficeLocation.GetValueOrDefault(GetDataForm(false))?.To(x => string.Join("\n", x));
            set => XSafeZoneUserFields.OfficeLocation.SetValue(GetDataForm(true), value?.To(x => x.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)), true, true);
        }

        [JsonProperty("department")]
        public string Department
        {
            get => XSafeZoneUserFields.Department.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.Department.SetValue(GetDataForm(true), value, true, true);
        }

        [JsonProperty("next_of_kin_name")]
        public string NextOfKinName
        {
            get => XSafeZoneUserFields.NextOfKinName.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.NextOfKinName.SetValue(GetDataForm(true), value, true, true);
        }

        /// <summary>
        /// Plain string, not a PhoneNumber, so it is never returned by PhoneNumbers or
        /// PhoneNumbersRaw.
        /// </summary>
        [JsonProperty("next_of_kin_phone")]
        public string NextOfKinPhone
        {
            get => XSafeZoneUserFields.NextOfKinPhone.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.NextOfKinPhone.SetValue(GetDataForm(true), value, true, true);
        }

        [JsonProperty("mobility_needs")]
        public string MobilityNeeds
        {
            // Joins stored lines with "\n"; a missing value returns null.
            get => XSafeZoneUserFields.MobilityNeeds.GetValueOrDefault(GetDataForm(false))?.To(x => string.Join("\n", x));
            // Splits on "\r\n" or "\n" and keeps empty lines.
            set => XSafeZoneUserFields.MobilityNeeds.SetValue(GetDataForm(true), value?.To(x => x.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)), true, true);
        }

        [JsonProperty("medical_conditions")]
        public string MedicalConditions
        {
            // Joins stored lines with "\n"; a missing value returns null.
            get => XSafeZoneUserFields.MedicalConditions.GetValueOrDefault(GetDataForm(false))?.To(x => string.Join("\n", x));
            // Splits on "\r\n" or "\n" and keeps empty lines.
            set => XSafeZoneUserFields.MedicalConditions.SetValue(GetDataForm(true), value?.To(x => x.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)), true, true);
        }

        [JsonProperty("escalation_contact_name")]
        public string EscalationContactName
        {
            get => XSafeZoneUserFields.EscalationContactName.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.EscalationContactName.SetValue(GetDataForm(true), value, true, true);
        }

        /// <summary>
        /// Stored as plain text like NextOfKinPhone and left out of the phone enumerations.
        /// </summary>
        [JsonProperty("escalation_contact_phone")]
        public string EscalationContactPhone
        {
            get => XSafeZoneUserFields.EscalationContactPhone.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.EscalationContactPhone.SetValue(GetDataForm(true), value, true, true);
        }

        [JsonProperty("blood_type")]
        public string BloodType
        {
            get => XSafeZoneUserFields.BloodType.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneUserFields.BloodType.SetValue(GetDataForm(true), value, true, true);
        }

        /// <summary>
        /// Reads and writes through the Mastermind integration's descriptor on this same user form,
        /// so the account number is saved together with the profile fields.
        /// </summary>
        [JsonProperty("mastermind_account_number")]
        public string MastermindAccountNumber
        {
            get => XSafeZoneMastermindUserFields.AccountNumber.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneMastermindUserFields.AccountNumber.SetValue(GetDataForm(true), value, true, true);
        }

        /// <summary>
        /// Uses the AzurSoftPfig integration's descriptor on the same form, so the transmitter
        /// identifier is saved with the rest of the user.
        /// </summary>
        [JsonProperty("azursoft_pfig_transmitter_id")]
        public string AzurSoftPfigTransmitterId
        {
            get => XSafeZoneAzurSoftPfigUserFields.TransmitterId.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneAzurSoftPfigUserFields.TransmitterId.SetValue(GetDataForm(true), value, true, true);
        }

        /// <summary>
        /// Uses the AzurSoftSia integration's descriptor, which is separate from the Mastermind
        /// one, so the two account numbers are held in different fields even though both properties
        /// carry the name AccountNumber.
        /// </summary>
        [JsonProperty("azursoft_sia_account_number")]
        public string AzurSoftSiaAccountNumber
        {
            get => XSafeZoneAzurSoftSiaUserFields.AccountNumber.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneAzurSoftSiaUserFields.AccountNumber.SetValue(GetDataForm(true), value, true, true);
        }
    }
}
