using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Validation;

namespace SolteLio.Messaging.Streams.IO
{
    public class XIOInitiatorStream : XInitiatorStream
    {
        private readonly XIOStream _ioStream;

        /// <summary>
        /// The caller keeps ownership of the stream, which stays open when this object is disposed.
        /// </summary>
        public XIOInitiatorStream(Stream stream, XInitiatorStreamSettings settings) : this(stream, ownsStream:false, settings:settings)
        {
        }

        public XIOInitiatorStream([CanRead][CanWrite] Stream stream, bool ownsStream, XInitiatorStreamSettings settings) : base(settings)
        {
            _ioStream = new XIOStream(stream, ownsStream, settings);
            // Faults raised by the I/O stream are passed on to this stream.
            this.Faultable.TryFaultWith(_ioStream);
        }

        protected override void OnDisposing()
        {
            // The I/O stream is disposed before the base, and the underlying stream is closed only
            // when ownsStream was true.
            using (_ioStream) { }
            base.OnDisposing();
        }

        public bool AutoFlush
        {
            get => _ioStream.AutoFlush;
            set => _ioStream.AutoFlush = value;
        }

        public override IEnumerable<string> SupportedCompressionMethods => XIOStream.SupportedCompressionMethods;

        public override bool SupportsKeepalives => true;

        public override bool SupportsScar => true;

        public override bool SupportsStarttls => true;

        protected override async Task CloseAsyncCore(XStreamError streamError, AsyncOptions asyncOptions)
        {
            // The close is written first and flushed afterwards, so the closing element actually
            // reaches the peer.
            await base.CloseAsyncCore(streamError, asyncOptions);
            await _ioStream.FlushAsync(asyncOptions);
        }

        protected override Task CompressAsyncCore(string method, AsyncOptions asyncOptions)
        {
            return _ioStream.CompressAsync(method, asyncOptions);
        }

        protected override Task KeepaliveAsyncCore(TimeSpan interval, AsyncOptions asyncOptions)
        {
            return _ioStream.KeepaliveAsync(interval, asyncOptions);
        }

        protected override void OnResponseStreamHeader([NotNull]XStreamHeader streamHeader)
        {
            // The peer's From becomes the I/O stream's To before the base handler runs, so the
            // base sees it already set.
            _ioStream.To = streamHeader.From;
            base.OnResponseStreamHeader(streamHeader);
        }

        protected override async Task OpenAsyncCore(AsyncOptions<XStreamOpenProgressInfo> asyncOptions)
        {
            // The base open writes the header through the I/O stream, so the flush must follow it
            // or the header may stay buffered while the peer waits for it.
            await base.OpenAsyncCore(asyncOptions);
            await _ioStream.FlushAsync(asyncOptions);

            // Keepalives become active only after the stream is open and flushed, so no keepalive
            // bytes are sent before the stream header.
            if (_ioStream.IsKeepaliveEnabled)
            {
                _ioStream.IsKeepaliveActive = true;
            }
        }

        protected override Task<IEnumerable<XElement>> ReadElementsAsyncCore(int count, AsyncOptions asyncOptions)
        {
            return _ioStream.ReadElementsAsync(count, asyncOptions);
        }

        protected override Task<XStreamHeader> ReadStreamOpenAsyncCore(AsyncOptions asyncOptions)
        {
            return _ioStream.ReadStreamOpenAsync(asyncOptions);
        }

        protected override Task RestartAsyncCore(AsyncOptions asyncOptions)
        {
            return _ioStream.RestartAsync(asyncOptions);
        }

        protected override Task StarttlsAsyncCore(AsyncOptions asyncOptions)
        {
            return _ioStream.StarttlsAsync(asyncOptions);
        }

        protected override Task WaitUntilRemoteClosedAsyncCore(AsyncOptions asyncOptions)
        {
            return _ioStream.RemoteCloseAsync(asyncOptions);
        }

        protected override async Task WriteAsyncCore([NotNull]IEnumerable<Messaging.Stanzas.XStanza> stanzas, AsyncOptions asyncOptions)
        {
            // Cancellation is stripped before writing, so once started, the stanza write and its
            // flush always run to completion instead of stopping part-way through the stream.
            asyncOptions = asyncOptions.With(System.Threading.CancellationToken.None);
            await base.WriteAsyncCore(stanzas, asyncOptions);
            await _ioStream.FlushAsync(asyncOptions);
        }

        protected override Task WriteElementsAsyncCore(IEnumerable<XElement> elements, AsyncOptions asyncOptions)
        {
            return _ioStream.WriteElementsAsync(elements, asyncOptions);
        }

        protected override Task WriteStreamCloseAsyncCore(AsyncOptions asyncOptions)
        {
            return _ioStream.WriteStreamCloseAsync(asyncOptions);
        }

        protected override Task WriteStreamOpenAsyncCore(XStreamHeader streamHeader, AsyncOptions asyncOptions)
        {
            return _ioStream.WriteStreamOpenAsync(streamHeader, asyncOptions);
        }
    }
}
