using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Channels
{
    /// <summary>
    /// Extensions for <see cref="IXRestful"/> that send a stream as the body of a request.
    /// </summary>
    public static class IXRestfulExtensions
    {
        /// <summary>
        /// Posts the stream given by <paramref name="streamFunction"/> as content of <paramref name="mediaType"/>;
        /// the stream is opened only when the content is sent, and is disposed with it.
        /// </summary>
        public static Task<HttpResponseMessage> PostStreamAsync([NotNull] this IXRestful restful, [Relative] Uri relativeUrl,
            [NotNull] Func<Stream> streamFunction, [NotEmpty] string mediaType, AsyncOptions<StreamProgress> asyncOptions)
        {
            return restful.PostAsync(relativeUrl, () => Task.FromResult(CreateContent(streamFunction(), mediaType, asyncOptions)), asyncOptions);
        }

        public static Task<HttpResponseMessage> PostStreamAsync([NotNull] this IXRestful restful, [Relative] Uri relativeUrl,
            [NotNull] Func<Task<Stream>> streamFunction, [NotEmpty] string mediaType, AsyncOptions<StreamProgress> asyncOptions)
        {
            return restful.PostAsync(relativeUrl, async () => CreateContent(await streamFunction(), mediaType, asyncOptions), asyncOptions);
        }

        /// <summary>
        /// Same as <see cref="PostStreamAsync(IXRestful, Uri, Func{Stream}, string, AsyncOptions{StreamProgress})"/> with PUT.
        /// </summary>
        public static Task<HttpResponseMessage> PutStreamAsync([NotNull] this IXRestful restful, [Relative] Uri relativeUrl,
            [NotNull] Func<Stream> streamFunction, [NotEmpty] string mediaType, AsyncOptions<StreamProgress> asyncOptions)
        {
            return restful.PutAsync(relativeUrl, () => Task.FromResult(CreateContent(streamFunction(), mediaType, asyncOptions)), asyncOptions);
        }

        private static HttpContent CreateContent(Stream stream, string mediaType, AsyncOptions<StreamProgress> asyncOptions)
        {
            var content = new StreamProgressContent(stream, asyncOptions);
            content.Headers.ContentType = MediaTypeHeaderValue.Parse(mediaType);
            return content;
        }

        /// <summary>
        /// Copies the stream to the request and reports a <see cref="StreamProgress"/> after each write.
        /// </summary>
        private sealed class StreamProgressContent : HttpContent
        {
            private readonly Stream _stream;
            private readonly AsyncOptions<StreamProgress> _asyncOptions;

            public StreamProgressContent(Stream stream, AsyncOptions<StreamProgress> asyncOptions)
            {
                _stream = stream;
                _asyncOptions = asyncOptions;
            }

            protected override async Task SerializeToStreamAsync(Stream stream, TransportContext context)
            {
                var buffer = new byte[81920];
                var cancellationToken = _asyncOptions?.CancellationToken ?? default;
                int count;
                while ((count = await _stream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
                {
                    await stream.WriteAsync(buffer, 0, count, cancellationToken);
                    _asyncOptions?.ReportProgress(new StreamProgress(count, _stream.CanSeek ? _stream.Position : null, _stream.CanSeek ? _stream.Length : null));
                }
            }

            protected override bool TryComputeLength(out long length)
            {
                length = _stream.CanSeek ? _stream.Length - _stream.Position : 0;
                return _stream.CanSeek;
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                    _stream.Dispose();
                base.Dispose(disposing);
            }
        }
    }
}
