/*
 * Three user-report access levels for alerts, as protocol strings.
 */
namespace SolteLio.SafeZone.Alerts.Protocol
{
    public static class SafeZoneAlertUserReportAccess
    {
        public const string Admin = "admin";

        public const string Disabled = "disabled";

        public const string Enabled = "enabled";
    }
}
