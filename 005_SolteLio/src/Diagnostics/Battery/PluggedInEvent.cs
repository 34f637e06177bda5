using PostSharp.Patterns.Contracts;

namespace SolteLio.Diagnostics.Battery;

/// <summary>
/// The power source changed (or became known): the time since the last known state is added to
/// the plugged-in or on-battery total.
/// </summary>
public sealed class PluggedInEvent : BatteryStatisticsEvent
{
    public PluggedInEvent(bool? isPluggedIn)
    {
        IsPluggedIn = isPluggedIn;
    }

    public bool? IsPluggedIn { get; }

    public override void Apply([NotNull] BatteryStatistics statistics)
    {
        base.Apply(statistics);

        if (statistics.IsPluggedIn == true)
            statistics.TotalPluggedInTime += Time - statistics.PowerStateTime;
        else if (statistics.IsPluggedIn == false)
            statistics.TotalOnBatteryTime += Time - statistics.PowerStateTime;

        statistics.IsPluggedIn = IsPluggedIn;
        statistics.PowerStateTime = Time;
    }
}
