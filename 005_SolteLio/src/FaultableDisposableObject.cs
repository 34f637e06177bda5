namespace SolteLio;

/// <summary>
///     Base class for <see cref="IFaultable" /> disposable instances.
/// </summary>
public abstract class FaultableDisposableObject: DisposableObject, IFaultable
{
    /// <summary>
    /// Throws only once this instance has faulted; the actual check and exception live in
    /// Faultable, which receives this instance.
    /// </summary>
    protected void ThrowIfFaulted() => Faultable.ThrowIfFaulted(this);

    /// <summary>
    /// Registration is passed straight to the per-instance Faultable, so handlers attach to this
    /// object's fault state only.
    /// </summary>
    public void OnFaulted([NotNull] Action<AggregateException> action) => Faultable.OnFaulted(action);

    public bool IsFaulted => Faultable.IsFaulted;

    protected Faultable Faultable { get; } = new Faultable();
}
