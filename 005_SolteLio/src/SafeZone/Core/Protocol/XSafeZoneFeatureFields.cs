/*
 * Defines the sealed data field descriptor that feature data forms use for the disabled flag.
 */
namespace SolteLio.SafeZone.Core.Protocol
{
    using SolteLio.Messaging.Modules.DataForms;
    using SolteLio.Messaging.Modules.DataForms.Protocol;
    using System;
    using System.Linq;

    public static class XSafeZoneFeatureFields
    {
        /// <summary>
        /// The Converter takes the first raw value and casts it to bool?. With no values,
        /// FirstOrDefault yields the element type's default before the cast.
        /// </summary>
        public static readonly XDataField<bool?> IsDisabled = new XDataField<bool?>
        {
            Name = (XDataName)"disabled",
            Type = "boolean",
            Label = "Disabled",
            Description = "Is this feature disabled",
            Converter = value => (bool?)value.FirstOrDefault(),
        }.AsSealed();
    }
}
