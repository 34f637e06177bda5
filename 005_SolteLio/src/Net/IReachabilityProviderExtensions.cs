using SolteLio.Threading.Tasks;

namespace SolteLio.Net;

#pragma warning disable IDE0040

/// <summary>
/// Provides extension methods for the <see cref="IReachabilityProvider" /> type.
/// </summary>
public static class IReachabilityProviderExtensions
{
    /// <inheritdoc cref="IReachabilityProvider.WaitForReachabilityAsync(Func{Reachability, Boolean}, AsyncOptions)" />
    [Diag.Trace]
    public static Task<Reachability> WaitForReachabilityAsync
        ([NotNull] this IReachabilityProvider provider,
        AsyncOptions asyncOptions) =>
        provider.WaitForReachabilityAsync(_ => true, asyncOptions);
}
