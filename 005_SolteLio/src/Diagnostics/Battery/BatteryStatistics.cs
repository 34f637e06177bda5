using System;

namespace SolteLio.Diagnostics.Battery;

/// <summary>
/// What a session of battery statistics has gathered: the device and software it ran on and the
/// figures the battery events add up.
/// </summary>
public sealed class BatteryStatistics
{
    public string Hardware { get; set; }

    public string OperatingSystem { get; set; }

    public string OperatingSystemVersion { get; set; }

    public string Software { get; set; }

    public string SoftwareVersion { get; set; }

    /// <summary>
    /// The time the device spent suspended during the session.
    /// </summary>
    public TimeSpan TotalSuspendTime { get; set; }

    public BatteryStatistics Clone() => (BatteryStatistics)MemberwiseClone();

    public override string ToString() =>
        $"{nameof(Hardware)}={Hardware}, {nameof(OperatingSystem)}={OperatingSystem} {OperatingSystemVersion}, " +
        $"{nameof(Software)}={Software} {SoftwareVersion}, {nameof(TotalSuspendTime)}={TotalSuspendTime}";
}
