/*
 * Converts objects of type T to and from XML bodies of HTTP requests and responses, using the
 * configured XmlSerializer and leaving the raw byte transfer to MemoryStreamHttpSerializer.Any.
 * Reads buffer the whole response into a memory stream and then deserialize it. Writes serialize
 * into a memory stream that is then passed on as request content. Every call shares the settings,
 * encoding, namespaces and content type fixed at construction.
 */
using SolteLio.Net.Http;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace SolteLio.Xml;

public class XmlHttpSerializer<T> : HttpSerializer<T>
    where T : class
{
    /// <summary>
    /// Built with the parameterless constructor, so it uses a serializer for typeof(T) and the
    /// default content type.
    /// </summary>
    public static readonly XmlHttpSerializer<T> Default = new XmlHttpSerializer<T>();

    private readonly XmlSerializer _serializer;
    private readonly XmlWriterSettings _settings;
    private readonly Encoding _encoding;
    private readonly XmlSerializerNamespaces _namespaces;
    private readonly string _contentType;

    public XmlHttpSerializer([NotNull] XmlSerializer serializer)
        : this(serializer, new XmlWriterSettings(), Encoding.UTF8, null, null)
    {
    }

    public XmlHttpSerializer([NotNull] XmlSerializer serializer, [NotNull] XmlWriterSettings settings, [NotNull] Encoding encoding, XmlSerializerNamespaces namespaces)
        : this(serializer, settings, encoding, namespaces, null)
    {
    }

    public XmlHttpSerializer([NotNull] XmlSerializer serializer, [NotNull] XmlWriterSettings settings, [NotNull] Encoding encoding, XmlSerializerNamespaces namespaces, string contentType)
    {
        _serializer = serializer;
        _settings = settings;
        _encoding = encoding;
        _namespaces = namespaces;
        _contentType = contentType;
    }

    /// <summary>
    /// Only the serializer is set here; settings, encoding, namespaces and content type stay null,
    /// so ContentType falls back to "application/xml".
    /// </summary>
    public XmlHttpSerializer()
    {
        _serializer = new XmlSerializer(typeof(T));
    }

    protected override string ContentType => _contentType ?? "application/xml";

    /// <summary>
    /// Matching is a case-insensitive prefix test, so "Application/XML; charset=utf-8" and
    /// "text/xml; charset=utf-8" are both accepted.
    /// </summary>
    public override bool CanReadContentType(string value)
    {
        return
            StringComparer.OrdinalIgnoreCase.StartsWith(value, ContentType) ||
            StringComparer.OrdinalIgnoreCase.StartsWith(value, "text/xml");
    }

    protected override async Task<T> ReadContentAsyncCore([NotNull] HttpWebResponse response, AsyncOptions asyncOptions)
    {
        using (MemoryStream x = await MemoryStreamHttpSerializer.Any.ReadContentAsync(response, asyncOptions).ConfigureAwait(false))
        {
            // A null buffered body yields a null result instead of a deserialization error.
            if (x == null)
                return null;
            using (XmlReader reader = XmlReader.Create(x))
                return (T)_serializer.Deserialize(reader);
        }
    }

    protected override async Task<T> ReadContentAsyncCore([NotNull] HttpResponseMessage response, AsyncOptions asyncOptions)
    {
        using (MemoryStream x = await MemoryStreamHttpSerializer.Any.ReadContentAsync(response, asyncOptions).ConfigureAwait(false))
        {
            if (x == null)
                return null;
            using (XmlReader reader = XmlReader.Create(x))
                return (T)_serializer.Deserialize(reader);
        }
    }

    protected override void SetContentCore(T value, [NotNull] HttpRequestMessage request)
    {
        // The writer is flushed inside the using blocks so no buffered XML is lost when they are
        // disposed.
        Guard.New(() => new MemoryStream())
             .Do(x =>
             {
                 using (var textWriter = new XmlTextWriter(x, _encoding))
                 using (var xmlWriter = XmlWriter.Create(textWriter, _settings))
                 {
                     _serializer.Serialize(xmlWriter, value, _namespaces);
                     xmlWriter.Flush();
                 }
             })
             .Put(x => MemoryStreamHttpSerializer.Any.SetContent(new MemoryStream(x.ToArray()), request));
    }

    protected override async Task WriteContentAsyncCore(T value, [NotNull] HttpWebRequest request, AsyncOptions asyncOptions)
    {
        using (var x = new MemoryStream())
        using (var textWriter = new XmlTextWriter(x, _encoding))
        using (var xmlWriter = XmlWriter.Create(textWriter, _settings))
        {
            _serializer.Serialize(xmlWriter, value, _namespaces);
            // The content is written while the writers are still open, because disposing them
            // would close the stream.
            textWriter.Flush();
            await MemoryStreamHttpSerializer.Any.WriteContentAsync(x, request, asyncOptions).ConfigureAwait(false);
        }
    }
}
