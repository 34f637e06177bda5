/*
 * Holds the six string values that can name what set off a safezone alert, from manual to
 * low-battery, and gathers them in All in declaration order for checking or listing.
 */
using System.Collections.Generic;

namespace SolteLio.SafeZone.Alerts.Protocol
{
    public static class XSafeZoneAlertTriggers
    {
        public const string Manual = "manual";
        public const string CheckInExpired = "checkin-expired";
        public const string CheckInDisconnected = "checkin-disconnected";
        public const string Fall = "fall";
        public const string Crash = "crash";
        public const string LowBattery = "low-battery";

        public static readonly IEnumerable<string> All = new[] { Manual, CheckInExpired, CheckInDisconnected, Fall, Crash, LowBattery };
    }
}
