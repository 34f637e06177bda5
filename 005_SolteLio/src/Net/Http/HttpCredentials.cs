using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Http
{
    /// <summary>
    /// The built-in credentials: none, for requests that go out unauthenticated.
    /// </summary>
    public static class HttpCredentials
    {
        public static readonly IHttpCredentials None = new NoneHttpCredentials();

        private class NoneHttpCredentials : IHttpCredentials
        {
            public void Apply([NotNull] HttpWebRequest request)
            {
                Validate.Argument.IsNotNull("request", request);
            }

            public void Apply([NotNull] HttpRequestMessage request)
            {
                Validate.Argument.IsNotNull("request", request);
            }

            /// <summary>
            /// There is nothing to refresh, so a refused request is not retried.
            /// </summary>
            public Task<Boolean> RefreshAsync([NotNull] WebHeaderCollection responseHeaders, AsyncOptions asyncOptions)
            {
                Validate.Argument.IsNotNull("responseHeaders", responseHeaders);

                return Task.FromResult(false);
            }
        }
    }
}
