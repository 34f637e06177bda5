/*
 * Presents the SafeZone configuration held in a data form as typed properties that Newtonsoft.Json
 * can serialize. Each property delegates to the matching static field descriptor on
 * XSafeZoneConfigFields, so the field name and value conversion live there, and this class only
 * supplies the form. Getters call GetDataForm(false) and setters call GetDataForm(true), always
 * passing false as the last SetValue argument. The Has properties report whether a field is
 * present at all, which a getter alone cannot show when it returns a default.
 */
namespace SolteLio.SafeZone.Core.Protocol
{
    using SolteLio.Messaging;
    using SolteLio.Messaging.Modules.DataForms.Protocol;
    using SolteLio.Net;
    using Newtonsoft.Json;
    using PostSharp.Patterns.Contracts;
    using System;
    using System.Collections.Generic;

    public class XSafeZoneConfigFormFields : XDataFormFields
    {
        /// <summary>
        /// A single static instance shared by every caller, wrapping a new form that is passed
        /// through AsSealed before it reaches the XDataForm constructor.
        /// </summary>
        public static readonly XSafeZoneConfigFormFields Empty = new XSafeZoneConfigFormFields(new XDataForm().AsSealed());

        /// <summary>
        /// Initializes a new instance of the XSafeZoneConfigFormFields class.
        /// </summary>
        public XSafeZoneConfigFormFields()
        { }

        /// <summary>
        /// Initializes a new instance of the XSafeZoneConfigFormFields class.
        /// </summary>
        public XSafeZoneConfigFormFields([NotNull] XDataForm dataForm) : base(dataForm)
        { }

        /// <summary>
        /// Initializes a new instance of the XSafeZoneConfigFormFields class.
        /// </summary>
        public XSafeZoneConfigFormFields([NotNull] XFragment parent) : base(parent)
        { }

        /// <summary>
        /// Lets an XFragment be used wherever this type is expected. A null fragment yields null
        /// instead of reaching the constructor whose parameter is marked NotNull, and each non-null
        /// conversion builds a new wrapper object.
        /// </summary>
        public static implicit operator XSafeZoneConfigFormFields(XFragment parent)
        {
            return parent != null ? new XSafeZoneConfigFormFields(parent) : null;
        }

        /// <summary>
        /// Handles null the same way as the fragment conversion, but it is explicit, so wrapping a
        /// bare XDataForm needs a visible cast at the call site.
        /// </summary>
        public static explicit operator XSafeZoneConfigFormFields(XDataForm dataForm)
        {
            return dataForm != null ? new XSafeZoneConfigFormFields(dataForm) : null;
        }

        /// <summary>
        /// The JsonProperty names set the JSON keys. They are snake_case and do not always match
        /// the C# name: exclusive_regions maps to AreRegionsExclusive and disabled maps to
        /// IsDisabled.
        /// </summary>
        [JsonProperty("alliance_type")]
        public string AllianceType
        {
            // Reads go through GetDataForm(false) and writes through GetDataForm(true), and every
            // property below repeats this pair with its own field descriptor.
            get { return XSafeZoneConfigFields.AllianceType.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.AllianceType.SetValue(GetDataForm(true), value, false); }
        }

        /// <summary>
        /// Booleans and integers are nullable, so a getter can return null rather than false or
        /// zero.
        /// </summary>
        [JsonProperty("allow_visitor_email_domains")]
        public bool? AllowVisitorEmailDomains
        {
            get { return XSafeZoneConfigFields.AllowVisitorEmailDomains.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.AllowVisitorEmailDomains.SetValue(GetDataForm(true), value, false); }
        }

        [JsonProperty("exclusive_regions")]
        public bool? AreRegionsExclusive
        {
            get { return XSafeZoneConfigFields.AreRegionsExclusive.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.AreRegionsExclusive.SetValue(GetDataForm(true), value, false); }
        }

        [JsonProperty("currency")]
        public string Currency
        {
            get { return XSafeZoneConfigFields.Currency.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.Currency.SetValue(GetDataForm(true), value, false); }
        }

        [JsonProperty("default_language")]
        public string DefaultLanguage
        {
            get { return XSafeZoneConfigFields.DefaultLanguage.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.DefaultLanguage.SetValue(GetDataForm(true), value, false); }
        }

        [JsonProperty("display_name")]
        public string DisplayName
        {
            get { return XSafeZoneConfigFields.DisplayName.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.DisplayName.SetValue(GetDataForm(true), value, false); }
        }

        /// <summary>
        /// Exposed as a sequence of DomainName values rather than raw strings, with conversion in
        /// both directions done by the descriptor.
        /// </summary>
        [JsonProperty("email_domains")]
        public IEnumerable<DomainName> EmailDomains
        {
            get { return XSafeZoneConfigFields.EmailDomains.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.EmailDomains.SetValue(GetDataForm(true), value, false); }
        }

        [JsonProperty("eula_url")]
        public Uri EulaUrl
        {
            get { return XSafeZoneConfigFields.EulaUrl.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.EulaUrl.SetValue(GetDataForm(true), value, false); }
        }

        [JsonProperty("full_name")]
        public string FullName
        {
            get { return XSafeZoneConfigFields.FullName.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.FullName.SetValue(GetDataForm(true), value, false); }
        }

        [JsonProperty("disabled")]
        public bool? IsDisabled
        {
            get { return XSafeZoneConfigFields.IsDisabled.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.IsDisabled.SetValue(GetDataForm(true), value, false); }
        }

        [JsonProperty("hidden")]
        public bool? IsHidden
        {
            get { return XSafeZoneConfigFields.IsHidden.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.IsHidden.SetValue(GetDataForm(true), value, false); }
        }

        [JsonProperty("max_accuracy")]
        public int? MaxAccuracy
        {
            get { return XSafeZoneConfigFields.MaxAccuracy.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.MaxAccuracy.SetValue(GetDataForm(true), value, false); }
        }

        /// <summary>
        /// True only when a form exists and contains the MedicalResponderTerm field. The
        /// null-conditional call gives null for a missing form, and comparing with true turns that
        /// null into false, so an absent field is told apart from one that is present.
        /// </summary>
        public bool HasMedicalResponderTerm
        {
            get { return GetDataForm(false)?.Contains(XSafeZoneConfigFields.MedicalResponderTerm) == true; }
        }

        [JsonProperty("medical_responder_term")]
        public string MedicalResponderTerm
        {
            get { return XSafeZoneConfigFields.MedicalResponderTerm.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.MedicalResponderTerm.SetValue(GetDataForm(true), value, false); }
        }

        [JsonProperty("priority")]
        public int? Priority
        {
            get { return XSafeZoneConfigFields.Priority.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.Priority.SetValue(GetDataForm(true), value, false); }
        }

        /// <summary>
        /// Uses the same presence test as HasMedicalResponderTerm, applied to the security
        /// responder term field.
        /// </summary>
        public bool HasSecurityResponderTerm
        {
            get { return GetDataForm(false)?.Contains(XSafeZoneConfigFields.SecurityResponderTerm) == true; }
        }

        [JsonProperty("security_responder_term")]
        public string SecurityResponderTerm
        {
            get { return XSafeZoneConfigFields.SecurityResponderTerm.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.SecurityResponderTerm.SetValue(GetDataForm(true), value, false); }
        }

        [JsonProperty("short_name")]
        public string ShortName
        {
            get { return XSafeZoneConfigFields.ShortName.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.ShortName.SetValue(GetDataForm(true), value, false); }
        }

        [JsonProperty("subdomain")]
        public string Subdomain
        {
            get { return XSafeZoneConfigFields.Subdomain.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.Subdomain.SetValue(GetDataForm(true), value, false); }
        }

        [JsonProperty("timezone")]
        public string TimeZone
        {
            get { return XSafeZoneConfigFields.TimeZone.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.TimeZone.SetValue(GetDataForm(true), value, false); }
        }

        /// <summary>
        /// Uses the same presence test for Language. Language and DefaultLanguage are separate
        /// fields with separate JSON keys.
        /// </summary>
        public bool HasLanguage
        {
            get { return GetDataForm(false)?.Contains(XSafeZoneConfigFields.Language) == true; }
        }

        [JsonProperty("language")]
        public string Language
        {
            get { return XSafeZoneConfigFields.Language.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.Language.SetValue(GetDataForm(true), value, false); }
        }

        /// <summary>
        /// The JSON key keeps the is_ prefix of the C# name, unlike disabled and hidden above,
        /// which drop it.
        /// </summary>
        [JsonProperty("is_mobile_phone_conditions_required")]
        public bool? IsMobilePhoneConditionsRequired
        {
            get { return XSafeZoneConfigFields.IsMobilePhoneConditionsRequired.GetValueOrDefault(GetDataForm(false)); }
            set { XSafeZoneConfigFields.IsMobilePhoneConditionsRequired.SetValue(GetDataForm(true), value, false); }
        }
    }
}
