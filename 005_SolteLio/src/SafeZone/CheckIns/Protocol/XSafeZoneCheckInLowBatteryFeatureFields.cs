/*
 * Declares the data-form fields that configure low-battery detection: an on/off switch and two
 * battery percentages. One percentage sets the level from which the user is notified at each
 * change in battery level, and the other sets the level at which an alert is raised. Both
 * thresholds are entered as single-line text, converted to int? from the first submitted value,
 * and limited to the range 1 to 99. Unlike the incapacity-detection holder, this class is not
 * static, though it has only static members.
 */
using System.Linq;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;
using SolteLio.Messaging.Modules.DataForms.Protocol.Validation;
using NotNullAttribute = SolteLio.Annotations.NotNullAttribute;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
    public class XSafeZoneCheckInLowBatteryFeatureFields
    {
        /// <summary>
        /// Key for this feature's user-group override, kept distinct from the incapacity-detection
        /// key "user-groups".
        /// </summary>
        public static readonly string UserGroupIdsOverrideName = "low-battery-user-groups";

        public static readonly XDataField<bool?> IsLowBatteryDetectionEnabled = new XDataField<bool?>
        {
            Name = "low_battery_detection_enabled",
            Type = "boolean",
            Label = "Low battery detection enabled",
            Description = "Should low battery detection be enabled",
            Converter = values => values.FirstOrDefault()
        }.AsSealed();

        /// <summary>
        /// The range bounds are written as strings, so 0 and 100 both fall outside it. For example,
        /// with a value of 20 the user is notified at each change in battery level once it is at or
        /// below 20 percent.
        /// </summary>
        public static readonly XDataField<int?> LowBatteryNotifyThreshold = new XDataField<int?>
        {
            Name = "low_battery_detection_notify_threshold",
            Type = "text-single",
            Label = "Low battery notify threshold (%)",
            Description = "The low battery threshold (%) at which notifications will be sent to the user at each change in battery level until the alert is raised",
            Converter = values => values.FirstOrDefault(),
            Validate = new XDataValidate
            {
                Range = new XDataValidateRange
                {
                    Min = "1",
                    Max = "99"
                }
            }
        }.AsSealed();

        /// <summary>
        /// Uses the same 1 to 99 range as the notify threshold.
        /// </summary>
        public static readonly XDataField<int?> LowBatteryAlertThreshold = new XDataField<int?>
        {
            Name = "low_battery_detection_alert_threshold",
            Type = "text-single",
            Label = "Low battery alert threshold (%)",
            Description = "The low battery threshold (%) at which an alert will be raised",
            Converter = values => values.FirstOrDefault(),
            Validate = new XDataValidate
            {
                Range = new XDataValidateRange
                {
                    Min = "1",
                    Max = "99"
                }
            }
        }.AsSealed();
    }
}
