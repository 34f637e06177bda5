using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using PostSharp.Patterns.Contracts;
using SolteLio.Net.Http;

namespace SolteLio.Messaging.Http
{
    /// <summary>
    /// Turns a non-success HTTP response into an HttpException.
    /// </summary>
    public static class HttpResponseMessageExtensions
    {
        public static HttpResponseMessage ThrowHttpExceptionIfError([NotNull] this HttpResponseMessage response)
        {
            // Any status outside 2xx throws; success returns the response without reading the body.
            if (!response.IsSuccessStatusCode)
            {
                // Success is passed as the transport status because the request completed and only
                // the HTTP status failed.
                throw new HttpException(WebExceptionStatus.Success, response.StatusCode, response.ReasonPhrase);
            }

            return response;
        }
    }
}
