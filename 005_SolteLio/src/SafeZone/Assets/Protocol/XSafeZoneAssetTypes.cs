/*
 * Asset type strings, in lower case and hyphenated.
 */
namespace SolteLio.SafeZone.Assets.Protocol
{
    public static class XSafeZoneAssetTypes
    {
        public const string Bus = "bus";

        public const string SecurityOfficer = "security-officer";

        public const string Vehicle = "vehicle";
    }
}
