using System.Collections.Concurrent;
using System.Reactive;
using System.Reactive.Disposables;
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
    /// Subscriptions made through <see cref="AsStrong{T}"/>, each with its observer, until disposed.
    /// </summary>
    private static readonly ConcurrentDictionary<IDisposable, object> StrongSubscriptions = new();

    /// <summary>
    /// The observable with each subscription and its observer held reachable until the subscription
    /// is disposed or the source ends, so a source that holds its observers weakly (a
    /// <see cref="WeakObservable{T}"/>) keeps one whose subscriber holds no reference to it.
    /// </summary>
    public static IObservable<T> AsStrong<T>([NotNull] this IObservable<T> source) =>
        Observable.Create<T>(observer =>
        {
            var subscription = new SingleAssignmentDisposable();
            StrongSubscriptions[subscription] = observer;
            subscription.Disposable = source.Subscribe(observer);

            // Observable.Create disposes this also when the source completes or fails.
            return Disposable.Delegate(() =>
            {
                StrongSubscriptions.TryRemove(subscription, out _);
                subscription.Dispose();
            });
        });

    /// <summary>
    /// The values of <paramref name="source"/> that are not null, unwrapped.
    /// </summary>
    public static IObservable<T> WhereStructIsNotNull<T>([NotNull] this IObservable<T?> source) where T : struct =>
        source.Where(x => x.HasValue).Select(x => x.Value);

    /// <summary>
    /// The values of <paramref name="source"/> equal to <paramref name="value"/>.
    /// </summary>
    public static IObservable<T> When<T>([NotNull] this IObservable<T> source, T value) =>
        source.Where(x => EqualityComparer<T>.Default.Equals(x, value));

    /// <summary>
    /// The values of the source's property, the current one first, that equal <paramref name="value"/>.
    /// </summary>
    public static IObservable<TProperty> When<TSource, TProperty>([NotNull] this TSource source, [NotNull] System.Linq.Expressions.Expression<Func<TSource, TProperty>> propertyExpression, TProperty value)
        where TSource : class, SolteLio.Reactive.ComponentModel.IObservablePropertyChanged =>
        SolteLio.Reactive.ComponentModel.IObservablePropertyChangedExtensions.ToObservable(source, propertyExpression, true).When(value);

    /// <summary>
    /// The values of <paramref name="source"/> from the first one not equal to <paramref name="value"/> on.
    /// </summary>
    public static IObservable<T> While<T>([NotNull] this IObservable<T> source, T value) =>
        source.SkipWhile(x => EqualityComparer<T>.Default.Equals(x, value));

    /// <summary>
    /// The values of <paramref name="source"/> delivered on the main thread.
    /// </summary>
    public static IObservable<T> OnMain<T>([NotNull] this IObservable<T> source) => source.ObserveOn(SolteLio.Threading.SynchronizationContexts.Main);

    /// <summary>
    /// Invokes <paramref name="action"/> for each signal of <paramref name="source"/>.
    /// </summary>
    public static IDisposable Subscribe([NotNull] this IObservable<Unit> source, [NotNull] Action action) => source.Subscribe(_ => action());
}
