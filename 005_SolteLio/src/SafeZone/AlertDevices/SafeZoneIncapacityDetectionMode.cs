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

        // The names the application layer reads: a crash is what high-G detection reports.
        None = Disabled,
        Fall = FallDetectionEnabled,
        FallDetection = FallDetectionEnabled,
        IncapacitatedFromFall = FallDetectionEnabled,
        Crash = HighGDetectionEnabled,
        IncapacitatedFromCrash = HighGDetectionEnabled,
        FallAndMotionDetection = FallAndHighGDetectionEnabled
    }
}
