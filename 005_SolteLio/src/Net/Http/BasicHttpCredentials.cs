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
    /// HTTP basic authentication: the user name and password go in the Authorization header.
    /// </summary>
    public class BasicHttpCredentials : IHttpCredentials
    {
        private readonly string _parameter;

        public BasicHttpCredentials([NotNull] string userName, [NotNull] string password)
        {
            Validate.Argument.IsNotNull("userName", userName);
            Validate.Argument.IsNotNull("password", password);

            _parameter = Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password));
        }

        public void Apply([NotNull] HttpWebRequest request)
        {
            Validate.Argument.IsNotNull("request", request);

            request.Headers[HttpRequestHeader.Authorization] = "Basic " + _parameter;
        }

        public void Apply([NotNull] HttpRequestMessage request)
        {
            Validate.Argument.IsNotNull("request", request);

            request.Headers.Authorization = new AuthenticationHeaderValue("Basic", _parameter);
        }

        /// <summary>
        /// A user name and password cannot be refreshed, so a refused request is not retried.
        /// </summary>
        public Task<Boolean> RefreshAsync([NotNull] WebHeaderCollection responseHeaders, AsyncOptions asyncOptions)
        {
            Validate.Argument.IsNotNull("responseHeaders", responseHeaders);

            return Task.FromResult(false);
        }
    }
}
