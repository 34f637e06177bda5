using PostSharp.Patterns.Contracts;

namespace SolteLio.Diagnostics.Battery;

/// <summary>
/// The device was plugged in or unplugged (null: not known).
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
        statistics.IsPluggedIn = IsPluggedIn;
    }
}
