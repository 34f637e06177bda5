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
    /// Invokes <paramref name="action"/> for each signal of <paramref name="source"/>.
    /// </summary>
    public static IDisposable Subscribe([NotNull] this IObservable<Unit> source, [NotNull] Action action) => source.Subscribe(_ => action());

    /// <summary>
    /// The values of <paramref name="source"/> that are not null, unwrapped.
    /// </summary>
    public static IObservable<T> WhereStructIsNotNull<T>([NotNull] this IObservable<T?> source) where T : struct =>
        source.Where(x => x.HasValue).Select(x => x.Value);
}
