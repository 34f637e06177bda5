using PostSharp.Patterns.Contracts;

namespace SolteLio.Diagnostics.Battery;

/// <summary>
/// The battery level changed (or became known): a drop from the last known level is added to the
/// level used in the session.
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

        if (statistics.BatteryPercent > BatteryPercent)
            statistics.BatteryPercentUsed += statistics.BatteryPercent.Value - BatteryPercent.Value;

        statistics.BatteryPercent = BatteryPercent;
    }
}
