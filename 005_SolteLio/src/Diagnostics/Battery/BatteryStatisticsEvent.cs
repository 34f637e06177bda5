using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Diagnostics.Battery;

/// <summary>
/// Base of the events that change battery statistics; an event happens now unless its
/// constructor says when.
/// </summary>
public abstract class BatteryStatisticsEvent : IBatteryStatisticsEvent
{
    public TimePoint Time { get; protected set; } = TimePoint.Now;

    public virtual void Apply([NotNull] BatteryStatistics statistics)
    {
        Requires.NotNull(statistics, nameof(statistics));
    }
}
