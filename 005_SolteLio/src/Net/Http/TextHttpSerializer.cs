/*
 * Converts HTTP bodies to and from strings with a fixed encoding, for both
 * HttpWebRequest/HttpWebResponse and HttpRequestMessage/HttpResponseMessage. Reading buffers the
 * body through MemoryStreamHttpSerializer.Any and then decodes it. Writing encodes the string and
 * sends the bytes. An optional content type labels outgoing content and limits which responses are
 * read; without one, any content type is accepted.
 */
namespace SolteLio.Net.Http
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using SolteLio.Threading.Tasks;
    using PostSharp.Patterns.Contracts;

    public class TextHttpSerializer : HttpSerializer<string>
    {
        private readonly string _contentType;
        private readonly Encoding _encoding;

        /// <summary>
        /// UTF8Encoding(false) emits no byte-order mark. Utf8Any has no content type, so it reads
        /// any response.
        /// </summary>
        public static readonly TextHttpSerializer Utf8Any =
            new TextHttpSerializer(new UTF8Encoding(false));

        public static readonly TextHttpSerializer Utf8Text =
            new TextHttpSerializer(new UTF8Encoding(false), "text/plain");

        public TextHttpSerializer([NotNull] Encoding encoding)
        {
            _encoding = encoding;
        }

        public TextHttpSerializer([NotNull] Encoding encoding, [NotNull] string contentType)
        {
            _encoding = encoding;
            _contentType = contentType;
        }

        protected override string ContentType { get { return _contentType; } }

        public override bool CanReadContentType(string value)
        {
            // With no content type set, every value is accepted. Otherwise the value is compared
            // by StartsWith under an ordinal, case-insensitive comparer, so "Text/Plain;
            // charset=utf-8" is meant to match "text/plain".
            return _contentType == null || StringComparer.OrdinalIgnoreCase.StartsWith(value, _contentType);
        }

        protected override async Task<string> ReadContentAsyncCore(
            [NotNull] HttpWebResponse response,
            AsyncOptions asyncOptions)
        {
            // A null buffered stream means no content and yields null. The using disposes the
            // buffer. This StreamReader constructor still detects a byte-order mark, so a BOM in
            // the body overrides _encoding.
            using (var src = await MemoryStreamHttpSerializer.Any.ReadContentAsync(response, asyncOptions))
                return src == null ? null : new StreamReader(src, _encoding).ReadToEnd();
        }

        protected override async Task<string> ReadContentAsyncCore(
            [NotNull] HttpResponseMessage response,
            AsyncOptions asyncOptions)
        {
            using (var src = await MemoryStreamHttpSerializer.Any.ReadContentAsync(response, asyncOptions))
                return src == null ? null : new StreamReader(src, _encoding).ReadToEnd();
        }

        protected override void SetContentCore(string value, [NotNull] HttpRequestMessage request)
        {
            // StringContent here uses _encoding and _contentType; a null content type falls back
            // to its default media type.
            request.Content = new StringContent(value, _encoding, _contentType);
        }

        protected override async Task WriteContentAsyncCore(
            string value,
            [NotNull] HttpWebRequest request,
            AsyncOptions asyncOptions)
        {
            // The whole string is encoded into one array before the stream is opened. Only the
            // write observes the cancellation token. Disposing the request stream ends the body.
            var src = _encoding.GetBytes(value);
            using (var dst = await request.GetRequestStreamAsync())
                await dst.WriteAsync(src, 0, src.Length, asyncOptions.CancellationToken);
        }
    }
}
