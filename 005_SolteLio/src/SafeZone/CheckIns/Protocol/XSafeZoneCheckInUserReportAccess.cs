/*
 * Check-in report access levels as protocol strings: the same admin, disabled and enabled used for
 * alerts and assets.
 */
namespace SolteLio.SafeZone.CheckIns.Protocol
{
    public static class XSafeZoneCheckInUserReportAccess
    {
        public const string Admin = "admin";

        public const string Disabled = "disabled";

        public const string Enabled = "enabled";
    }
}
