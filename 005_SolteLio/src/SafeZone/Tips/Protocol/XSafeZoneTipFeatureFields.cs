/*
 * Declares two tip feature data form fields, a nullable boolean audio alarm setting and a
 * single-line feature name. Each is passed through AsSealed once, when the type is initialized,
 * and then shared.
 */
using System;
using System.Linq;
using SolteLio.Messaging;
using SolteLio.Messaging.Modules.DataForms;
using SolteLio.Messaging.Modules.DataForms.Protocol;

#pragma warning disable 612 // Method or field is obsolete

namespace SolteLio.SafeZone.Tips.Protocol
{
    public static class XSafeZoneTipFeatureFields
    {
        public static readonly XDataField<bool?> IsAudioAlarmDisabled = new XDataField<bool?>
        {
            Name = "audio_alarm_disabled",
            Type = "boolean",
            Label = "Audio Alarm Disabled",
            Description = "Is audio alarm disabled",
            Converter = values => values.FirstOrDefault()
        }
            .AsSealed();

        public static readonly XDataField<string> FeatureName = new XDataField<string>
        {
            Name = "feature_name",
            Type = "text-single",
            Label = "Feature Name",
            Description = "Feature Name",
            Converter = values => values.FirstOrDefault()
        }
            .AsSealed();
    }
}
