/*
 * Records a suspend interval as a battery statistics event; applying it runs the base handling
 * first, then adds Period to the total suspend time.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Diagnostics.Battery;

public sealed class SuspendedEvent : BatteryStatisticsEvent
{
    public SuspendedEvent(TimePoint time, TimeSpan period)
    {
        Time = time;
        Period = period;
    }

    public TimeSpan Period { get; }

    public override void Apply([NotNull] BatteryStatistics statistics)
    {
        base.Apply(statistics);
        statistics.TotalSuspendTime += Period;
    }
}
