/*
 * Flags for zone-exit escalation. Manual is 1 and Auto is 2, so Manual | Auto = 3 means both.
 */
using System;

namespace SolteLio.SafeZone.CheckIns.Application
{
    [Flags]
    public enum SafeZoneCheckInZoneExitEscalateModes
    {
        None = 0,
        Manual = 1,
        Auto = 2
    }
}
