/*
 * Tracing context keys for the alert id and the raiser. Each value equals its member name.
 */
namespace SolteLio.SafeZone.Alerts.Domain
{
    public static class SafeZoneAlertTracerContextKeys
    {
        public const string AlertId = "AlertId";
        public const string AlertRaiser = "AlertRaiser";
    }
}
