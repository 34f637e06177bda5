namespace SolteLio;

public static class IDisposableExtensions
{
    /// <summary>
    /// Delegates to Disposable.AsStrong; see there for what the returned wrapper does.
    /// </summary>
    public static IDisposable AsStrong([NotNull] this IDisposable disposable) => Disposable.AsStrong(disposable);
}
