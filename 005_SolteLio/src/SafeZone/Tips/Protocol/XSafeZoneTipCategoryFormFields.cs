/*
 * Wraps an XDataForm or fragment as typed tip category form fields, exposing a display name and a
 * disabled flag through the shared XSafeZoneTipCategoryFields definitions and JSON names. The
 * explicit conversions map null to null instead of calling a constructor.
 */
using System;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.SafeZone.Users.Protocol;
using Newtonsoft.Json;

#pragma warning disable 612 // Method or field is obsolete

namespace SolteLio.SafeZone.Tips.Protocol
{
    public class XSafeZoneTipCategoryFormFields : XDataFormFields
    {
        /// <summary>
        /// A single instance shared by every caller, built over a fresh form passed through
        /// AsSealed.
        /// </summary>
        public static readonly XSafeZoneTipCategoryFormFields Empty = new XSafeZoneTipCategoryFormFields(new XDataForm().AsSealed());

        public static explicit operator XSafeZoneTipCategoryFormFields(XFragment parent)
        {
            return parent is null ? null : new XSafeZoneTipCategoryFormFields(parent);
        }

        public static explicit operator XSafeZoneTipCategoryFormFields(XDataForm dataForm)
        {
            return dataForm == null ? null : new XSafeZoneTipCategoryFormFields(dataForm);
        }

        public XSafeZoneTipCategoryFormFields()
        {
        }

        public XSafeZoneTipCategoryFormFields([NotNull] XDataForm dataForm)
            : base(dataForm)
        {
        }

        public XSafeZoneTipCategoryFormFields([NotNull] XFragment parent)
            : base(parent)
        {
        }

        /// <summary>
        /// The ?. and ?? turn a missing data form into false rather than a NullReferenceException.
        /// </summary>
        public bool HasEmailAddress => GetDataForm()?.Contains(XSafeZoneUserFields.EmailAddress)
                                       ?? false;

        [JsonProperty("display_name")] public string DisplayName
        {
            get => XSafeZoneTipCategoryFields.DisplayName.GetValueOrDefault(GetDataForm());
            // Setters call GetDataForm(true) whereas getters call GetDataForm(), and IsDisabled
            // follows the same pattern.
            set => XSafeZoneTipCategoryFields.DisplayName.SetValue(GetDataForm(true), value);
        }

        /// <summary>
        /// Nullable, so a null value stays distinct from false under the "disabled" JSON name.
        /// </summary>
        [JsonProperty("disabled")]
        public bool? IsDisabled
        {
            get => XSafeZoneTipCategoryFields.IsDisabled.GetValueOrDefault(GetDataForm());
            set => XSafeZoneTipCategoryFields.IsDisabled.SetValue(GetDataForm(true), value);
        }
    }
}
