using System.Net;
using SolteLio.Threading.Tasks;

namespace SolteLio.Net;

/// <summary>
/// Represents an object that resolves an endpoint into a sequence of <see cref="IPAddress"/> addresses.
/// </summary>
public static class IPEndPointResolver
{
    /// <summary>
    /// A single resolver instance serves every Resolve and ResolveAsync call, so it must tolerate
    /// concurrent use.
    /// </summary>
    private static readonly DnsEndPointResolver DnsEndPointResolver;

    static IPEndPointResolver()
    {
        // Only DnsEndPoint arguments ever reach this resolver, because an IPEndPoint is returned
        // as a one-element array without any lookup.
        DnsEndPointResolver = new();
    }

    /// <summary>
    /// Resolves an endpoint into a sequence of <see cref="IPAddress"/> addresses.
    /// </summary>
    /// <param name="endpoint">A reference to an existing <see cref="EndPoint"/> instance</param>
    /// <returns>A sequence of <see cref="IPAddress"/> objects of unlimited size.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="endpoint" /> is a <see langword="null" />.</exception>
    /// <exception cref="NotSupportedException"><paramref name="endpoint" /> is not <see cref="IPEndPoint"/> or <see cref="DnsEndPoint"/>.</exception>
    [Diag.Trace]
    [return: MaybeNull]
    public static IEnumerable<IPEndPoint> Resolve([NotNull] EndPoint endpoint) =>
        endpoint switch
        {
            IPEndPoint ipEndPoint => new[] { ipEndPoint },
            DnsEndPoint => DnsEndPointResolver.Resolve(endpoint),
            _ => throw new NotSupportedException("EndPoint type is not supported.")
        };

    /// <inheritdoc cref="Resolve"/>
    /// <param name="asyncOptions">Used to configure task awaiters.</param>
    [Diag.Trace]
    [return: MaybeNull]
    public static async Task<IEnumerable<IPEndPoint>> ResolveAsync
    (
        [NotNull] EndPoint endpoint,
        AsyncOptions asyncOptions
    ) =>
        endpoint switch
        {
            IPEndPoint ipEndPoint => new[] { ipEndPoint },
            DnsEndPoint =>
                await DnsEndPointResolver
                    .ResolveAsync(endpoint, asyncOptions),
            _ => throw new NotSupportedException("EndPoint type is not supported.")
        };
}
