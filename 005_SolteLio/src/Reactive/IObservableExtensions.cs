using System.Reactive;
using System.Reactive.Linq;

namespace SolteLio.Reactive;

public static class IObservableExtensions
{
    /// <summary>
    /// The observable seen through a <see cref="WeakObservable{T}"/>.
    /// </summary>
    public static WeakObservable<T> AsWeak<T>([NotNull] this IObservable<T> source) => new WeakObservable<T>(source);

    /// <summary>
    /// The observable seen through a <see cref="SafeObservable{T}"/> and then a <see cref="WeakObservable{T}"/>.
    /// </summary>
    public static WeakObservable<T> AsSafeWeak<T>([NotNull] this IObservable<T> source) => new WeakObservable<T>(new SafeObservable<T>(source));

    /// <summary>
    /// The observable whose subscriptions hold their observer strongly, so that a source that keeps
    /// observers only weakly still reaches it for as long as the subscription is not disposed.
    /// </summary>
    public static IObservable<T> AsStrong<T>([NotNull] this IObservable<T> source) => Observable.Create<T>(observer =>
    {
        var subscription = source.Subscribe(observer);
        return System.Reactive.Disposables.Disposable.Create(() =>
        {
            subscription.Dispose();
            GC.KeepAlive(observer);
        });
    });

    /// <summary>
    /// Invokes <paramref name="action"/> for each signal of <paramref name="source"/>.
    /// </summary>
    public static IDisposable Subscribe([NotNull] this IObservable<Unit> source, [NotNull] Action action) => source.Subscribe(_ => action());
}
