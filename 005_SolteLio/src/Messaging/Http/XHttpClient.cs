/*
 * Sends REST requests to several base addresses in turn, preferring those with the fewest recorded
 * failures. SendAsync orders the settings' BaseUris by their counters and builds a fresh request
 * for each address, with optional correlation, forwarded-for and credential headers. It returns
 * the first response it gets. A failure the exception handler accepts bumps that address's counter
 * and moves on; any other failure propagates at once. Disposing also disposes the credentials
 * provider when the settings own it.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using SolteLio.Messaging.Channels;
using SolteLio.Net.Http;
using SolteLio.Threading.Tasks;

namespace SolteLio.Messaging.Http
{
    /// <summary>
    /// The REST side of a messaging client: each request goes to the base address with the fewest
    /// failures so far, and moves on to the next one when the settings' exception handler accepts the
    /// failure.
    /// </summary>
    public sealed class XHttpClient : IXRestful, IDisposable
    {
        private readonly HttpClient _client = new HttpClient();
        private readonly XHttpClientSettings _settings;

        public XHttpClient(XHttpClientSettings settings)
        {
            _settings = settings.AsSealed();
        }

        public void Dispose()
        {
            _client.Dispose();
            if (_settings.OwnsCredentialsProvider)
                _settings.CredentialsProvider?.Dispose();
        }

        public Task<HttpResponseMessage> DeleteAsync(Uri relativeUrl, AsyncOptions asyncOptions)
        {
            return SendAsync(System.Net.Http.HttpMethod.Delete, relativeUrl, null, asyncOptions);
        }

        public Task<HttpResponseMessage> GetAsync(Uri relativeUrl, AsyncOptions asyncOptions)
        {
            return SendAsync(System.Net.Http.HttpMethod.Get, relativeUrl, null, asyncOptions);
        }

        public Task<HttpResponseMessage> PostAsync(Uri relativeUrl, Func<Task<HttpContent>> contentFunction, AsyncOptions asyncOptions)
        {
            return SendAsync(System.Net.Http.HttpMethod.Post, relativeUrl, contentFunction, asyncOptions);
        }

        public Task<HttpResponseMessage> PutAsync(Uri relativeUrl, AsyncOptions asyncOptions)
        {
            return SendAsync(System.Net.Http.HttpMethod.Put, relativeUrl, null, asyncOptions);
        }

        public Task<HttpResponseMessage> PutAsync(Uri relativeUrl, Func<Task<HttpContent>> contentFunction, AsyncOptions asyncOptions)
        {
            return SendAsync(System.Net.Http.HttpMethod.Put, relativeUrl, contentFunction, asyncOptions);
        }

        /// <summary>
        /// Example: counters A=2, B=0, C=1 give the order B, C, A. If B throws and the handler
        /// accepts it, B's counter becomes 1 and C is tried next. The order is fixed by ToArray
        /// before the loop, so increments made during this call don't reorder it. A response with
        /// an error status is returned as is, because only exceptions move on to the next address.
        /// </summary>
        private async Task<HttpResponseMessage> SendAsync(System.Net.Http.HttpMethod method, Uri relativeUrl, Func<Task<HttpContent>> contentFunction, AsyncOptions asyncOptions)
        {
            Exception lastException = null;
            foreach (var baseUri in _settings.BaseUris.OrderBy(x => _settings.Counters.Get(x)).ToArray())
            {
                // The content is made anew for each attempt, since a sent request owns its content.
                var request = new HttpRequestMessage(method, new Uri(baseUri, relativeUrl));
                if (contentFunction != null)
                    request.Content = await contentFunction();
                if (_settings.CorrelationId != null)
                    request.Headers.Add(HttpHeaderNames.CorrelationId, _settings.CorrelationId);
                if (_settings.ForwardedFor != null)
                    request.Headers.Add(HttpHeaderNames.ForwardedFor, _settings.ForwardedFor);
                // Credentials are requested per address; a null provider or null credentials add
                // nothing.
                _settings.CredentialsProvider?.GetCredentials(baseUri)?.Apply(request);

                // When the handler declines an exception, the filter does not match, so it
                // propagates at once and the remaining addresses are skipped.
                try
                {
                    return await _client.SendAsync(request, asyncOptions.CancellationToken);
                }
                catch (Exception exception) when (_settings.ExceptionHandler.Handle(exception))
                {
                    _settings.Counters.Increment(baseUri);
                    lastException = exception;
                }
            }

            // lastException is null only when there are no base addresses, since every accepted
            // failure sets it. In that case an HttpException with 503 Service Unavailable is
            // thrown.
            throw lastException ?? new HttpException(WebExceptionStatus.Success, HttpStatusCode.ServiceUnavailable);
        }
    }
}
