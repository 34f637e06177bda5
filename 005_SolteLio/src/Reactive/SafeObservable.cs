using System.Reactive.Disposables;

namespace SolteLio.Reactive;

/// <summary>
/// Wraps an observable so that its subscriptions end when the wrapper is disposed, and so that an
/// observer that throws from OnNext does not stop the values going to the other observers.
/// </summary>
public sealed class SafeObservable<T> : DisposableObject, IObservable<T>
{
    private readonly CompositeDisposable _subscriptions = new CompositeDisposable();
    private readonly IObservable<T> _source;

    public SafeObservable([NotNull] IObservable<T> source)
    {
        Ensure.NotNull(source, nameof(source));

        _source = source;
    }

    protected override void OnDisposing()
    {
        using (_subscriptions) { }

        base.OnDisposing();
    }

    public IDisposable Subscribe([NotNull] IObserver<T> observer)
    {
        Ensure.NotNull(observer, nameof(observer));
        ThrowIfDisposed();

        var subscription = new SingleAssignmentDisposable();
        _subscriptions.Add(subscription);
        subscription.Disposable = _source.Subscribe(
            value =>
            {
                try
                {
                    observer.OnNext(value);
                }
                catch
                {
                    // The failure stays with the observer that raised it.
                }
            },
            observer.OnError,
            observer.OnCompleted);

        return Disposable.Delegate(() => _subscriptions.Remove(subscription));
    }
}
