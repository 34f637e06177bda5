/*
 * Declares the shared data-form field definitions that switch the incapacity-detection feature and
 * its parts on or off. The fields are a master switch, three detection methods (Android
 * accelerometer, iOS accelerometer, VAlert button) and two event types (fall and crash). Each
 * field is a boolean typed as bool? and finished with AsSealed before it is stored in a static
 * readonly member. Each Converter keeps only the first submitted value and ignores any further
 * values.
 */
using System.Linq;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;

namespace SolteLio.SafeZone.CheckIns.Protocol
{
    public static class XSafeZoneCheckInIncapacityDetectionFeatureFields
    {
        /// <summary>
        /// Key for the user-group override of this feature; the low-battery fields use a different
        /// key, so the two features' overrides stay apart.
        /// </summary>
        public static readonly string UserGroupIdsOverrideName = "user-groups";

        /// <summary>
        /// Master switch for the whole feature, separate from the per-method and per-event switches
        /// below.
        /// </summary>
        public static readonly XDataField<bool?> IsEnabled = new XDataField<bool?>
        {
            Name = "incapacity_detection_enabled",
            Type = "boolean",
            Label = "Incapacity Detection",
            Description = "Enable Incapacity Detection",
            Converter = values => values.FirstOrDefault()
        }.AsSealed();

        /// <summary>
        /// The three method switches each cover one source of detection, one per device kind.
        /// </summary>
        public static readonly XDataField<bool?> IsMethodAndroidAccelerometerEnabled = new XDataField<bool?>
        {
            Name = "detection_method_android_accelerometer_enabled",
            Type = "boolean",
            Label = "Android Accelerometer",
            Description = "Enable detection for Android devices",
            Converter = values => values.FirstOrDefault()
        }.AsSealed();

        public static readonly XDataField<bool?> IsMethodIOSAccelerometerEnabled = new XDataField<bool?>
        {
            Name = "detection_method_ios_accelerometer_enabled",
            Type = "boolean",
            Label = "IOS Accelerometer",
            Description = "Enable detection for IOS devices",
            Converter = values => values.FirstOrDefault()
        }.AsSealed();

        public static readonly XDataField<bool?> IsMethodVAlertButtonEnabled = new XDataField<bool?>
        {
            Name = "detection_method_valert_button_enabled",
            Type = "boolean",
            Label = "VAlert Button",
            Description = "Enable detection for VAlert buttons",
            Converter = values => values.FirstOrDefault()
        }.AsSealed();

        /// <summary>
        /// The event switches choose which kinds of incident are detected, independently of the
        /// method switches above.
        /// </summary>
        public static readonly XDataField<bool?> IsEventFallEnabled = new XDataField<bool?>
        {
            Name = "event_type_fall_enabled",
            Type = "boolean",
            Label = "Fall detection",
            Description = "Enable Fall detection",
            Converter = values => values.FirstOrDefault()
        }.AsSealed();

        public static readonly XDataField<bool?> IsEventCrashEnabled = new XDataField<bool?>
        {
            Name = "event_type_crash_enabled",
            Type = "boolean",
            Label = "Crash detection",
            Description = "Enable Crash detection",
            Converter = values => values.FirstOrDefault()
        }.AsSealed();
    }
}
