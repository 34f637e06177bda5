/*
 * Hands out credentials for a given URI and is disposable, so its owner must release it.
 */
namespace SolteLio.Net.Http;

public interface IHttpCredentialsProvider : IDisposable
{
    IHttpCredentials GetCredentials([NotNull] Uri uri);
}
