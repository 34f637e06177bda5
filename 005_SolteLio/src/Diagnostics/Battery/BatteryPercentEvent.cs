using PostSharp.Patterns.Contracts;

namespace SolteLio.Diagnostics.Battery;

/// <summary>
/// A new battery level was read (null: not known). A drop from the last known level counts as
/// battery used; a rise (charging) does not.
/// </summary>
public sealed class BatteryPercentEvent : BatteryStatisticsEvent
{
    public BatteryPercentEvent(double? batteryPercent)
    {
        BatteryPercent = batteryPercent;
    }

    public double? BatteryPercent { get; }

    public override void Apply([NotNull] BatteryStatistics statistics)
    {
        base.Apply(statistics);
        if (statistics.BatteryPercent is double last && BatteryPercent is double now && now < last)
            statistics.BatteryPercentUsed += last - now;
        // An unknown reading keeps the last known level, so the next drop is measured from it.
        if (BatteryPercent != null)
            statistics.BatteryPercent = BatteryPercent;
    }
}
