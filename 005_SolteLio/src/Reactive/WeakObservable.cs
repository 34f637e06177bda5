using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace SolteLio.Reactive;

/// <summary>
/// Subscribes to an observable on behalf of observers that it holds only weakly: the source keeps
/// no observer alive, the subscription returned by <see cref="Subscriber"/> does. An observer that
/// has been collected is unsubscribed at the next value.
/// </summary>
public sealed class WeakObservable<T> : DisposableObject
{
    private readonly CompositeDisposable _subscriptions = new CompositeDisposable();
    private readonly IObservable<T> _source;

    public WeakObservable([NotNull] IObservable<T> source)
    {
        Ensure.NotNull(source, nameof(source));

        _source = source;
        Subscriber = Observable.Create<T>(observer => SubscribeWeakly(observer));
    }

    protected override void OnDisposing()
    {
        using (_subscriptions) { }

        base.OnDisposing();
    }

    public IObservable<T> Subscriber { get; }

    private IDisposable SubscribeWeakly(IObserver<T> observer)
    {
        ThrowIfDisposed();

        var weakObserver = new WeakReference<IObserver<T>>(observer);
        var subscription = new SingleAssignmentDisposable();
        _subscriptions.Add(subscription);
        subscription.Disposable = _source.Subscribe(
            value =>
            {
                if (weakObserver.TryGetTarget(out var target))
                    target.OnNext(value);
                else
                    _subscriptions.Remove(subscription);
            },
            error =>
            {
                if (weakObserver.TryGetTarget(out var target))
                    target.OnError(error);
            },
            () =>
            {
                if (weakObserver.TryGetTarget(out var target))
                    target.OnCompleted();
            });

        // The returned subscription holds the observer strongly, so it lives as long as its
        // subscriber keeps the subscription.
        return Disposable.Delegate(() =>
        {
            GC.KeepAlive(observer);
            _subscriptions.Remove(subscription);
        });
    }
}
