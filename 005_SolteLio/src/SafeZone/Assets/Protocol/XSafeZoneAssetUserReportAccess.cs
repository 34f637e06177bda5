/*
 * Asset report access levels as protocol strings, the same three values used for alerts and
 * check-ins.
 */
namespace SolteLio.SafeZone.Assets.Protocol
{
    public static class XSafeZoneAssetUserReportAccess
    {
        public const string Admin = "admin";

        public const string Disabled = "disabled";

        public const string Enabled = "enabled";
    }
}
