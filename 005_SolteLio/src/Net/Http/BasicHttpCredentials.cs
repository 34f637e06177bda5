using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Http
{
    /// <summary>
    /// HTTP basic authentication: each request carries the user name and password in its
    /// Authorization header.
    /// </summary>
    public sealed class BasicHttpCredentials : IHttpCredentials
    {
        private const string Scheme = "Basic";
        private readonly string _parameter;

        public BasicHttpCredentials([NotNull] string userName, [NotNull] string password)
        {
            Validate.Argument.IsNotNull(nameof(userName), userName);
            Validate.Argument.IsNotNull(nameof(password), password);

            _parameter = Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password));
        }

        public void Apply([NotNull] HttpWebRequest request)
        {
            Validate.Argument.IsNotNull("request", request);

            request.Headers[HttpRequestHeader.Authorization] = Scheme + " " + _parameter;
        }

        public void Apply([NotNull] HttpRequestMessage request)
        {
            Validate.Argument.IsNotNull("request", request);

            request.Headers.Authorization = new AuthenticationHeaderValue(Scheme, _parameter);
        }

        /// <summary>
        /// The user name and password do not change, so a refused request is not retried.
        /// </summary>
        public Task<Boolean> RefreshAsync([NotNull] WebHeaderCollection responseHeaders, AsyncOptions asyncOptions)
        {
            Validate.Argument.IsNotNull("responseHeaders", responseHeaders);

            return Task.FromResult(false);
        }
    }
}
