/*
 * Exposes the current reachability, an observable of its changes, and a wait that completes once
 * the predicate accepts a value. It is disposable.
 */
using SolteLio.Threading.Tasks;

namespace SolteLio.Net;

public interface IReachabilityProvider : IDisposable
{
    Reachability Reachability { get; }
    IObservable<Reachability> ReachabilityChanged { get; }

    Task<Reachability> WaitForReachabilityAsync(
        [NotNull] Func<Reachability, Boolean> predicate,
        AsyncOptions asyncOptions);
}
