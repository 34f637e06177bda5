using System;

namespace SolteLio.SafeZone.CheckIns.Application
{
    /// <summary>
    /// Flags combine a base state with modifiers, such as CheckedIn | Auto = 4 + 16 = 20.
    /// </summary>
    [Flags]
    public enum SafeZoneCheckInState
    {
        None = 0,

        CheckedOut = 1,

        CheckingOut = 2,

        CheckedIn = 4,

        CheckingIn = 8,

        Auto = 16,

        Error = 32,

        Escalated = 64,

        Demand = 128
    }
}
