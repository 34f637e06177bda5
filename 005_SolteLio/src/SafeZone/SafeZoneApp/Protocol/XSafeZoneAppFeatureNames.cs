/*
 * Base identifier of the SafeZone app feature; the other feature names extend this prefix.
 */
namespace SolteLio.SafeZone.SafeZoneApp.Protocol
{
    using Messaging;

    public static class XSafeZoneAppFeatureNames
    {
        public static readonly XStringId
            Name = (XStringId)"com.soltelio.safezoneapp";
    }
}
