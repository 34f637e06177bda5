/*
 * Puts a fixed bearer token on outgoing requests, for both HttpWebRequest and HttpRequestMessage.
 * RefreshAsync returns false once responseHeaders passes its null check, so a refused request is
 * never retried with these credentials.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;

using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Http
{
    /// <summary>
    /// HTTP bearer authentication: the token goes in the Authorization header.
    /// </summary>
    public class BearerHttpCredentials : IHttpCredentials
    {
        private readonly string _parameter;

        public BearerHttpCredentials([NotEmpty] string token)
        {
            // Only null is refused by this call; the token is stored as given and used unchanged
            // by both Apply methods.
            Validate.Argument.IsNotNull("token", token);

            _parameter = token;
        }

        public void Apply([NotNull] HttpWebRequest request)
        {
            Validate.Argument.IsNotNull("request", request);

            // Writes the header text by hand, e.g. token abc gives "Bearer abc"; setting the
            // indexer replaces any Authorization header already there.
            request.Headers[HttpRequestHeader.Authorization] = "Bearer " + _parameter;
        }

        public void Apply([NotNull] HttpRequestMessage request)
        {
            Validate.Argument.IsNotNull("request", request);

            // The same scheme and token as the other Apply, set through AuthenticationHeaderValue.
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _parameter);
        }

        /// <summary>
        /// The token is fixed, so a refused request is not retried.
        /// </summary>
        public Task<Boolean> RefreshAsync([NotNull] WebHeaderCollection responseHeaders, AsyncOptions asyncOptions)
        {
            Validate.Argument.IsNotNull("responseHeaders", responseHeaders);

            return Task.FromResult(false);
        }
    }
}
