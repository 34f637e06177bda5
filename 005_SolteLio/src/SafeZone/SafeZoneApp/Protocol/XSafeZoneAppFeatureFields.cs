/*
 * Declares the fields that configure Action Button 1 in the SafeZone app: its mode, an optional
 * preselected tip category with its display text, and a wellbeing information URL. Every field is
 * single-line text without validation rules, and each Converter keeps only the first submitted
 * value. Which of the other three fields matter depends on the mode chosen by ActionButton1ModeId.
 */
namespace SolteLio.SafeZone.SafeZoneApp.Protocol
{
    using System;
    using System.Linq;
    using Messaging;
    using Messaging.Modules.DataForms;
    using Messaging.Modules.DataForms.Protocol;

    public static class XSafeZoneAppFeatureFields
    {
        /// <summary>
        /// Read as an XStringId rather than a plain string, so the mode is handled as an identifier
        /// like the feature names.
        /// </summary>
        public static readonly XDataField<XStringId>
            ActionButton1ModeId = new XDataField<XStringId>
            {
                Name = "action_button_1_mode_id",
                Type = XDataFieldTypes.TextSingle,
                Label = "Action Button 1 Mode",
                Description = "Mode for Action Button 1 in SafeZone app",
                Converter = values => values.FirstOrDefault()
            }.AsSealed();

        /// <summary>
        /// Used together with ActionButton1PreselectedTipCategoryText when the button is set to a
        /// preselected tip category. The category is held as an XStringId.
        /// </summary>
        public static readonly XDataField<XStringId> 
            ActionButton1PreselectedTipCategory = new XDataField<XStringId>
            {
                Name = "action_button_1_preselected_tip_category",
                Type = XDataFieldTypes.TextSingle,
                Label = "Action Button 1 Preselected Tip Category",
                Description = "The tip category to use when Action Button 1 is configured to have a preselected tip category",
                Converter = values => values.FirstOrDefault()
            }.AsSealed();

        /// <summary>
        /// Gives the button label for the preselected tip category case. Its length is not limited,
        /// unlike ButtonTextShort.
        /// </summary>
        public static readonly XDataField<string> 
            ActionButton1PreselectedTipCategoryText = new XDataField<string>
            {
                Name = "action_button_1_preselected_tip_category_text",
                Type = XDataFieldTypes.TextSingle,
                Label = "Action Button 1 Preselected Tip Category Text",
                Description = "The text to display on the Action Button 1 when it is configured to have a preselected tip category",
                Converter = values => values.FirstOrDefault()
            }.AsSealed();

        /// <summary>
        /// Has no URI validation at the form level. Only the first value is kept.
        /// </summary>
        public static readonly XDataField<Uri> 
            ActionButton1WellBeingUrl = new XDataField<Uri>
            {
                Name = "action_button_1_well_being_url",
                Type = XDataFieldTypes.TextSingle,
                Label = "Action Button 1 Wellbeing Information URL",
                Description = "The url the user is directed to from Action Button 1 when it is configured to show the Wellbeing button",
                Converter = values => values.FirstOrDefault()
            }.AsSealed();
    }
}
