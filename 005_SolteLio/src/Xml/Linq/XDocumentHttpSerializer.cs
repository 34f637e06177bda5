/*
 * Converts XDocument values to and from HTTP bodies by routing every read and write through an
 * in-memory stream handled by MemoryStreamHttpSerializer.Any. Reading buffers the response into a
 * MemoryStream and parses it with XDocument.Load. Writing saves the document into a fresh
 * MemoryStream and hands that stream on. Both the HttpWebRequest/HttpWebResponse pair and the
 * HttpRequestMessage/HttpResponseMessage pair are covered, and a shared instance is exposed as
 * Default.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.ComponentModel;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Threading;
using SolteLio.Net.Http;
using SolteLio.Threading.Tasks;

namespace SolteLio.Xml.Linq
{
    /// <summary>
    /// This class provides serialization services for <see cref="System.Xml.Linq.XDocument" /> objects.
    /// </summary>
    public class XDocumentHttpSerializer : HttpSerializer<XDocument>
    {
        /// <summary>
        /// Secondary media type, accepted when reading alongside ContentType.
        /// </summary>
        private const string AltContentType = "text/xml";

        [SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
        public static readonly XDocumentHttpSerializer Default = new XDocumentHttpSerializer();

        protected override string ContentType
        {
            get { return "application/xml"; }
        }

        /// <summary>
        /// Passes a value that begins with either XML media type under an ordinal, case-insensitive
        /// comparer.
        /// </summary>
        public override bool CanReadContentType(string value)
        {
            return 
                StringComparer.OrdinalIgnoreCase.StartsWith(value, this.ContentType) ||
                StringComparer.OrdinalIgnoreCase.StartsWith(value, AltContentType);
        }

        protected override async Task<XDocument> ReadContentAsyncCore([NotNull] HttpWebResponse response, AsyncOptions asyncOptions)
        {
            using (var responseStream = await MemoryStreamHttpSerializer.Any.ReadContentAsync(response, asyncOptions))
            {
                // A null buffered stream yields a null document instead of a parse attempt; the
                // using block disposes the buffer after Load has read it.
                return responseStream == null ? null : XDocument.Load(responseStream);
            }
        }

        protected override async Task<XDocument> ReadContentAsyncCore([NotNull] HttpResponseMessage response, AsyncOptions asyncOptions)
        {
            using (var responseStream = await MemoryStreamHttpSerializer.Any.ReadContentAsync(response, asyncOptions))
            {
                return responseStream == null ? null : XDocument.Load(responseStream);
            }
        }

        protected override void SetContentCore(XDocument value, [NotNull] HttpRequestMessage request)
        {
            // Saves the document into a new memory stream, then gives that stream to the
            // memory-stream serializer as the request content.
            Guard.New(() => new MemoryStream())
                .Do(value.Save)
                .Put(x => MemoryStreamHttpSerializer.Any.SetContent(x, request));
        }

        protected override async Task WriteContentAsyncCore(XDocument value, [NotNull] HttpWebRequest request, AsyncOptions asyncOptions)
        {
            using (var requestStream = new MemoryStream())
            {
                // Save completes before the awaited write, so the buffer holds the whole document,
                // and disposal waits until that write finishes.
                value.Save(requestStream);
                await MemoryStreamHttpSerializer.Any.WriteContentAsync(requestStream, request, asyncOptions);
            }
        }
        
    }

}
