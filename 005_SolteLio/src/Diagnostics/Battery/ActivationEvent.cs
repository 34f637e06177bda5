using PostSharp.Patterns.Contracts;

namespace SolteLio.Diagnostics.Battery;

/// <summary>
/// A context was activated or released; <see cref="Count"/> is the number of its activations left
/// open. A context with none open is no longer listed.
/// </summary>
public sealed class ActivationEvent : BatteryStatisticsEvent
{
    public ActivationEvent([NotEmpty] string key, int count)
    {
        Key = key;
        Count = count;
    }

    public string Key { get; }

    public int Count { get; }

    public override void Apply([NotNull] BatteryStatistics statistics)
    {
        base.Apply(statistics);
        if (Count > 0)
            statistics.ActiveContexts[Key] = Count;
        else
            statistics.ActiveContexts.Remove(Key);
    }
}
