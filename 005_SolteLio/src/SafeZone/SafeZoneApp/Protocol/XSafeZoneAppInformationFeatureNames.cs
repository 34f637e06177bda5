/*
 * Identifier for the information feature, whose fields are in
 * XSafeZoneAppInformationFeatureFields.
 */
namespace SolteLio.SafeZone.SafeZoneApp.Protocol
{
    using Messaging;

    public static class XSafeZoneAppInformationFeatureNames
    {
        public static readonly XStringId
            Name = (XStringId)"com.soltelio.safezoneapp.information";
    }
}
