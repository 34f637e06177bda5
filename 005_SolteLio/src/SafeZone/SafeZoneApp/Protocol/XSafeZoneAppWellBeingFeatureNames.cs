/*
 * Identifier for the wellbeing feature, under the base app prefix.
 */
namespace SolteLio.SafeZone.SafeZoneApp.Protocol
{
    using Messaging;

    public static class XSafeZoneAppWellBeingFeatureNames
    {
        public static readonly XStringId
            Name = (XStringId)"com.soltelio.safezoneapp.wellbeing";
    }
}
