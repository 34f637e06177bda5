using System;

namespace SolteLio.SafeZone.AlertDevices
{
    /// <summary>
    /// Methods can be combined; All is 1 + 2 + 4 = 7.
    /// </summary>
    [Flags]
    public enum SafeZoneIncapacityDetectionMethod
    {
        None = 0,
        ExternalAlertDevice = 1 << 0,
        IOSBuiltIn = 1 << 1,
        AndroidBuiltIn = 1 << 2,
        All = (1 << 0) + (1 << 1) + (1 << 2),

        // The names the application services use for the same bits: a paired alert device (the
        // V.ALRT button, its events reach the server), and the phones' own motion sensors.
        Device = ExternalAlertDevice,
        VAlertButton = ExternalAlertDevice,
        CloudBased = ExternalAlertDevice,
        IOsMotionSensor = IOSBuiltIn,
        AndroidMotionSensor = AndroidBuiltIn,
        AndroidDevice = AndroidBuiltIn
    }
}
