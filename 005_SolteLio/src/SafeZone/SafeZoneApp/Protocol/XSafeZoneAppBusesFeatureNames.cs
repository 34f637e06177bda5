/*
 * Identifier for the buses feature, under the base app prefix.
 */
namespace SolteLio.SafeZone.SafeZoneApp.Protocol
{
    using Messaging;

    public static class XSafeZoneAppBusesFeatureNames
    {
        public static readonly XStringId
            Name = (XStringId)"com.soltelio.safezoneapp.buses";
    }
}
