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
}
