namespace SolteLio;

public static class IDisposableExtensions
{
    /// <summary>
    /// Delegates to Disposable.AsStrong; see there for what the returned wrapper does.
    /// </summary>
    public static IDisposable AsStrong([NotNull] this IDisposable disposable) => Disposable.AsStrong(disposable);

    /// <summary>
    /// Delegates to Disposable.WithFinalizer, as callers write it on the value.
    /// </summary>
    public static IDisposable WithFinalizer(this IDisposable disposable) => Disposable.WithFinalizer(disposable);

    /// <summary>
    /// Delegates to Disposable.ForEach: disposing the result disposes each value then held.
    /// </summary>
    public static IDisposable ForEach<T>(this IEnumerable<T> values) where T : class => Disposable.ForEach(values);
}
