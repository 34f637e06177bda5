/*
 * Declares the single configuration field of the buses feature: the address of the public bus
 * tracking page.
 */
namespace SolteLio.SafeZone.SafeZoneApp.Protocol
{
    using System;
    using System.Linq;
    using Messaging.Modules.DataForms;
    using Messaging.Modules.DataForms.Protocol;

    public static class XSafeZoneAppBusesFeatureFields
    {
        /// <summary>
        /// Has no Validate block, unlike the white-labelling URLs. Only the first value is kept.
        /// </summary>
        public static readonly XDataField<Uri>
            Url = new XDataField<Uri>
            {
                Name = "url",
                Type = XDataFieldTypes.TextSingle,
                Label = "Url",
                Description = "The url to the public bus tracking page",
                Converter = values => values.FirstOrDefault()
            }.AsSealed();
    }
}
