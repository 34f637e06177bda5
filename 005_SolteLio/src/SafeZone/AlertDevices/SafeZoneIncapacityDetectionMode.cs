using System;

namespace SolteLio.SafeZone.AlertDevices
{
    /// <summary>
    /// Flags; both named combinations equal 3, so either name can be read back for the same value.
    /// </summary>
    [Flags]
    public enum SafeZoneIncapacityDetectionMode
    {
        Disabled = 0,
        HighGDetectionEnabled = 1 << 0,
        FallDetectionEnabled = 1 << 1,
        FallAndHighGDetectionEnabled = HighGDetectionEnabled | FallDetectionEnabled,
        All = HighGDetectionEnabled | FallDetectionEnabled,

        // The names the application services use for the same bits: a fall, and a crash (high g,
        // "motion"), as an event or as the detection of it.
        None = Disabled,
        Fall = FallDetectionEnabled,
        Crash = HighGDetectionEnabled,
        IncapacitatedFromFall = Fall,
        IncapacitatedFromCrash = Crash,
        FallDetection = Fall,
        FallAndMotionDetection = Fall | Crash
    }
}
