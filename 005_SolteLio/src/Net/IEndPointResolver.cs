/*
 * Asynchronously turns one endpoint into a sequence of IP endpoints, which may hold several.
 */
using SolteLio.Threading.Tasks;

namespace SolteLio.Net;

public interface IEndPointResolver
{
    Task<IEnumerable<IPEndPoint>> ResolveAsync(EndPoint endpoint, AsyncOptions asyncOptions);
}
