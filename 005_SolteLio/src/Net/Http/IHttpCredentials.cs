/*
 * Adds credentials to outgoing requests of either HTTP client API. RefreshAsync inspects response
 * headers and reports a Boolean outcome.
 */
using SolteLio.Threading.Tasks;

namespace SolteLio.Net.Http;

public interface IHttpCredentials
{
    void Apply([NotNull] HttpWebRequest request);
    void Apply([NotNull] HttpRequestMessage request);

    /// <remarks>
    /// Inspects <see cref="HttpWebResponse" />.
    /// 
    /// See https://www.w3.org/Protocols/rfc2616/rfc2616-sec4.html
    /// </remarks>
    Task<Boolean> RefreshAsync([NotNull] WebHeaderCollection responseHeaders, AsyncOptions asyncOptions);
}
