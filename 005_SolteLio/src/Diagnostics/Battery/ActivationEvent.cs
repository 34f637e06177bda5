using PostSharp.Patterns.Contracts;

namespace SolteLio.Diagnostics.Battery;

/// <summary>
/// A context was activated or deactivated; <see cref="ActiveCount"/> is the number of its
/// activations open after the change. The time from the first open activation to the last close is
/// added to the context's active time.
/// </summary>
public sealed class ActivationEvent : BatteryStatisticsEvent
{
    public ActivationEvent([NotEmpty] string key, int activeCount)
    {
        Key = key;
        ActiveCount = activeCount;
    }

    public string Key { get; }

    public int ActiveCount { get; }

    public override void Apply([NotNull] BatteryStatistics statistics)
    {
        base.Apply(statistics);

        if (!statistics.Contexts.TryGetValue(Key, out var context))
            statistics.Contexts[Key] = context = new BatteryContextStatistics();

        if (context.ActiveCount <= 0 && ActiveCount > 0)
            context.ActiveSince = Time;
        else if (context.ActiveCount > 0 && ActiveCount <= 0)
            context.TotalActiveTime += Time - context.ActiveSince;

        context.ActiveCount = ActiveCount;
    }
}
