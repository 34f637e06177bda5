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
    /// The last power state seen, and since when; null while unknown.
    /// </summary>
    public bool? IsPluggedIn { get; set; }

    public TimePoint PowerStateTime { get; set; }

    public TimeSpan TotalPluggedInTime { get; set; }

    public TimeSpan TotalOnBatteryTime { get; set; }

    /// <summary>
    /// The last battery level seen (0 to 100); null while unknown.
    /// </summary>
    public double? BatteryPercent { get; set; }

    /// <summary>
    /// The sum of the drops in battery level seen during the session.
    /// </summary>
    public double BatteryPercentUsed { get; set; }

    /// <summary>
    /// Per context key: how many activations are open, since when, and how long it has been active.
    /// </summary>
    public Dictionary<string, BatteryContextStatistics> Contexts { get; private set; } = new();

    public BatteryStatistics Clone()
    {
        var clone = (BatteryStatistics)MemberwiseClone();
        clone.Contexts = Contexts.ToDictionary(x => x.Key, x => x.Value.Clone());
        return clone;
    }

    public override string ToString() =>
        $"{nameof(Hardware)}={Hardware}, {nameof(OperatingSystem)}={OperatingSystem} {OperatingSystemVersion}, " +
        $"{nameof(Software)}={Software} {SoftwareVersion}, {nameof(TotalSuspendTime)}={TotalSuspendTime}, " +
        $"{nameof(IsPluggedIn)}={IsPluggedIn}, {nameof(TotalPluggedInTime)}={TotalPluggedInTime}, {nameof(TotalOnBatteryTime)}={TotalOnBatteryTime}, " +
        $"{nameof(BatteryPercent)}={BatteryPercent}, {nameof(BatteryPercentUsed)}={BatteryPercentUsed}, " +
        $"{nameof(Contexts)}=[{string.Join(", ", Contexts.Select(x => $"{x.Key}={x.Value}"))}]";
}

/// <summary>
/// The activations of one context key within a session of battery statistics.
/// </summary>
public sealed class BatteryContextStatistics
{
    public int ActiveCount { get; set; }

    public TimePoint ActiveSince { get; set; }

    public TimeSpan TotalActiveTime { get; set; }

    public BatteryContextStatistics Clone() => (BatteryContextStatistics)MemberwiseClone();

    public override string ToString() => $"{TotalActiveTime} ({ActiveCount} active)";
}
