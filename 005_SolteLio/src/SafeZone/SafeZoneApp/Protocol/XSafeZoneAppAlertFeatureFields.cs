/*
 * Declares the data-form fields that configure the SafeZone app's alert feature: timeouts,
 * auto-call behaviour, short button text, button mode, the emergency-services prompt and a phone
 * number for each alert type. Each field is a static, sealed XDataField with a wire name, a form
 * type, a label and a description, and often validation rules. Each field has a Converter that
 * keeps only the first submitted value. GetPhone maps an alert type string to one of the three
 * phone fields, so callers can look up the right number without branching on the type themselves.
 */
namespace SolteLio.SafeZone.SafeZoneApp.Protocol
{
    using System;
    using System.Linq;
    using Messaging.Modules.DataForms;
    using Messaging.Modules.DataForms.Protocol;
    using Messaging.Modules.DataForms.Protocol.Validation;
    using PostSharp.Patterns.Contracts;
    using Telephony;

    /// <summary>
    /// Holds no state besides these static readonly fields, which are built once when the type
    /// initialises and are shared by every caller.
    /// </summary>
    public static class XSafeZoneAppAlertFeatureFields
    {
        /// <summary>
        /// Counts only non-whitespace characters: each repetition is one non-space character
        /// followed by optional whitespace, and leading whitespace is allowed. For example, "  Help
        /// Me " has six non-space characters and matches, "ABCDEFGHIJK" has eleven and fails, and a
        /// whitespace-only or empty value fails because at least one repetition is required.
        /// </summary>
        private const string ButtonTextShortRegexPattern = @"^\s*(?:\S\s*){1,10}$";

        /// <summary>
        /// Declared with XML Schema type xs:int, so a valid value is a 32-bit signed integer number
        /// of seconds. The Converter keeps only the first value, and any further values are
        /// ignored.
        /// </summary>
        public static readonly XDataField<int?>
            AcknowledgeTimeout = new XDataField<int?>
            {
                Name = "acknowledge_timeout",
                Type = XDataFieldTypes.TextSingle,
                Label = "Acknowledge Timeout",
                Description = "The amount of time (in seconds) to notify the user that there was a problem waiting for the alert to be acknowledged",
                Validate = new XDataValidate
                {
                    Basic = new XDataValidateBasic(),
                    DataType = "xs:int"
                },
                Converter = values => values.FirstOrDefault()
            }.AsSealed();

        /// <summary>
        /// Uses the Boolean form type and has no extra validation rules. Only the first value is
        /// kept.
        /// </summary>
        public static readonly XDataField<bool?>
            AutoCall = new XDataField<bool?>
            {
                Name = "auto_call",
                Type = XDataFieldTypes.Boolean,
                Label = "Auto Call",
                Description = "Whether or not to automatically initiate a phone call to the configured security number, if available",
                Converter = values => values.FirstOrDefault()
            }.AsSealed();

        /// <summary>
        /// Validated as xs:int seconds, like the other timeout fields. Its label is the same text
        /// as the AutoCall label.
        /// </summary>
        public static readonly XDataField<int?>
            AutoCallDelay = new XDataField<int?>
            {
                Name = "auto_call_delay",
                Type = XDataFieldTypes.TextSingle,
                Label = "Auto Call",
                Description = "The amount of time (in seconds) to wait after raising an alert before automatically calling the configured security number",
                Validate = new XDataValidate
                {
                    Basic = new XDataValidateBasic(),
                    DataType = "xs:int"
                },
                Converter = values => values.FirstOrDefault()
            }.AsSealed();

        /// <summary>
        /// Uses ButtonTextShortRegexPattern, so the 1-to-10 limit in the validation description
        /// applies to non-whitespace characters, and spaces do not count toward it.
        /// </summary>
        public static readonly XDataField<string>
            ButtonTextShort = new XDataField<string>
            {
                Name = "button_text_short",
                Type = XDataFieldTypes.TextSingle,
                Label = "Button Text (Short)",
                Description = "The text to display on the alert button (no more than 10 characters)",
                Validate = new XDataValidate
                {
                    Regex = new XDataValidateRegex
                    {
                        Pattern = ButtonTextShortRegexPattern
                    },
                    Description = "Must contain between 1 and 10 characters"
                },
                Converter = values => values.FirstOrDefault()
            }.AsSealed();

        /// <summary>
        /// Validated against PhoneNumber.BasicRegexPattern, the same pattern as FirstAidPhone and
        /// HelpPhone, so all three phone fields accept the same format. GetPhone returns this field
        /// for every alert type other than "firstaid" and "help".
        /// </summary>
        public static readonly XDataField<string>
            DuressPhone = new XDataField<string>
            {
                Name = "duress_phone",
                Type = XDataFieldTypes.TextSingle,
                Label = "Duress Phone",
                Description = "The phone number used when the 'Call' button is used in DuressCall",
                Converter = values => values.FirstOrDefault(),
                Validate = new XDataValidate
                {
                    Regex = new XDataValidateRegex
                    {
                        Pattern = PhoneNumber.BasicRegexPattern
                    },
                    Description = "May start with + but must contain only 7 to 15 digits"
                }
            }.AsSealed();

        /// <summary>
        /// GetPhone returns this field for the alert type "firstaid". It uses the same shared phone
        /// pattern as the other phone fields.
        /// </summary>
        public static readonly XDataField<string>
            FirstAidPhone = new XDataField<string>
            {
                Name = "firstaid_phone",
                Type = XDataFieldTypes.TextSingle,
                Label = "FirstAid Phone",
                Description = "The phone number used when the 'Call' button is used in FirstAidCall",
                Converter = values => values.FirstOrDefault(),
                Validate = new XDataValidate
                {
                    Regex = new XDataValidateRegex
                    {
                        Pattern = PhoneNumber.BasicRegexPattern
                    },
                    Description = "May start with + but must contain only 7 to 15 digits"
                }
            }.AsSealed();

        /// <summary>
        /// GetPhone returns this field for the alert type "help". Its validation is the same as for
        /// the other two phone fields.
        /// </summary>
        public static readonly XDataField<string>
            HelpPhone = new XDataField<string>
            {
                Name = "help_phone",
                Type = XDataFieldTypes.TextSingle,
                Label = "Help Phone",
                Description = "The phone number used when the 'Call' button is used in HelpCall",
                Converter = values => values.FirstOrDefault(),
                Validate = new XDataValidate
                {
                    Regex = new XDataValidateRegex
                    {
                        Pattern = PhoneNumber.BasicRegexPattern
                    },
                    Description = "May start with + but must contain only 7 to 15 digits"
                }
            }.AsSealed();

        /// <summary>
        /// Validated as xs:int seconds. Only the first value is kept.
        /// </summary>
        public static readonly XDataField<int?>
            LocationTimeout = new XDataField<int?>
            {
                Name = "location_timeout",
                Type = XDataFieldTypes.TextSingle,
                Label = "Location Timeout",
                Description = "The amount of time (in seconds) to notify the user that there was a problem obtaining the devices location",
                Validate = new XDataValidate
                {
                    Basic = new XDataValidateBasic(),
                    DataType = "xs:int"
                },
                Converter = values => values.FirstOrDefault()
            }.AsSealed();

        /// <summary>
        /// Has no validation rules, so any single-line text passes at the form level. How each mode
        /// is interpreted is left to the code that reads the field.
        /// </summary>
        public static readonly XDataField<string>
            Mode = new XDataField<string>
            {
                Name = "mode",
                Type = XDataFieldTypes.TextSingle,
                Label = "Button Mode",
                Description = "The behaviour of the application when pressing a button.",
                Converter = values => values.FirstOrDefault()
            }.AsSealed();

        /// <summary>
        /// Typed as bool? but declared as single-line text with no validation. The Converter still
        /// keeps only the first value.
        /// </summary>
        public static readonly XDataField<bool?>
            RecommendEmergency = new XDataField<bool?>
            {
                Name = "recommend_emergency",
                Type = XDataFieldTypes.TextSingle,
                Label = "Recommend Emergency",
                Description = "Whether or not to display the prompt to recommend making a call to emergency services rather than raising an alert with security",
                Converter = values => values.FirstOrDefault()
            }.AsSealed();

        /// <summary>
        /// Validated as xs:int seconds, like the other timeout fields.
        /// </summary>
        public static readonly XDataField<int?>
            RecommendEmergencyTimeout = new XDataField<int?>
            {
                Name = "recommend_emergency_timeout",
                Type = XDataFieldTypes.TextSingle,
                Label = "Recommend Emergency Timeout",
                Description = "The amount of time (in seconds) to display the recommendation to call emergency before automatically raising an alert to security",
                Validate = new XDataValidate
                {
                    Basic = new XDataValidateBasic(),
                    DataType = "xs:int"
                },
                Converter = values => values.FirstOrDefault()
            }.AsSealed();

        /// <summary>
        /// Validated as xs:int seconds. Only the first value is kept.
        /// </summary>
        public static readonly XDataField<int?>
            SendTimeout = new XDataField<int?>
            {
                Name = "send_timeout",
                Type = XDataFieldTypes.TextSingle,
                Label = "Send Timeout",
                Description = "The amount of time (in seconds) to notify the user that there was a problem sending the alert",
                Validate = new XDataValidate
                {
                    Basic = new XDataValidateBasic(),
                    DataType = "xs:int"
                },
                Converter = values => values.FirstOrDefault()
            }.AsSealed();

        /// <summary>
        /// The NotEmpty contract rejects a null or empty alertType before the switch runs. The
        /// match is case-sensitive, so "FirstAid", "duress" or any unknown value falls to the
        /// default branch and yields DuressPhone. XSafeZoneAppAlertFeatureNames.FromAlertType
        /// instead returns null for an unknown type.
        /// </summary>
        public static XDataField<string> GetPhone([NotEmpty] string alertType)
        {
            switch (alertType)
            {
                default:
                    return DuressPhone;
                case "firstaid":
                    return FirstAidPhone;
                case "help":
                    return HelpPhone;
            }
        }
    }
}
