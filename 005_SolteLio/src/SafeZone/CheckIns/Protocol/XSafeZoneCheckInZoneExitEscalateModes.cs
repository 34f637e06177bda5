/*
 * String forms of the zone-exit escalation modes. Each string names one mode, unlike the flags
 * enum, which can combine them.
 */
namespace SolteLio.SafeZone.CheckIns.Protocol
{
    public static class XSafeZoneCheckInZoneExitEscalateModes
    {
        public const string Auto = "auto";

        public const string Manual = "manual";

        public const string None = "none";
    }
}
