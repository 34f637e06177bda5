/*
 * Defines the data-form fields for a notification template category and a typed wrapper over a
 * data form that holds them. The static XDataField definitions fix each field's name, type, label
 * and required flag. The wrapper's properties read and write values through those definitions, so
 * the form field names and the JSON property names stay the same.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteLio.Annotations;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Xml.Linq;
using Newtonsoft.Json;
using static Validate;

namespace SolteLio.SafeZone.Notifications.Protocol
{
    public static class XSafeZoneNotificationTemplateCategoryFields
    {
        /// <summary>
        /// The converter keeps only the first submitted value and yields null when the field has no
        /// values.
        /// </summary>
        public static readonly XDataField<string> DisplayName = new XDataField<string>
        {
            Name = "display_name",
            Type = "text-single",
            Label = "Display name",
            Description = "The name of the Template Category that is displayed in the user interface",
            IsRequired = true,
            Converter = values => values.FirstOrDefault()
        }.AsSealed();

        public static readonly XDataField<string> Description = new XDataField<string>
        {
            Name = "description",
            Type = "text-multi",
            Label = "Description",
            Description = "The description of the Template Category that is displayed in the user interface",
            IsRequired = true,
            Converter = values => values.FirstOrDefault()
        }.AsSealed();
    }

    public class XSafeZoneNotificationTemplateCategoryFormFields : XDataFormFields
    {
        /// <summary>
        /// Shared wrapper around a sealed, empty data form.
        /// </summary>
        public static readonly XSafeZoneNotificationTemplateCategoryFormFields Empty = new XSafeZoneNotificationTemplateCategoryFormFields(new XDataForm().AsSealed());

        public static explicit operator XSafeZoneNotificationTemplateCategoryFormFields(XFragment parent)
        {
            // A null source converts to null rather than to a wrapper; the constructor would
            // otherwise reject it.
            return parent != null ? new XSafeZoneNotificationTemplateCategoryFormFields(parent) : null;
        }

        public static explicit operator XSafeZoneNotificationTemplateCategoryFormFields(XDataForm dataForm)
        {
            return dataForm != null ? new XSafeZoneNotificationTemplateCategoryFormFields(dataForm) : null;
        }

        public XSafeZoneNotificationTemplateCategoryFormFields()
        {
        }

        public XSafeZoneNotificationTemplateCategoryFormFields([NotNull] XDataForm dataForm) : base(dataForm)
        {
            Argument.Assert.NotNull(dataForm, nameof(dataForm));
        }

        public XSafeZoneNotificationTemplateCategoryFormFields([NotNull] XFragment parent) : base(parent)
        {
            Argument.Assert.NotNull(parent, nameof(parent));
        }

        /// <summary>
        /// Checks for the user email field, not a category field. When GetDataForm(false) yields
        /// null, the answer is false.
        /// </summary>
        public bool HasEmailAddress => GetDataForm(false)
            ?.Contains(Users.Protocol.XSafeZoneUserFields.EmailAddress) ?? false;

        [JsonProperty("display_name")]
        public string DisplayName
        {
            // Getters call GetDataForm(false) and setters call GetDataForm(true). The JSON name
            // matches the data field name display_name.
            get => XSafeZoneNotificationTemplateCategoryFields.DisplayName.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneNotificationTemplateCategoryFields.DisplayName.SetValue(GetDataForm(true), value);
        }

        [JsonProperty("description")]
        public string Description
        {
            get => XSafeZoneNotificationTemplateCategoryFields.Description.GetValueOrDefault(GetDataForm(false));
            set => XSafeZoneNotificationTemplateCategoryFields.Description.SetValue(GetDataForm(true), value);
        }
    }
}
