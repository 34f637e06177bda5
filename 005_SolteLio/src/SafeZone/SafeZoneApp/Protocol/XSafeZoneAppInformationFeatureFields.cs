/*
 * Declares the two information-page URLs of the app, one for users inside the region and one for
 * users outside it. Neither field has validation rules, and each Converter keeps only the first
 * value.
 */
namespace SolteLio.SafeZone.SafeZoneApp.Protocol
{
    using System;
    using System.Linq;
    using Messaging.Modules.DataForms;
    using Messaging.Modules.DataForms.Protocol;

    public static class XSafeZoneAppInformationFeatureFields
    {
        /// <summary>
        /// Its wire name is plain "url", not a name that mentions the region. Forms must use that
        /// key to set the in-region address.
        /// </summary>
        public static readonly XDataField<Uri>
            InRegionUrl = new XDataField<Uri>
            {
                Name = "url",
                Type = XDataFieldTypes.TextSingle,
                Label = "Default SafeZone Information URL (in-region)",
                Description = "The url to display under the information menu item in SafeZoneApp",
                Converter = values => values.FirstOrDefault()
            }.AsSealed();

        /// <summary>
        /// Its wire name is "out_of_region_url". Its description is the same text as the in-region
        /// field's.
        /// </summary>
        public static readonly XDataField<Uri>
            OutOfRegionUrl = new XDataField<Uri>
            {
                Name = "out_of_region_url",
                Type = XDataFieldTypes.TextSingle,
                Label = "SafeZone Information URL (out of Region)",
                Description = "The url to display under the information menu item in SafeZoneApp",
                Converter = values => values.FirstOrDefault()
            }.AsSealed();
    }
}
