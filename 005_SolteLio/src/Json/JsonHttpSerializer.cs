/*
 * Converts objects of type T to and from JSON for HTTP, using a Newtonsoft JsonSerializer held per
 * instance. Responses from either HttpWebResponse or HttpResponseMessage are first buffered
 * through MemoryStreamHttpSerializer.Any and then deserialized from that stream. Outgoing values
 * are serialized into a MemoryStream that is handed to the same helper to become the request body.
 * Two shared instances are built once for each closed type T.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using SolteLio.Net.Http;
using SolteLio.Threading.Tasks;
using Newtonsoft.Json;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Json
{
    public class JsonHttpSerializer<T> : HttpSerializer<T>
        where T : class
    {
        public static readonly JsonHttpSerializer<T> Default;

        public static readonly JsonHttpSerializer<T> IgnoreMissing;

        private readonly JsonSerializer _serializer;

        static JsonHttpSerializer()
        {
            Default = new JsonHttpSerializer<T>();
            // When reading, JSON members that T lacks are skipped; when writing, members holding
            // their default values are left out.
            IgnoreMissing = new JsonHttpSerializer<T>(new JsonSerializer { MissingMemberHandling = MissingMemberHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore });
        }

        public JsonHttpSerializer()
        {
            // Uses Json.NET's default settings, including any set through
            // JsonConvert.DefaultSettings.
            _serializer = JsonSerializer.CreateDefault();
        }

        public JsonHttpSerializer([NotNull] JsonSerializer serializer)
        {
            _serializer = serializer;
        }

        protected override string ContentType => "application/json";

        public override bool CanReadContentType(string value)
        {
            // Letter case is ignored when the value is compared with the media type.
            return StringComparer.OrdinalIgnoreCase.StartsWith(value, ContentType);
        }

        protected override async Task<T> ReadContentAsyncCore([NotNull] HttpWebResponse response, AsyncOptions asyncOptions)
        {
            using (var content = await MemoryStreamHttpSerializer.Any.ReadContentAsync(response, asyncOptions).ConfigureAwait(false))
            {
                // With no content, null is returned (the default of a reference type) and no
                // deserialization is attempted.
                if (content == null)
                {
                    return default(T);
                }

                using (var sr = new StreamReader(content))
                using (var reader = new JsonTextReader(sr))
                {
                    // Deserializes synchronously over the already buffered stream.
                    return _serializer.Deserialize<T>(reader);
                }
            }
        }

        protected override async Task<T> ReadContentAsyncCore([NotNull] HttpResponseMessage response, AsyncOptions asyncOptions)
        {
            using (var content = await MemoryStreamHttpSerializer.Any.ReadContentAsync(response, asyncOptions).ConfigureAwait(false))
            {
                if (content == null)
                {
                    return default(T);
                }

                using (var sr = new StreamReader(content))
                using (var reader = new JsonTextReader(sr))
                {
                    return _serializer.Deserialize<T>(reader);
                }
            }
        }

        protected override void SetContentCore(T value, [NotNull] HttpRequestMessage request)
        {
            // Disposing the StreamWriter also closes the first stream, so its bytes are copied
            // with ToArray, which still works on a closed MemoryStream, into a fresh stream for
            // the request.
            Guard.New(() => new MemoryStream())
                 .Do(x => { using (var sw = new StreamWriter(x)) using (var writer = new JsonTextWriter(sw)) { writer.Formatting = _serializer.Formatting; _serializer.Serialize(writer, value, typeof(T)); writer.Flush(); } })
                 .Put(x => MemoryStreamHttpSerializer.Any.SetContent(new MemoryStream(x.ToArray()), request));
        }

        protected override async Task WriteContentAsyncCore(T value, [NotNull] HttpWebRequest request, AsyncOptions asyncOptions)
        {
            using (var stream = new MemoryStream())
            using (var sw = new StreamWriter(stream))
            using (var writer = new JsonTextWriter(sw))
            {
                // Copies the serializer's Formatting onto the writer so its indentation setting
                // reaches the output.
                writer.Formatting = _serializer.Formatting;
                _serializer.Serialize(writer, value, typeof(T));
                // Flushes both writers so all buffered text reaches the stream before it is passed
                // on.
                writer.Flush();
                await MemoryStreamHttpSerializer.Any.WriteContentAsync(stream, request, asyncOptions).ConfigureAwait(false);
            }
        }
    }
}
