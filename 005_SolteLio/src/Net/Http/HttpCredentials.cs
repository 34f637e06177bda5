using SolteLio.Threading.Tasks;

namespace SolteLio.Net.Http
{
    /// <summary>
    /// The built-in credentials: <see cref="None"/> adds nothing to a request and has nothing to refresh.
    /// </summary>
    public static class HttpCredentials
    {
        public static readonly IHttpCredentials None = new NoneHttpCredentials();

        private class NoneHttpCredentials : IHttpCredentials
        {
            public void Apply([NotNull] HttpWebRequest request)
            {
            }

            public void Apply([NotNull] HttpRequestMessage request)
            {
            }

            public Task<bool> RefreshAsync([NotNull] WebHeaderCollection responseHeaders, AsyncOptions asyncOptions)
            {
                return Task.FromResult(false);
            }
        }
    }
}
