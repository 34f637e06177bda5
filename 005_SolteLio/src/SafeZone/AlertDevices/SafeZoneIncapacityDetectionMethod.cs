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
        All = (1 << 0) + (1 << 1) + (1 << 2)
    }
}
