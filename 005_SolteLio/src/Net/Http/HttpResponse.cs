/*
 * Wraps the result of a web call: the originating HttpRequest, the underlying HttpWebRequest and
 * HttpWebResponse, and, when the second constructor is used, the WebException raised while getting
 * it. Because the response is kept next to that exception, a failed call still exposes its headers
 * and body. Callers read the body as a raw stream copy or through an IHttpSerializer, and can turn
 * a stored error into an HttpException. Disposing the wrapper disposes the web response.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using SolteLio.Diagnostics;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Http
{
    public sealed class HttpResponse : DisposableObject
    {
        public HttpResponse([NotNull] HttpRequest request, [NotNull] System.Net.HttpWebRequest webRequest,
                            [NotNull] System.Net.HttpWebResponse webResponse)
        {
            Request = request;
            WebRequest = webRequest;
            WebResponse = webResponse;
        }

        /// <summary>
        /// Storing the exception here makes IsError true and ThrowIfError throw.
        /// </summary>
        public HttpResponse([NotNull] HttpRequest request, [NotNull] System.Net.HttpWebRequest webRequest,
                            [NotNull] System.Net.HttpWebResponse webResponse, [NotNull] System.Net.WebException exception)
        {
            Request = request;
            WebRequest = webRequest;
            WebResponse = webResponse;
            Exception = exception;
        }

        public System.Net.WebException Exception { get; }

        /// <summary>
        /// HttpWebResponse reports a ContentLength of -1 when the length is unknown, so a body of
        /// unknown length reports false here, the same as an empty one.
        /// </summary>
        public bool HasBody => WebResponse.ContentLength > 0;

        public bool IsError => Exception != null;

        public HttpRequest Request { get; }

        public System.Net.HttpWebRequest WebRequest { get; }

        public System.Net.HttpWebResponse WebResponse { get; }

        [Trace]
        public Task CopyBodyToAsync([CanWrite] Stream stream, AsyncOptions asyncOptions)
          => WebResponse.CopyResponseStreamToAsync(stream, asyncOptions);

        public Task<T> GetBodyAsync<T>([NotNull] IHttpSerializer<T> responseSerializer) where T : class
          => GetBodyAsync(responseSerializer, AsyncOptions.Default);

        [Trace]
        public Task<T> GetBodyAsync<T>([NotNull] IHttpSerializer<T> responseSerializer, AsyncOptions asyncOptions) where T : class
          => responseSerializer.ReadContentAsync(WebResponse, asyncOptions);

        public void ThrowIfError()
        {
            // Responses built with the first constructor leave Exception null, so this does
            // nothing for them.
            if (Exception != null)
                throw new HttpException(Exception);
        }

        protected override void OnDisposing()
        {
            // The empty using block disposes the web response before base cleanup runs.
            using (WebResponse) { }
            base.OnDisposing();
        }
    }
}
