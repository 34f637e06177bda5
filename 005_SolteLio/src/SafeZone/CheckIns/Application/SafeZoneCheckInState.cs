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

        /// <summary>
        /// Not checked in, so a check-in can be started: the checked-out state under the name
        /// callers read.
        /// </summary>
        Available = CheckedOut,

        CheckingOut = 2,

        StartingCheckOut = CheckingOut,

        CheckedIn = 4,

        CheckingIn = 8,

        StartingCheckIn = CheckingIn,

        Auto = 16,

        AutoEnabled = Auto,

        Error = 32,

        Escalated = 64,

        Demand = 128,

        /// <summary>
        /// Check-in and check-out are taken out of the user's hands (automatic, forced session).
        /// </summary>
        CheckInDisabled = 256,

        /// <summary>
        /// No safe zone with check-in is configured around the device.
        /// </summary>
        ClientSafetyZoneNotConfigured = 512,

        /// <summary>
        /// The zone-exit escalation modes were received, so realtime locations follow the
        /// check-in.
        /// </summary>
        GotZoneExitEscalateModes = 1024,

        /// <summary>
        /// The battery of the checked-in device is watched (set while checked in).
        /// </summary>
        DeviceBatteryLow = 2048,

        /// <summary>
        /// The battery of a fixed (non-device) check-in is watched; the device agent does not set it.
        /// </summary>
        FixedBatteryLow = 4096,

        TimedAcknowledgementEnabled = 8192,

        Acknowledging = 16384,

        /// <summary>
        /// The last check-in was confirmed and carried no escalation timer (an untimed check-in).
        /// </summary>
        Checked = 32768,

        /// <summary>
        /// A timed check-in runs and its escalation time lies ahead.
        /// </summary>
        Due = 65536,

        /// <summary>
        /// A timed check-in's escalation time has passed.
        /// </summary>
        Overdue = 131072
    }
}
