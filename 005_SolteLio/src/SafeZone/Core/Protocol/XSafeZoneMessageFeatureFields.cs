/*
 * Defines the sealed data field descriptor that message feature data forms use for the audio alarm
 * disabled flag.
 */
namespace SolteLio.SafeZone.Core.Protocol
{
    using SolteLio.Messaging.Modules.DataForms;
    using SolteLio.Messaging.Modules.DataForms.Protocol;
    using System;
    using System.Linq;

    public static class XSafeZoneMessageFeatureFields
    {
        /// <summary>
        /// Converts the first raw value to bool?. With no values, FirstOrDefault supplies the
        /// element type's default before the cast.
        /// </summary>
        public static readonly XDataField<bool?> IsAudioAlarmDisabled = new XDataField<bool?>
        {
            Name = (XDataName)"audio_alarm_disabled",
            Type = "boolean",
            Label = "Disabled Audio Alarm",
            Description = "Is the audio alarm disabled",
            Converter = value => (bool?)value.FirstOrDefault(),
        }.AsSealed();
    }
}
