/*
 * Layers a byte stream with buffering and performance counters, then exchanges XML stream headers
 * and elements over it, with batched writes, incremental parsing of input, optional zlib
 * compression and TLS upgrade. Incoming chunks of up to 4096 bytes are appended to _readerStream
 * and parsed by _reader, which ReadStreamOpenAsync creates. Outgoing data goes into _writer, which
 * WriteStreamOpenAsync creates, and reaches _stream only when a flush copies it into _writerStream
 * and sends it. _syncRoot guards the shared buffers, reader, writer and flags, while network
 * awaits run outside the lock. CompressAsync, StarttlsAsync and RestartAsync flush pending output
 * before they replace or reset layers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Diagnostics;
using SolteLio.IO;
using SolteLio.Linq;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Net.Security.Tls;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using SolteLio.Xml;
using SolteLio.Xml.Linq;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Streams.IO
{
    internal class XIOStream : FaultableDisposableObject
    {
        #region Fields

        /// <summary>
        /// Size of the single read buffer, so each FillReaderStreamAsync call takes at most 4096
        /// bytes from the transport.
        /// </summary>
        private const Int32 BufferSize = 4096;
        /// <summary>
        /// A single space: it makes bytes cross the connection without adding an element.
        /// </summary>
        private static readonly Byte[] KeepalivePayload = Encoding.UTF8.GetBytes(" ");

        /// <summary>
        /// Reused by every read; only the first count bytes returned by the last read are
        /// meaningful.
        /// </summary>
        private readonly Byte[] _buffer = new Byte[BufferSize];
        private readonly IEnumerable<X509Certificate2> _clientCertificates;
        private readonly DebugStreams _debugStreams;
        /// <summary>
        /// Incremented at the start of every flush pass. FlushAsync compares snapshots of it to
        /// learn whether a pass that began after its own call has finished.
        /// </summary>
        private readonly InterlockedInt64 _flushGeneration = new InterlockedInt64();
        /// <summary>
        /// Holds the running flush, so concurrent callers share one FlushAsyncCore task instead of
        /// writing to the transport in parallel.
        /// </summary>
        private readonly InterlockedTask<Boolean> _flushTask = new InterlockedTask<Boolean>();
        private readonly Boolean _isInitiator;
        private readonly Boolean _isInitiatorCertificateRequired;
        /// <summary>
        /// Set when the remote stream ends or a stream error is read; RemoteCloseAsync awaits it
        /// and ThrowIfRemoteStreamClosed rejects reads once it is set.
        /// </summary>
        private readonly AsyncManualResetEvent _isRemoteStreamClosed = new AsyncManualResetEvent();
        private readonly LocalCertificateSelectionCallback _localCertificateSelectionCallback;
        /// <summary>
        /// Cap in bytes on unparsed input held in _readerStream; going over it raises a
        /// policy-violation stream error.
        /// </summary>
        private readonly Int32 _maxInputBufferSize;
        /// <summary>
        /// Received but unparsed bytes. Position marks how far _streamReader has consumed, and new
        /// data is appended at Length.
        /// </summary>
        private readonly BytesMemoryStream _readerStream = new BytesMemoryStream();
        private readonly RemoteCertificateValidationCallback _remoteCertificateValidationCallback;
        private readonly X509Certificate2 _serverCertificate;
        private readonly StreamReader _streamReader;
        private readonly Object _syncRoot = new Object();
        private readonly IEnumerable<X509Certificate2> _trustedRootCertificates;
        /// <summary>
        /// Staging area for outgoing bytes between the copy out of _writer and the send to _stream.
        /// </summary>
        private readonly BytesMemoryStream _writerStream = new BytesMemoryStream();
        private Boolean _autoFlush;
        /// <summary>
        /// Checked on each keepalive tick; while false, the tick sends nothing.
        /// </summary>
        private Boolean _isKeepaliveActive;
        private Boolean _isKeepaliveEnabled;
        private Boolean _isLocalStreamClosed;
        private Boolean _isSecured;
        /// <summary>
        /// Null until ReadStreamOpenAsync runs and again after RestartAsync; element reads require
        /// it.
        /// </summary>
        private XIOReader _reader;
        /// <summary>
        /// Outermost transport layer; CompressAsync and StarttlsAsync wrap the current value and
        /// replace it.
        /// </summary>
        private Stream _stream;
        private XId _to;
        /// <summary>
        /// Null until WriteStreamOpenAsync runs and again after RestartAsync; element writes and
        /// stream close require it.
        /// </summary>
        private XIOWriter _writer;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the transport stack from the inside out: the caller's stream, then a buffered
        /// layer that keeps the inner stream open unless ownsStream is true, then a counter layer,
        /// then a throw-if-disposed wrapper. Debug streams exist only if a provider is configured.
        /// </summary>
        private XIOStream([CanRead] [CanWrite] Stream stream, Boolean ownsStream, [NotNull] XProtocolStreamSettings settings)
        {
            _stream = new XIOPerformanceCounterStream(new XIOBufferedStream(stream, !ownsStream), settings.PerformanceCounterProvider, false).AsThrowIfDisposed();
            _debugStreams = settings.DebugStreamProvider?.CreateDebugStreams();

            _localCertificateSelectionCallback = settings.LocalCertificateSelectionCallback;
            _remoteCertificateValidationCallback = settings.RemoteCertificateValidationCallback;

            _maxInputBufferSize = settings.MaxInputBufferSize;

            _streamReader = new StreamReader(_readerStream);

            Faultable.TryFaultWith(stream);
        }

        /// <summary>
        /// Overloads without ownsStream pass false, so the caller keeps ownership of its stream.
        /// </summary>
        public XIOStream(Stream stream, XInitiatorStreamSettings settings) : this(stream, false, settings) { }
        /// <summary>
        /// Initiator side: keeps the client certificates and trusted roots for the TLS client
        /// handshake. To later supplies the host name for StarttlsAsync.
        /// </summary>
        public XIOStream(Stream stream, Boolean ownsStream, XInitiatorStreamSettings settings) : this(stream, ownsStream, settings as XProtocolStreamSettings)
        {
            _isInitiator = true;
            _clientCertificates = settings.ClientCertificates;
            _trustedRootCertificates = settings.TrustedCertificates;
            To = settings.To;
        }

        public XIOStream(Stream stream, XReceiverStreamSettings settings) : this(stream, false, settings) { }
        /// <summary>
        /// Receiver side: keeps the server certificate and the rule on whether the peer must
        /// present one; both feed the SslStream handshake.
        /// </summary>
        public XIOStream(Stream stream, Boolean ownsStream, XReceiverStreamSettings settings) : this(stream, ownsStream, settings as XProtocolStreamSettings)
        {
            _isInitiator = false;
            _serverCertificate = settings.Certificate;
            _isInitiatorCertificateRequired = settings.IsInitiatorCertificateRequired;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes everything under the lock, so no locked read or write step overlaps disposal.
        /// Nested usings dispose in reverse order, so _stream goes first and _readerStream last,
        /// and null members such as an unopened _reader are skipped.
        /// </summary>
        protected override void OnDisposing()
        {
            lock (_syncRoot)
            {
                using (_readerStream)
                using (_streamReader)
                using (_writerStream)
                using (_debugStreams)
                using (_reader)
                using (_writer)
                using (_isRemoteStreamClosed)
                using (_stream)
                {
                    /* Disposal */
                }
            }

            base.OnDisposing();
        }

        #endregion

        #region Properties

        /// <summary>
        /// CompressAsync rejects any name outside this list.
        /// </summary>
        public static IEnumerable<String> SupportedCompressionMethods => new[] { "zlib" };

        /// <summary>
        /// When true, element and header writes flush right away; otherwise output stays buffered
        /// until a flush.
        /// </summary>
        public Boolean AutoFlush
        {
            get => Sync.Get(_syncRoot, ref _autoFlush);
            set => Sync.Set(_syncRoot, ref _autoFlush, value);
        }

        public Boolean IsKeepaliveActive
        {
            get => Sync.Get(_syncRoot, ref _isKeepaliveActive);
            set => Sync.Set(_syncRoot, ref _isKeepaliveActive, value);
        }

        public Boolean IsKeepaliveEnabled => Sync.Get(_syncRoot, ref _isKeepaliveEnabled);

        public Boolean IsSecured => Sync.Get(_syncRoot, ref _isSecured);

        /// <summary>
        /// Peer address; its bare form is the server name in the initiator's TLS handshake.
        /// </summary>
        public XId To
        {
            get => Sync.Get(_syncRoot, ref _to);
            set => Sync.Set(_syncRoot, ref _to, value);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sends buffered output without flushing the inner stream, then wraps the current
        /// transport in a zlib layer. All later reads and writes go through that layer, while bytes
        /// written before the call leave uncompressed.
        /// </summary>
        public async Task CompressAsync([NotEmpty] String method, AsyncOptions asyncOptions)
        {
            if (!SupportedCompressionMethods.Contains(method)) throw new ArgumentException(Culture.Current($"{method} is not a supported compression method."), nameof(method));

            asyncOptions.ThrowIfCancellationRequested();
            ThrowIfDisposed();
            ThrowIfFaulted();

            await FlushAsync(false, asyncOptions);

            lock (_syncRoot.CheckLock())
            {
                if (method == "zlib")
                {
                    _stream = new XIOZlibStream(_stream, false).AsThrowIfDisposed();
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Reads one chunk and appends it to _readerStream while keeping its read position, so
        /// parsing resumes where it stopped. Example: position 300, length 400, 50 bytes arrive;
        /// length becomes 450 and position stays 300.
        /// </summary>
        private async Task FillReaderStreamAsync(AsyncOptions asyncOptions)
        {
            asyncOptions.ThrowIfCancellationRequested();
            ThrowIfDisposed();
            ThrowIfFaulted();

            try
            {
                Int32 count = await _stream.ReadAsync(_buffer, 0, _buffer.Length, asyncOptions.CancellationToken);
                // A zero-byte read means the peer closed the connection, so it is reported as end
                // of stream.
                if (count <= 0) throw new EndOfStreamException();

                lock (_syncRoot.CheckLock())
                {
                    Int64 position = _readerStream.Position;
                    _readerStream.Position = _readerStream.Length;
                    _readerStream.Write(_buffer, 0, count);
                    _readerStream.Position = position;

                    // The check covers all unparsed bytes after the append. With a limit of 65536
                    // and 65000 bytes pending, the next 4096-byte chunk raises the error.
                    if (_readerStream.Length > _maxInputBufferSize) throw new XStreamErrorException(XStreamErrors.PolicyViolation.WithDescription(Culture.Invariant($"A single stanza must not exceed {_maxInputBufferSize} bytes")));

                    WriteInputDebugStream(_buffer, count);
                }
            }
            catch (XStreamErrorException)
            {
                // A stream error marks the remote side closed and is rethrown without faulting
                // this object.
                _isRemoteStreamClosed.Set();
                throw;
            }
            catch (Exception exception)
            {
                // Other failures fault the object. If a disposal sits at the root of the
                // exception, that disposal is recorded and rethrown instead of its wrapper.
                ObjectDisposedException objectDisposedException = exception.GetRootException() as ObjectDisposedException;
                Faultable.TryFault(objectDisposedException ?? exception);
                if (objectDisposedException != null) objectDisposedException.Throw();
                throw;
            }
        }

        public Task FlushAsync(AsyncOptions asyncOptions) => FlushAsync(true, asyncOptions);
        /// <summary>
        /// Loops until a pass that started after this call has finished. Example: pass A is running
        /// and has set the generation to 5, and a caller snapshots 5. Joining A leaves 5, so the
        /// loop starts pass B, which moves it to 6, and the loop exits. If an inner flush was
        /// requested but the joined pass skipped it, the snapshot is renewed to force another pass.
        /// </summary>
        private async Task FlushAsync(Boolean flushInner, AsyncOptions asyncOptions)
        {
            Int64 flushGeneration = (Int64) _flushGeneration;
            while (true)
            {
                Boolean isInnerFlushed = await _flushTask.GetOrSet(() => FlushAsyncCore(flushInner, asyncOptions), true, false, false);
                if (flushInner && !isInnerFlushed) flushGeneration = (Int64) _flushGeneration;
                if (flushGeneration != (Int64) _flushGeneration) break;
            }
        }

        /// <summary>
        /// Takes a generation first, then moves the writer's output into _writerStream and
        /// snapshots and clears it under the lock. It sends outside the lock and returns whether
        /// the inner stream was flushed.
        /// </summary>
        private async Task<Boolean> FlushAsyncCore(Boolean flushInner, AsyncOptions asyncOptions)
        {
            asyncOptions.ThrowIfCancellationRequested();
            ThrowIfDisposed();
            ThrowIfFaulted();

            _flushGeneration.Increment();

            try
            {
                Byte[] buffer = null;
                lock (_syncRoot.CheckLock())
                {
                    if (_writer != null)
                    {
                        Int64 writerPosition = _writerStream.Position;
                        _writer.CopyTo(_writerStream);
                        _writerStream.Position = writerPosition;
                    }

                    if (_writerStream.Length > 0L)
                    {
                        // The staging buffer is emptied before the lock is released, so output
                        // written during the network send forms the next batch.
                        buffer = _writerStream.CloneBuffer(0, (Int32) _writerStream.Length);
                        _writerStream.SetLength(0L);
                    }
                }

                if (buffer != null)
                {
                    await _stream.WriteAsync(buffer, 0, buffer.Length, asyncOptions.CancellationToken);
                    WriteOutputDebugStream(buffer);
                }

                if (flushInner)
                {
                    await _stream.FlushAsync(asyncOptions.CancellationToken);
                }

                return flushInner;
            }
            catch (Exception exception)
            {
                ObjectDisposedException objectDisposedException = exception.GetRootException() as ObjectDisposedException;
                Faultable.TryFault(objectDisposedException ?? exception);
                if (objectDisposedException != null) objectDisposedException.Throw();
                throw;
            }
        }

        /// <summary>
        /// Marks keepalive enabled and registers a recurring task that calls SendKeepaliveAsync
        /// every interval; no bytes are sent until IsKeepaliveActive is set. The method returns an
        /// already completed task.
        /// </summary>
        public Task KeepaliveAsync([GreaterThanOrEqualToTimeSpanZero] TimeSpan interval, AsyncOptions asyncOptions)
        {
            lock (_syncRoot.CheckLock())
            {
                _isKeepaliveEnabled = true;
            }

            Disposable.Add(RecurringTask.StartNew(SendKeepaliveAsync, interval, Faultable));
            return Task.CompletedTask;
        }

        /// <summary>
        /// The result is null when the remote stream ended before any element arrived.
        /// </summary>
        public Task<XElement> ReadElementAsync(AsyncOptions asyncOptions) => ReadElementsAsync(1, asyncOptions).ToResult(elements => elements.FirstOrDefault());

        /// <summary>
        /// Requires the remote header to have been read, and flushes pending output first. It
        /// returns once count elements are parsed, at the end of the remote stream, or when the
        /// buffer runs dry after at least one element; it reads from the network only if nothing
        /// was parsed. Example: count 3 with two whole elements buffered returns two without
        /// waiting.
        /// </summary>
        public async Task<IEnumerable<XElement>> ReadElementsAsync([GreaterThan(0L)] Int32 count, AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();
            ThrowIfRemoteStreamNotOpen();
            ThrowIfRemoteStreamClosed();

            await FlushAsync(asyncOptions);
            var elements = new List<XElement>();
            while (true)
            {
                try
                {
                    lock (_syncRoot.CheckLock())
                    {
                        TrimReaderStream();

                        _reader.CopyFrom(_streamReader);
                        while (_reader.CanReadElement)
                        {
                            var element = _reader.ReadElement();
                            // A null element marks the end of the remote stream. Elements already
                            // read are returned, and later reads fail with a closed-stream error.
                            if (element == null)
                            {
                                _isRemoteStreamClosed.Set();
                                return elements;
                            }

                            elements.Add(element);
                            if (elements.Count == count)
                            {
                                return elements;
                            }
                        }
                    }
                }
                catch (XStreamErrorException)
                {
                    _isRemoteStreamClosed.Set();
                    throw;
                }
                catch (Exception exception)
                {
                    // Unlike stream errors, anything else here faults the object.
                    Faultable.TryFault(exception);
                    throw;
                }

                if (elements.Count > 0)
                {
                    return elements;
                }

                await FillReaderStreamAsync(asyncOptions);
            }
        }

        /// <summary>
        /// Creates the reader on first use and keeps reading chunks until a complete stream header
        /// is buffered. It does not require an open remote stream, because this call opens it.
        /// </summary>
        public async Task<XStreamHeader> ReadStreamOpenAsync(AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();
            ThrowIfRemoteStreamClosed();

            await FlushAsync(asyncOptions);
            while (true)
            {
                try
                {
                    lock (_syncRoot.CheckLock())
                    {
                        TrimReaderStream();

                        // The reader is reused across calls; RestartAsync clears it, so the next
                        // header gets a fresh parser.
                        _reader = _reader ?? new XIOReader();
                        _reader.CopyFrom(_streamReader);
                        if (_reader.CanReadStartStream)
                        {
                            var header = _reader.ReadStartStream();
                            return header;
                        }
                    }
                }
                catch (XStreamErrorException)
                {
                    _isRemoteStreamClosed.Set();
                    throw;
                }
                catch (Exception exception)
                {
                    Faultable.TryFault(exception);
                    throw;
                }

                await FillReaderStreamAsync(asyncOptions);
            }
        }

        /// <summary>
        /// Completes once the remote side has been marked closed, either by end of stream or by a
        /// stream error.
        /// </summary>
        public async Task RemoteCloseAsync(AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();

            await _isRemoteStreamClosed;
        }

        /// <summary>
        /// Flushes output without flushing the inner stream, then drops all buffered input and
        /// output along with the reader and writer. Both sides must exchange new headers before
        /// elements; TLS and compression layers stay in place.
        /// </summary>
        public async Task RestartAsync(AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();

            await FlushAsync(false, asyncOptions);

            lock (_syncRoot.CheckLock())
            {
                _readerStream.SetLength(0L);
                _writerStream.SetLength(0L);
                using (_reader)
                using (_writer)
                {
                    /* Disposal */
                }
                _reader = null;
                _writer = null;
            }
        }

        /// <summary>
        /// Runs on each keepalive tick. It queues a space only while keepalive is active, then
        /// flushes through the inner stream, which also sends any buffered writer output.
        /// </summary>
        private async Task SendKeepaliveAsync(AsyncOptions asyncOptions)
        {
            lock (_syncRoot.CheckLock())
            {
                if (!_isKeepaliveActive) return;

                _writerStream.Write(KeepalivePayload);
            }

            await FlushAsync(true, asyncOptions);
        }

        /// <summary>
        /// Flushes pending output, swaps _stream for a TLS layer over the current transport, then
        /// runs the handshake. IsSecured turns true only after the handshake succeeds.
        /// </summary>
        public async Task StarttlsAsync(AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();

            await FlushAsync(false, asyncOptions);

            try
            {
                if (_isInitiator)
                {
                    var tlsClientStreamSettings = new TlsClientStreamSettings(To.ToBareString(), _stream)
                    {
                        ClientCertificates = _clientCertificates,
                        TrustedCertificates = _trustedRootCertificates,
                        LocalCertificateSelectionCallback = _localCertificateSelectionCallback,
                        RemoteCertificateValidationCallback = _remoteCertificateValidationCallback,
                        CheckCertRevocationStatus = false
                    };

                    var tlsClientStream = new TlsClientStream(tlsClientStreamSettings);
                    lock (_syncRoot.CheckLock())
                    {
                        // The swap comes before authentication, so a failed handshake leaves the
                        // TLS layer in place with the object faulted.
                        _stream = tlsClientStream.AsThrowIfDisposed();
                    }

                    Faultable.TryFaultWith(tlsClientStream);
                    await tlsClientStream.AuthenticateAsync(asyncOptions);

                    lock (_syncRoot.CheckLock())
                    {
                        _isSecured = true;
                    }
                }
                else
                {
                    var sslStream = new SslStream(_stream, false, _remoteCertificateValidationCallback, _localCertificateSelectionCallback);
                    lock (_syncRoot.CheckLock())
                    {
                        _stream = sslStream.AsThrowIfDisposed();
                    }

                    // The second argument requires a client certificate when configured. Only TLS
                    // 1.2 is offered, and the final false skips revocation checking, matching the
                    // initiator settings.
                    await sslStream.AuthenticateAsServerAsync(_serverCertificate, _isInitiatorCertificateRequired, SslProtocols.Tls12, false);

                    lock (_syncRoot.CheckLock())
                    {
                        _isSecured = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Faultable.TryFault(exception);
                throw;
            }
        }

        protected void ThrowIfLocalStreamClosed()
        {
            lock (_syncRoot.CheckLock())
            {
                if (_isLocalStreamClosed) throw new InvalidOperationException("Outbound stream has been closed.");
            }
        }

        protected void ThrowIfLocalStreamNotOpen()
        {
            lock (_syncRoot.CheckLock())
            {
                // Only WriteStreamOpenAsync creates a writer.
                if (_writer == null) throw new InvalidOperationException("Outbound stream has been not been opened.");
            }
        }

        protected void ThrowIfRemoteStreamClosed()
        {
            // Uses the same stream-error type that a peer close produces, so readers handle both
            // alike.
            if (_isRemoteStreamClosed.IsSet) throw new XStreamErrorException(XStreamErrors.Closed, true);
        }

        protected void ThrowIfRemoteStreamNotOpen()
        {
            lock (_syncRoot.CheckLock())
            {
                if (_reader == null) throw new InvalidOperationException("Inbound stream has been not been opened.");
            }
        }

        /// <summary>
        /// If everything has been consumed, the buffer is emptied. Otherwise MoveRemainingBuffer(0)
        /// runs once the length exceeds half the capacity: with capacity 8192, a length of 5000
        /// triggers it and 3000 does not.
        /// </summary>
        private void TrimReaderStream()
        {
            if (_readerStream.Length == _readerStream.Position) _readerStream.SetLength(0L);
            if (_readerStream.Length > _readerStream.Capacity / 2) _readerStream.MoveRemainingBuffer(0L);
        }

        public Task WriteElementAsync([NotNull] XElement element, AsyncOptions asyncOptions) => WriteElementsAsyncCore(new[] { element }, asyncOptions);

        public Task WriteElementsAsync([NotNull] IEnumerable<XElement> elements, AsyncOptions asyncOptions) => WriteElementsAsyncCore(elements, asyncOptions);

        /// <summary>
        /// Cancellation is checked once, then replaced with None, so the flush that follows cannot
        /// be abandoned after elements are queued in the writer.
        /// </summary>
        private async Task WriteElementsAsyncCore(IEnumerable<XElement> elements, AsyncOptions asyncOptions)
        {
            asyncOptions.ThrowIfCancellationRequested();
            asyncOptions = asyncOptions.With(CancellationToken.None);

            ThrowIfDisposed();
            ThrowIfFaulted();
            ThrowIfLocalStreamNotOpen();
            ThrowIfLocalStreamClosed();

            try
            {
                lock (_syncRoot.CheckLock())
                {
                    foreach (var element in elements)
                    {
                        _writer.WriteElement(element);
                    }

                    // Without AutoFlush, elements wait in the writer until the next flush.
                    if (!_autoFlush) return;
                }
            }
            catch (Exception exception)
            {
                Faultable.TryFault(exception);
                throw;
            }

            await FlushAsync(asyncOptions);
        }

        /// <summary>
        /// Mirrors received bytes into the debug input stream and flushes after each chunk.
        /// </summary>
        private void WriteInputDebugStream(Byte[] buffer, Int32 count)
        {
            if (_debugStreams != null)
            {
                lock (_syncRoot.CheckLock())
                {
                    _debugStreams.Input.Write(buffer, 0, count);
                    _debugStreams.Input.Flush();
                }
            }
        }

        private void WriteOutputDebugStream(Byte[] buffer)
        {
            if (_debugStreams != null)
            {
                lock (_syncRoot.CheckLock())
                {
                    _debugStreams.Output.Write(buffer, 0, buffer.Length);
                    _debugStreams.Output.Flush();
                }
            }
        }

        /// <summary>
        /// Writes the stream end and marks the local side closed, so later element writes fail. It
        /// flushes through the inner stream whatever AutoFlush says, and cannot be cancelled.
        /// </summary>
        public async Task WriteStreamCloseAsync(AsyncOptions asyncOptions)
        {
            asyncOptions = asyncOptions.With(CancellationToken.None);

            ThrowIfDisposed();
            ThrowIfFaulted();
            ThrowIfLocalStreamNotOpen();

            try
            {
                lock (_syncRoot.CheckLock())
                {
                    _writer.WriteEndStream();
                    _isLocalStreamClosed = true;
                }
            }
            catch (Exception exception)
            {
                Faultable.TryFault(exception);
                throw;
            }

            await FlushAsync(asyncOptions);
        }

        public Task WriteStreamOpenAsync([NotNull] XStreamHeader streamHeader, AsyncOptions asyncOptions) => WriteStreamOpenAsyncCore(streamHeader, asyncOptions);

        /// <summary>
        /// Creates a fresh writer and writes the header into it; the header is sent right away only
        /// when AutoFlush is on.
        /// </summary>
        private async Task WriteStreamOpenAsyncCore(XStreamHeader streamHeader, AsyncOptions asyncOptions)
        {
            asyncOptions.ThrowIfCancellationRequested();
            asyncOptions = asyncOptions.With(CancellationToken.None);

            ThrowIfDisposed();
            ThrowIfFaulted();

            try
            {
                lock (_syncRoot.CheckLock())
                {
                    _writer = new XIOWriter();
                    _writer.WriteStartStream(streamHeader);

                    if (!_autoFlush) return;
                }
            }
            catch (Exception exception)
            {
                Faultable.TryFault(exception);
                throw;
            }

            await FlushAsync(asyncOptions);
        }

        #endregion
    }
}
