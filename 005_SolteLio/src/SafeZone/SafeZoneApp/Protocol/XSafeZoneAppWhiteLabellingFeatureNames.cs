/*
 * Identifier for the white-labelling feature, whose fields are in
 * XSafeZoneAppWhiteLabellingFeatureFields.
 */
namespace SolteLio.SafeZone.SafeZoneApp.Protocol
{
    using Messaging;

    public static class XSafeZoneAppWhiteLabellingFeatureNames
    {
        public static readonly XStringId
            Name = (XStringId)"com.soltelio.safezoneapp.whitelabelling";
    }
}
