using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace SolteLio.Messaging.Streams.IO
{
    /// <summary>
    /// Writes the outbound stream into a buffer; <see cref="CopyTo"/> hands what was written so far to
    /// the transport and empties the buffer.
    /// </summary>
    internal class XIOWriter : XWriter
    {
        private readonly MemoryStream _buffer = new MemoryStream();
        private readonly XmlWriter _xmlWriter;

        public XIOWriter()
        {
            _xmlWriter = XmlWriter.Create(_buffer, new XmlWriterSettings
            {
                Encoding = new UTF8Encoding(false),
                CloseOutput = false
            });
        }

        /// <summary>
        /// Moves the bytes written since the last call to <paramref name="stream"/>.
        /// </summary>
        public void CopyTo(Stream stream)
        {
            ThrowIfDisposed();

            _xmlWriter.Flush();
            _buffer.Position = 0;
            _buffer.CopyTo(stream);
            _buffer.SetLength(0);
        }

        protected override void OnDisposing()
        {
            _xmlWriter.Dispose();
            _buffer.Dispose();
            base.OnDisposing();
        }

        protected override void WriteElementCore(XElement element)
        {
            WriteElement(_xmlWriter, element);
        }

        protected override void WriteEndStreamCore()
        {
            WriteEndStream(_xmlWriter);
        }

        protected override void WriteStartStreamCore(XStreamHeader streamHeader)
        {
            WriteStartStream(_xmlWriter, streamHeader);
        }
    }
}
