/*
 * Declares the white-labelling image URLs: a banner image for the main screen and a splash screen
 * image. Unlike the other URL fields, both are validated as XML Schema xs:anyURI, so a malformed
 * URI fails form validation before the Converter runs. The validation types are written with full
 * namespace names because this file has no using directive for the Validation namespace. Each
 * Converter keeps only the first submitted value.
 */
namespace SolteLio.SafeZone.SafeZoneApp.Protocol
{
    using System;
    using System.Linq;
    using Messaging.Modules.DataForms;
    using Messaging.Modules.DataForms.Protocol;

    public static class XSafeZoneAppWhiteLabellingFeatureFields
    {
        /// <summary>
        /// Validated as xs:anyURI. Only the first value is kept.
        /// </summary>
        public static readonly XDataField<Uri>
            BannerUrl = new XDataField<Uri>
            {
                Name = "banner_url",
                Type = XDataFieldTypes.TextSingle,
                Label = "Banner Image Url",
                Description = "A url to an image that is displayed in the banner on the main screen of SafeZoneApp",
                Validate = new Messaging.Modules.DataForms.Protocol.Validation.XDataValidate
                {
                    Basic = new Messaging.Modules.DataForms.Protocol.Validation.XDataValidateBasic(),
                    DataType = "xs:anyURI"
                },
                Converter = values => values.FirstOrDefault()
            }.AsSealed();

        /// <summary>
        /// Uses the same xs:anyURI validation and first-value Converter as BannerUrl.
        /// </summary>
        public static readonly XDataField<Uri>
            SplashUrl = new XDataField<Uri>
            {
                Name = "splash_url",
                Type = XDataFieldTypes.TextSingle,
                Label = "Splash Screen Image Url",
                Description = "A url to an image that is displayed as the splash screen in SafeZoneApp",
                Validate = new Messaging.Modules.DataForms.Protocol.Validation.XDataValidate
                {
                    Basic = new Messaging.Modules.DataForms.Protocol.Validation.XDataValidateBasic(),
                    DataType = "xs:anyURI"
                },
                Converter = values => values.FirstOrDefault()
            }.AsSealed();
    }
}
