/*
 * Identifier for the sign-out feature, under the base app prefix.
 */
namespace SolteLio.SafeZone.SafeZoneApp.Protocol
{
    using Messaging;

    public static class XSafeZoneAppSignOutFeatureNames
    {
        public static readonly XStringId
            Name = (XStringId)"com.soltelio.safezoneapp.signout";
    }
}
