/*
 * Declares the data-form fields that describe a user group and a wrapper that turns them into
 * typed properties. Each field definition has a form name, a type, a label and a converter that
 * takes the first submitted value. The wrapper gets its form from XDataFormFields. Getters never
 * create a form. Setters do, through GetDataForm(true), and attach it to the parent fragment when
 * there is one. Fields defined for the integrations are stored in the same form as the group's own
 * fields.
 */
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
using SolteLio.SafeZone.Integrations.AzurSoftPfig.Protocol;
using SolteLio.SafeZone.Integrations.AzurSoftSia.Protocol;
using SolteLio.SafeZone.Integrations.Mastermind.Protocol;
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Model;

namespace SolteLio.SafeZone.Users.Protocol
{
    public static class XSafeZoneUserGroupFields
    {
        /// <summary>
        /// The pattern accepts a # followed by exactly six hex digits in either case. "#1A2b3C"
        /// matches, while "1A2B3C" (no #) and "#FFF" (three digits) do not.
        /// </summary>
        public static readonly XDataField<string> Color = (new XDataField<string>
        {
            Name = "color",
            Type = "text-single",
            Label = "Color",
            Description = "The icon color for this group in the user interface",
            Validate = new XDataValidate
            {
                Regex = new XDataValidateRegex
                {
                    Pattern = "^#[A-Fa-f0-9]{6}$"
                },
                Description = "Must be a 6 digit hexadecimal string preceded by a # character",
            },
            Converter = values => values.FirstOrDefault()
        }).AsSealed();

        /// <summary>
        /// The only field here marked IsRequired.
        /// </summary>
        public static readonly XDataField<string> DisplayName = (new XDataField<string>
        {
            Name = "display_name",
            Type = "text-single",
            Label = "Display name",
            Description = "The name of the Group that is displayed in the user interface",
            IsRequired = true,
            Converter = values => values.FirstOrDefault()
        }).AsSealed();

        /// <summary>
        /// Nullable, so "not set" stays apart from false.
        /// </summary>
        public static readonly XDataField<bool?> IsNotificationsDisabled = (new XDataField<bool?>
        {
            Name = "notifications_disabled",
            Type = "boolean",
            Label = "Disabled",
            Description = "Has this group been disabled for notifications",
            Converter = values => values.FirstOrDefault()
        }).AsSealed();

        /// <summary>
        /// Declared as a text field whose value is read as a nullable integer.
        /// </summary>
        public static readonly XDataField<int?> TeltavioArea = (new XDataField<int?>
        {
            Name = "teltavio_area",
            Type = "text-single",
            Label = "Teltavio Area",
            Description = "The Area code that will be assigned to alerts dispatched to Teltavio for users in this group",
            Converter = values => values.FirstOrDefault()
        }).AsSealed();
    }

    /// <summary>
    /// Each property reads and writes one named field through its shared definition. The
    /// JsonProperty names match the form field names, so JSON and the form use the same keys.
    /// </summary>
    public class XSafeZoneUserGroupFormFields : XDataFormFields
    {
        /// <summary>
        /// Built on a sealed empty form, so reads give defaults without a lookup.
        /// </summary>
        public static readonly XSafeZoneUserGroupFormFields Empty =
            new XSafeZoneUserGroupFormFields(new XDataForm().AsSealed());

        /// <summary>
        /// With no form and no parent, a setter creates a form that is held only by this wrapper.
        /// </summary>
        public XSafeZoneUserGroupFormFields()
        {
        }

        public XSafeZoneUserGroupFormFields([NotNull] XDataForm dataForm) : base(dataForm)
        {
        }

        public XSafeZoneUserGroupFormFields([NotNull] XFragment parent) : base(parent)
        {
        }

        /// <summary>
        /// Both conversions map null to null instead of wrapping nothing.
        /// </summary>
        public static explicit operator XSafeZoneUserGroupFormFields(XFragment parent)
        {
            return parent != null ? new XSafeZoneUserGroupFormFields(parent) : null;
        }

        public static explicit operator XSafeZoneUserGroupFormFields(XDataForm dataForm)
        {
            return dataForm != null ? new XSafeZoneUserGroupFormFields(dataForm) : null;
        }

        [JsonProperty("display_name")]
        public string DisplayName
        {
            get { return XSafeZoneUserGroupFields.DisplayName.GetValueOrDefault(GetDataForm()); }
            set { XSafeZoneUserGroupFields.DisplayName.SetValue(GetDataForm(true), value); }
        }

        [JsonProperty("color")]
        public string Color
        {
            get { return XSafeZoneUserGroupFields.Color.GetValueOrDefault(GetDataForm()); }
            set { XSafeZoneUserGroupFields.Color.SetValue(GetDataForm(true), value); }
        }

        [JsonProperty("notifications_disabled")]
        public bool? IsNotificationsDisabled
        {
            get { return XSafeZoneUserGroupFields.IsNotificationsDisabled.GetValueOrDefault(GetDataForm()); }
            set { XSafeZoneUserGroupFields.IsNotificationsDisabled.SetValue(GetDataForm(true), value); }
        }

        [JsonProperty("teltavio_area")]
        public int? TeltavioArea
        {
            get { return XSafeZoneUserGroupFields.TeltavioArea.GetValueOrDefault(GetDataForm()); }
            set { XSafeZoneUserGroupFields.TeltavioArea.SetValue(GetDataForm(true), value); }
        }

        /// <summary>
        /// These three properties use field definitions from the integration protocols but are
        /// stored in the same form as the group's own fields.
        /// </summary>
        [JsonProperty("mastermind_account_number_format")]
        public string MastermindAccountNumberFormat
        {
            get { return XSafeZoneMastermindUserGroupFields.AccountNumberFormat.GetValueOrDefault(GetDataForm()); }
            set { XSafeZoneMastermindUserGroupFields.AccountNumberFormat.SetValue(GetDataForm(true), value); }
        }

        [JsonProperty("azursoft_pfig_transmitter_id")]
        public string AzurSoftPfigTransmitterId
        {
            get { return XSafeZoneAzurSoftPfigUserGroupFields.TransmitterId.GetValueOrDefault(GetDataForm()); }
            set { XSafeZoneAzurSoftPfigUserGroupFields.TransmitterId.SetValue(GetDataForm(true), value); }
        }

        [JsonProperty("azursoft_sia_account_number")]
        public string AzurSoftSiaAccountNumber
        {
            get { return XSafeZoneAzurSoftSiaUserGroupFields.AccountNumber.GetValueOrDefault(GetDataForm()); }
            set { XSafeZoneAzurSoftSiaUserGroupFields.AccountNumber.SetValue(GetDataForm(true), value); }
        }
    }
}
