using System;
using System.Collections.Generic;
using System.Linq;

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

    /// <summary>
    /// Whether the device is on external power; null when not known.
    /// </summary>
    public bool? IsPluggedIn { get; set; }

    /// <summary>
    /// The last battery level read; null when not known.
    /// </summary>
    public double? BatteryPercent { get; set; }

    /// <summary>
    /// The battery level lost during the session: the sum of the drops between readings.
    /// </summary>
    public double BatteryPercentUsed { get; set; }

    /// <summary>
    /// How many activations of each context key are open.
    /// </summary>
    public Dictionary<string, int> ActiveContexts { get; private set; } = new Dictionary<string, int>();

    public BatteryStatistics Clone()
    {
        var clone = (BatteryStatistics)MemberwiseClone();
        clone.ActiveContexts = new Dictionary<string, int>(ActiveContexts);
        return clone;
    }

    public override string ToString() =>
        $"{nameof(Hardware)}={Hardware}, {nameof(OperatingSystem)}={OperatingSystem} {OperatingSystemVersion}, " +
        $"{nameof(Software)}={Software} {SoftwareVersion}, {nameof(TotalSuspendTime)}={TotalSuspendTime}, " +
        $"{nameof(IsPluggedIn)}={IsPluggedIn}, {nameof(BatteryPercent)}={BatteryPercent}, {nameof(BatteryPercentUsed)}={BatteryPercentUsed}, " +
        $"{nameof(ActiveContexts)}={string.Join(" ", ActiveContexts.Select(x => x.Key + ":" + x.Value))}";
}
