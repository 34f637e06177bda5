/*
 * Represents one HTTP call to a fixed URI with a fixed method, plus either a fixed credentials
 * object or a provider asked for credentials on every attempt, and an initializer that customises
 * each HttpWebRequest. Every sending method ends in GetResponseAsyncCore, which builds a new
 * HttpWebRequest per attempt, writes an optional body through a content delegate, and repeats the
 * request after a 401 for as long as the credentials report a successful refresh. The wrapper
 * methods dispose the response they obtain, call ThrowIfError, and then copy the body, discard it,
 * or deserialize it once the serializer has confirmed it can read it.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Http
{
    public sealed class HttpRequest
    {
        /// <summary>
        /// Set only by the constructor that takes IHttpCredentials; when it is null,
        /// GetResponseAsyncCore asks _credentialsProvider instead.
        /// </summary>
        private readonly IHttpCredentials _credentials;
        /// <summary>
        /// Set only by the constructor that takes a provider, so each instance holds exactly one of
        /// the two credential sources.
        /// </summary>
        private readonly IHttpCredentialsProvider _credentialsProvider;
        /// <summary>
        /// Called on every attempt, including the retries after a 401, so it must be safe to run
        /// more than once.
        /// </summary>
        private readonly Action<HttpWebRequest> _requestInitializer;

        /// <summary>
        /// The factory overloads forward their arguments unchanged to the matching constructors.
        /// </summary>
        public static HttpRequest Create(Uri uri) => new HttpRequest(uri);
        public static HttpRequest Create(Uri uri, IHttpCredentials credentials) => new HttpRequest(uri, credentials);
        public static HttpRequest Create(Uri uri, Action<HttpWebRequest> requestInitializer) => new HttpRequest(uri, requestInitializer);
        public static HttpRequest Create(Uri uri, IHttpCredentials credentials, Action<HttpWebRequest> requestInitializer) => new HttpRequest(uri, credentials, requestInitializer);
        public static HttpRequest Create(Uri uri, HttpMethod method) => new HttpRequest(uri, method);
        public static HttpRequest Create(Uri uri, HttpMethod method, IHttpCredentials credentials) => new HttpRequest(uri, method, credentials);
        public static HttpRequest Create(Uri uri, HttpMethod method, IHttpCredentialsProvider credentialsProvider) => new HttpRequest(uri, method, credentialsProvider);
        public static HttpRequest Create(Uri uri, HttpMethod method, Action<HttpWebRequest> requestInitializer) => new HttpRequest(uri, method, requestInitializer);
        public static HttpRequest Create(Uri uri, HttpMethod method, IHttpCredentials credentials, Action<HttpWebRequest> requestInitializer) => new HttpRequest(uri, method, credentials, requestInitializer);

        /// <summary>
        /// Chains through the (uri, method, initializer) constructor, so it ends up with Get,
        /// HttpCredentials.None and an initializer that does nothing.
        /// </summary>
        public HttpRequest(Uri uri) : this(uri, HttpMethod.Get, Actions.Empty<HttpWebRequest>)
        {
        }

        public HttpRequest(Uri uri, IHttpCredentialsProvider credentialsProvider)
            : this(uri, HttpMethod.Get, credentialsProvider, Actions.Empty<HttpWebRequest>)
        {
        }

        public HttpRequest(Uri uri, IHttpCredentials credentials) : this(uri, HttpMethod.Get, credentials, Actions.Empty<HttpWebRequest>)
        {
        }

        public HttpRequest(Uri uri, Action<HttpWebRequest> requestInitializer) : this(uri, HttpMethod.Get, HttpCredentials.None, requestInitializer)
        {
        }

        public HttpRequest(Uri uri, IHttpCredentialsProvider credentialsProvider, Action<HttpWebRequest> requestInitializer)
            : this(uri, HttpMethod.Get, credentialsProvider, requestInitializer)
        {
        }

        public HttpRequest(Uri uri, IHttpCredentials credentials, Action<HttpWebRequest> requestInitializer) : this(uri, HttpMethod.Get, credentials, requestInitializer)
        {
        }

        public HttpRequest(Uri uri, HttpMethod method) : this(uri, method, Actions.Empty<HttpWebRequest>)
        {
        }

        public HttpRequest(Uri uri, HttpMethod method, IHttpCredentialsProvider credentialsProvider)
            : this(uri, method, credentialsProvider, Actions.Empty<HttpWebRequest>)
        {
        }

        public HttpRequest(Uri uri, HttpMethod method, IHttpCredentials credentials) : this(uri, method, credentials, Actions.Empty<HttpWebRequest>)
        {
        }

        public HttpRequest(Uri uri, HttpMethod method, Action<HttpWebRequest> requestInitializer) : this(uri, method, HttpCredentials.None, requestInitializer)
        {
        }

        public HttpRequest(
            [NotNull] Uri uri,
            HttpMethod method,
            [NotNull] IHttpCredentials credentials,
            [NotNull] Action<HttpWebRequest> requestInitializer)
        {
            // Rejects method values that are not defined in HttpMethod before anything is stored.
            Validate.Argument.IsValidEnum(nameof(method), method);
            Uri = uri;
            Method = method;
            _credentials = credentials;
            _requestInitializer = requestInitializer;
        }

        public HttpRequest(
            [NotNull] Uri uri,
            HttpMethod method,
            [NotNull] IHttpCredentialsProvider credentialsProvider,
            [NotNull] Action<HttpWebRequest> requestInitializer)
        {
            Validate.Argument.IsValidEnum(nameof(method), method);
            Uri = uri;
            Method = method;
            _credentialsProvider = credentialsProvider;
            _requestInitializer = requestInitializer;
        }

        public HttpMethod Method { get; }
        public Uri Uri { get; }

        /// <summary>
        /// The response is disposed only after its body has been fully copied into the stream.
        /// </summary>
        public async Task CopyResponseBodyToAsync([CanWrite] Stream stream, AsyncOptions asyncOptions)
        {
            using (var response = await this.GetResponseAsync(asyncOptions))
            {
                response.ThrowIfError();
                await response.CopyBodyToAsync(stream, asyncOptions);
            }
        }

        public async Task CopyResponseBodyToAsync<T>([NotNull] T request, [NotNull] IHttpSerializer<T> requestSerializer, [CanWrite] Stream responseStream,
                                               AsyncOptions asyncOptions)
            where T : class
        {
            using (var response = await this.GetResponseAsync(request, requestSerializer, asyncOptions))
            {
                response.ThrowIfError();
                await response.CopyBodyToAsync(responseStream, asyncOptions);
            }
        }

        /// <summary>
        /// Sends the request and disposes the response without reading it; it only surfaces error
        /// statuses.
        /// </summary>
        public async Task GetEmptyResponseAsync(AsyncOptions asyncOptions)
        {
            using (var response = await this.GetResponseAsync(asyncOptions))
            {
                response.ThrowIfError();
            }
        }

        public Task<HttpResponse> GetResponseAsync() => GetResponseAsync(AsyncOptions.Default);

        public Task<HttpResponse> GetResponseAsync(AsyncOptions asyncOptions)
        {
            // With no request body, the content delegate just returns a completed task, so nothing
            // is written before the response is requested.
            return GetResponseAsyncCore((_, __) => Task.CompletedTask, asyncOptions);
        }

        public async Task GetEmptyResponseAsync<T>([NotNull] T requestBody,
                                             [NotNull] IHttpSerializer<T> serializer,
                                             AsyncOptions asyncOptions)
            where T : class
        {
            using (var response = await GetResponseAsync(requestBody, serializer, asyncOptions))
            {
                response.ThrowIfError();
            }
        }

        public Task<HttpResponse> GetResponseAsync<T>([NotNull] T requestBody,
                                                      [NotNull] IHttpSerializer<T> serializer,
                                                      AsyncOptions asyncOptions)
            where T : class
        {
            // The serializer writes requestBody into the web request before the response is
            // requested; x1 is the request and x2 the options.
            return GetResponseAsyncCore((x1, x2) => serializer.WriteContentAsync(requestBody, x1, x2), asyncOptions);
        }

        private async Task<HttpResponse> GetResponseAsyncCore(Func<HttpWebRequest, AsyncOptions, Task> contentFunction, AsyncOptions asyncOptions)
        {
            HttpResponse response;
            bool shouldContinue;
            do
            {
                // Credentials are resolved on each pass, so a provider can hand out different
                // credentials after a refresh.
                var credentials = _credentials ?? _credentialsProvider.GetCredentials(Uri);
                // A new HttpWebRequest is built on every pass because a request object cannot be
                // sent a second time.
                var webRequest = (HttpWebRequest)WebRequest.CreateHttp(Uri);
                webRequest.Method = Method.ToUpperString();
                // The initializer runs before credentials.Apply, so Apply sees, and can overwrite,
                // whatever the initializer set.
                _requestInitializer(webRequest);
                credentials.Apply(webRequest);
                try
                {
                    // Cancelling the token aborts the request; the abort then shows up below as a
                    // WebException with status RequestCanceled.
                    using (asyncOptions.CancellationToken.RegisterSafe(webRequest.Abort))
                    {
                        // Writing the body happens inside the registration, so a cancel during the
                        // upload also aborts.
                        await contentFunction(webRequest, asyncOptions);
                        var httpResponse = (HttpWebResponse)await webRequest.GetResponseAsync();
                        return new HttpResponse(this, webRequest, httpResponse);
                    }
                }
                catch (WebException exception)
                {
                    // A cancelled token turns the abort into a cancellation exception; an abort
                    // with no pending cancel falls through to the checks below.
                    if (exception.Status == WebExceptionStatus.RequestCanceled)
                    {
                        asyncOptions.ThrowIfCancellationRequested();
                    }
                    // With no response object (for example a connection that never received a
                    // reply) there is no status code to inspect, so the failure is wrapped in
                    // HttpException.
                    if (exception.Response == null)
                    {
                        throw new HttpException(exception);
                    }
                    // Error statuses are not thrown here; the exception travels with the response,
                    // and every status except 401 is returned for the caller to judge.
                    response = new HttpResponse(this, webRequest, (HttpWebResponse)exception.Response, exception);
                    if (response.WebResponse.StatusCode != HttpStatusCode.Unauthorized)
                    {
                        return response;
                    }
                }
                // Reached only after a 401. The flag is set to true first, so if RefreshAsync
                // throws, the finally block still disposes the 401 response before the exception
                // propagates.
                shouldContinue = true;
                try
                {
                    // The 401 response headers go to the credentials. For example, a first 401
                    // whose refresh returns true is disposed and the request is sent again; if the
                    // next 401's refresh returns false, that second response is kept and returned.
                    shouldContinue = await credentials.RefreshAsync(response.WebResponse.Headers, asyncOptions);
                }
                finally
                {
                    if (shouldContinue)
                    {
                        response.Dispose();
                    }
                }
            } while (shouldContinue);
            // Only a 401 whose refresh returned false reaches this point, and that response is
            // returned undisposed.
            return response;
        }

        /// <summary>
        /// The response body is deserialized only after ThrowIfError passes and the serializer
        /// accepts the response; a rejected response raises HttpSerializerException.
        /// </summary>
        public async Task<T> GetResponseBodyAsync<T>([NotNull] HttpSerializer<T> serializer,
                                               AsyncOptions asyncOptions)
            where T : class
        {
            using (var response = await this.GetResponseAsync(asyncOptions))
            {
                response.ThrowIfError();
                if (!serializer.CanRead(response))
                {
                    throw new HttpSerializerException("Serializer cannot read the response body.");
                }
                return await response.GetBodyAsync(serializer, asyncOptions);
            }
        }

        /// <summary>
        /// One serializer handles both the request body and the response body, so both are of type
        /// T.
        /// </summary>
        public async Task<T> GetResponseBodyAsync<T>([NotNull] T request,
                                               [NotNull] HttpSerializer<T> serializer,
                                               AsyncOptions asyncOptions)
            where T : class
        {
            using (var response = await this.GetResponseAsync(request, serializer, asyncOptions))
            {
                response.ThrowIfError();
                if (!serializer.CanRead(response))
                {
                    throw new HttpSerializerException("Serializer cannot read the response body.");
                }
                return await response.GetBodyAsync(serializer, asyncOptions);
            }
        }

        /// <summary>
        /// Separate serializers allow the request type and the response type to differ, and the
        /// request serializer needs only the write-side interface.
        /// </summary>
        public async Task<TResponse> GetResponseBodyAsync<TRequest, TResponse>([NotNull] TRequest request,
                                                                         [NotNull] IHttpSerializer<TRequest> requestSerializer,
                                                                         [NotNull] HttpSerializer<TResponse> responseSerializer,
                                                                         AsyncOptions asyncOptions)
            where TRequest : class
            where TResponse : class
        {
            using (var response = await this.GetResponseAsync(request, requestSerializer, asyncOptions))
            {
                response.ThrowIfError();
                if (!responseSerializer.CanRead(response))
                {
                    throw new HttpSerializerException("Serializer cannot read the response body.");
                }
                return await response.GetBodyAsync(responseSerializer, asyncOptions);
            }
        }
    }
}
