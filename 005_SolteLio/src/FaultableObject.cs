/*
 * Forwards fault checks, fault-handler registration and the fault flag to one Faultable instance
 * each object creates.
 */
namespace SolteLio;

public abstract class FaultableObject: IFaultable
{
    protected void ThrowIfFaulted() => Faultable.ThrowIfFaulted(this);

    public void OnFaulted([NotNull] Action<AggregateException> action) => Faultable.OnFaulted(action);

    public bool IsFaulted => Faultable.IsFaulted;

    protected Faultable Faultable { get; } = new Faultable();
}
