/*
 * Runs the TLS record flow that client and server sides share: handshake messages are sent and
 * received through the record stream, each one joining a byte transcript that the Finished
 * messages are computed over. A received record is sent by type to an alert check, a cipher-spec
 * hook, a handshake hook or the application-data buffer. Changing cipher spec swaps the record
 * stream's encryptor and compressor when sending, or its decryptor and decompressor when
 * receiving. Both swaps read StreamState, so the subclass fills in the suite, randoms and keys
 * first. Any failure faults the stream, and from then on reads, writes and handshakes throw.
 */
namespace SolteLio.Net.Security.Tls
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography.X509Certificates;
    using System.Threading;
    using System.Threading.Tasks;
    using SolteLio.Threading.Tasks;
    using PostSharp.Patterns.Contracts;

    /// <summary>
    /// A TLS 1.2 stream over an inner stream. The handshake runs in <see cref="AuthenticateAsync"/>:
    /// each record received is handed to the Process...AsyncCore method of its message, which the
    /// client or server side overrides. Afterwards reads and writes carry application data.
    /// </summary>
    public abstract class TlsStream : Stream, IFaultable
    {
        /// <summary>
        /// Does the framing of records and holds the current encryptor, decryptor, compressor and
        /// decompressor, which the cipher spec changes replace; disposed together with this stream.
        /// </summary>
        private readonly TlsRecordStream _recordStream;
        /// <summary>
        /// Fragments of sent and received handshake messages in the order they passed; that order
        /// is what the verify data is computed over.
        /// </summary>
        private readonly List<Bytes> _handshakeMessages = new List<Bytes>();
        /// <summary>
        /// Unread data is the part from _applicationDataOffset to the end; when the offset reaches
        /// Length the buffer is used up and ReadAsync receives again.
        /// </summary>
        private Bytes _applicationData = Bytes.Empty;
        private int _applicationDataOffset;
        private volatile bool _isAuthenticated;
        /// <summary>
        /// Set on close_notify; once the buffer is used up, reads return 0 instead of receiving.
        /// </summary>
        private volatile bool _isClosed;
        private volatile bool _isDisposed;

        protected TlsStream([NotNull] TlsStreamSettings settings)
        {
            _recordStream = new TlsRecordStream(settings.InnerStream, settings.LeaveInnerStreamOpen);
            // A failure of the record layer faults this stream as well.
            Faultable.TryFaultWith(_recordStream);
        }

        public override bool CanRead => !_isDisposed;

        public override bool CanSeek => false;

        public override bool CanWrite => !_isDisposed;

        public bool IsAuthenticated => _isAuthenticated;

        public bool IsFaulted => Faultable.IsFaulted;

        public abstract bool IsServer { get; }

        public abstract int KeyExchangeStrength { get; }

        public override long Length => throw new NotSupportedException();

        public abstract X509Certificate2 LocalCertificate { get; }

        public override long Position
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public abstract X509Certificate2 RemoteCertificate { get; }

        /// <summary>
        /// Fault state shared with the record stream; once faulted, ThrowIfFaulted throws on each
        /// handshake, read and write.
        /// </summary>
        protected Faultable Faultable { get; } = new Faultable();

        /// <summary>
        /// Filled in by the subclass during the handshake and read when the cipher spec changes and
        /// when the verify data is made.
        /// </summary>
        protected TlsStreamState StreamState { get; } = new TlsStreamState();

        /// <summary>
        /// Runs the handshake. A TLS alert raised on this side is sent to the peer before the
        /// stream faults with it.
        /// </summary>
        public async Task AuthenticateAsync(AsyncOptions asyncOptions)
        {
            // A disposed stream throws ObjectDisposedException before the fault check and the
            // already-authenticated check.
            ThrowIfDisposed();
            ThrowIfFaulted();

            if (_isAuthenticated)
            {
                throw new InvalidOperationException("The stream has already been authenticated.");
            }

            try
            {
                // _isAuthenticated is set only when the core handshake ends without an exception,
                // so application data arriving before then is refused by ReceiveAsync.
                await AuthenticateAsyncCore(asyncOptions);
                _isAuthenticated = true;
            }
            catch (TlsAlertException ex) when (!IsFaulted)
            {
                // The filter skips this block once the stream is already faulted. ProcessAlert
                // faults before it throws a peer's fatal alert, so that alert is not echoed back;
                // the general catch below handles it instead.
                try
                {
                    // Goes through the record layer with whatever encryptor is current at the
                    // moment of failure.
                    await SendAsync(ex.Alert.AsFatal().ToRecord(StreamState.ProtocolVersion), asyncOptions);
                }
                catch (Exception)
                {
                    // The peer may already be gone; the alert is sent on a best-effort basis.
                }

                // Faulting after the send attempt lets the alert go out before later calls start
                // throwing.
                Faultable.TryFault(ex);
                throw;
            }
            catch (Exception ex)
            {
                Faultable.TryFault(ex);
                throw;
            }
        }

        /// <summary>
        /// Implemented by the client or server side; the protected send and receive helpers below
        /// are the means this class offers it for the exchange.
        /// </summary>
        protected abstract Task AuthenticateAsyncCore(AsyncOptions asyncOptions);

        /// <summary>
        /// Verify data for the Finished this side sends, computed over the concatenated transcript.
        /// </summary>
        protected abstract Bytes CalculateLocalVerifyData(Bytes masterSecret, Bytes handshakeData);

        /// <summary>
        /// Verify data the peer's Finished must carry, computed over the transcript up to but not
        /// including that Finished.
        /// </summary>
        protected abstract Bytes CalculateRemoteVerifyData(Bytes masterSecret, Bytes handshakeData);

        /// <summary>
        /// Picks this side's keys from the client and server pair; both this and GetRemoteKeys go
        /// into every TlsCipherParameters, for encrypting and decrypting alike.
        /// </summary>
        protected abstract TlsKeys GetLocalKeys([NotNull] TlsClientServerKeys clientServerKeys);

        protected abstract TlsKeys GetRemoteKeys([NotNull] TlsClientServerKeys clientServerKeys);

        public void OnFaulted([NotNull] Action<AggregateException> action) => Faultable.OnFaulted(action);

        protected override void Dispose(bool disposing)
        {
            // The flag keeps the record stream from being disposed twice and is set first, so
            // reads and writes that check it afterwards throw.
            if (disposing && !_isDisposed)
            {
                _isDisposed = true;
                _recordStream.Dispose();
            }

            base.Dispose(disposing);
        }

        public override void Flush() => FlushAsync(CancellationToken.None).GetAwaiter().GetResult();

        public override Task FlushAsync(CancellationToken cancellationToken)
        {
            ThrowIfDisposed();
            // Only forwards to the record stream; unlike reads and writes it needs no
            // authentication.
            return _recordStream.FlushAsync(new AsyncOptions(cancellationToken));
        }

        public override int Read(byte[] buffer, int offset, int count) => ReadAsync(buffer, offset, count, CancellationToken.None).GetAwaiter().GetResult();

        /// <summary>
        /// Returns application data left from the last record first; 0 once the peer has sent
        /// close_notify.
        /// </summary>
        public override async Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        {
            // Checked before disposal, so a disposed but never authenticated stream throws
            // InvalidOperationException here.
            ThrowIfNotAuthenticated();

            var asyncOptions = new AsyncOptions(cancellationToken);
            // Loops because one receive may yield only alerts or handshake records and no
            // application data. With an empty buffer, even a count of 0 waits until data arrives
            // or close_notify is seen.
            while (_applicationDataOffset >= _applicationData.Length)
            {
                // Tested only when the buffer is empty, so data that arrived before close_notify
                // is still returned first.
                if (_isClosed)
                {
                    return 0;
                }

                ThrowIfDisposed();
                ThrowIfFaulted();
                await ReceiveAsync(asyncOptions);
            }

            // Example: 100 bytes buffered, offset 60, count 50 gives read 40 and offset 100, so
            // the next call receives again.
            var read = Math.Min(count, _applicationData.Length - _applicationDataOffset);
            _applicationData.CopyTo(_applicationDataOffset, buffer, offset, read);
            _applicationDataOffset += read;
            return read;
        }

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();

        public override void Write(byte[] buffer, int offset, int count) => WriteAsync(buffer, offset, count, CancellationToken.None).GetAwaiter().GetResult();

        public override async Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        {
            // Authentication is checked first, then disposal, then faults, the same order as in
            // ReadAsync.
            ThrowIfNotAuthenticated();
            ThrowIfDisposed();
            ThrowIfFaulted();

            // The record layer splits data longer than one fragment into several records.
            var asyncOptions = new AsyncOptions(cancellationToken);
            // The whole slice of the buffer becomes one application data record at the negotiated
            // protocol version.
            await SendAsync(new TlsRecord(TlsRecordType.ApplicationData, StreamState.ProtocolVersion, new Bytes(buffer, offset, count)), asyncOptions);
            // Flushed on every write so the data leaves at once instead of waiting in the record
            // layer.
            await _recordStream.FlushAsync(asyncOptions);
        }

        /// <summary>
        /// Receives the next records and processes each; handshake messages go to their
        /// Process...AsyncCore method, application data is kept for reading.
        /// </summary>
        protected async Task ReceiveAsync(AsyncOptions asyncOptions)
        {
            // One receive can yield several records, handled in order; an exception stops the loop
            // and the rest of that batch is not handled.
            foreach (var record in await _recordStream.ReceiveAsync(asyncOptions))
            {
                switch (record.Type)
                {
                    case TlsRecordType.Alert:
                        // Returns normally for close_notify and warnings and throws for a fatal
                        // alert.
                        ProcessAlert(TlsAlert.FromRecord(record));
                        break;

                    case TlsRecordType.ChangeCipherSpec:
                        await ProcessChangeCipherSpecAsyncCore(record, TlsChangeCipherSpec.FromRecord(record), asyncOptions);
                        break;

                    case TlsRecordType.Handshake:
                        await ProcessHandshakeAsync(record, TlsHandshake.FromRecord(record), asyncOptions);
                        break;

                    case TlsRecordType.ApplicationData:
                        // Application data before the handshake has finished is an unexpected
                        // message.
                        if (!_isAuthenticated)
                        {
                            throw new TlsAlertException(TlsAlert.UnexpectedMessage);
                        }

                        // Unread bytes are kept ahead of the new fragment. Example: 10 unread
                        // bytes and a 20-byte fragment give a 30-byte buffer at offset 0.
                        _applicationData = _applicationDataOffset < _applicationData.Length
                            ? new Bytes(_applicationData, _applicationDataOffset, _applicationData.Length - _applicationDataOffset) + record.Fragment
                            : record.Fragment;
                        _applicationDataOffset = 0;
                        break;

                    default:
                        throw new TlsAlertException(TlsAlert.UnexpectedMessage);
                }
            }
        }

        private void ProcessAlert(TlsAlert alert)
        {
            // close_notify marks the stream closed at any alert level and never throws.
            if (alert.Description == TlsAlertDescription.CloseNotify)
            {
                _isClosed = true;
                return;
            }

            // Warnings are let pass; a fatal alert from the peer ends the stream.
            if (alert.IsFatal)
            {
                // The stream is faulted before throwing, so AuthenticateAsync's alert-sending
                // catch is skipped for an alert that came from the peer.
                var exception = new TlsAlertException(alert, "The peer sent a fatal TLS alert.");
                Faultable.TryFault(exception);
                throw exception;
            }
        }

        private async Task ProcessHandshakeAsync(TlsRecord record, TlsHandshake handshake, AsyncOptions asyncOptions)
        {
            // Finished messages are checked against the messages before them, so a Finished is
            // added to the transcript only after it was processed; hello requests never are.
            if (handshake.Type != TlsHandshakeType.HelloRequest && handshake.Type != TlsHandshakeType.Finished)
            {
                // Added before the hook runs, so the hook and any reply it sends see this message
                // in the transcript.
                _handshakeMessages.Add(record.Fragment);
            }

            switch (handshake.Type)
            {
                case TlsHandshakeType.HelloRequest:
                    await ProcessHelloRequestAsyncCore(record, handshake, asyncOptions);
                    break;
                case TlsHandshakeType.ClientHello:
                    await ProcessClientHelloAsyncCore(record, handshake, TlsClientHello.FromHandshake(handshake), asyncOptions);
                    break;
                case TlsHandshakeType.ServerHello:
                    await ProcessServerHelloAsyncCore(record, handshake, TlsServerHello.FromHandshake(handshake), asyncOptions);
                    break;
                case TlsHandshakeType.Certificate:
                    await ProcessCertificateAsyncCore(record, handshake, TlsCertificateChain.FromHandshake(handshake), asyncOptions);
                    break;
                case TlsHandshakeType.ServerKeyExchange:
                    await ProcessServerKeyExchangeAsyncCore(record, handshake, TlsServerKeyExchange.FromHandshake(handshake), asyncOptions);
                    break;
                case TlsHandshakeType.CertificateRequest:
                    await ProcessCertificateRequestAsyncCore(record, handshake, TlsCertificateRequest.FromHandshake(handshake), asyncOptions);
                    break;
                case TlsHandshakeType.ServerHelloDone:
                    await ProcessServerHelloDoneAsyncCore(record, handshake, asyncOptions);
                    break;
                case TlsHandshakeType.CertificateVerify:
                    await ProcessCertificateVerifyAsyncCore(record, handshake, TlsCertificateVerify.FromHandshake(handshake), asyncOptions);
                    break;
                case TlsHandshakeType.ClientKeyExchange:
                    await ProcessClientKeyExchangeAsyncCore(record, handshake, TlsClientKeyExchange.FromHandshake(handshake), asyncOptions);
                    break;
                case TlsHandshakeType.Finished:
                    await ProcessFinishedAsyncCore(record, handshake, TlsFinished.FromHandshake(handshake), asyncOptions);
                    // Stored after the check, so a Finished this side sends afterwards is computed
                    // over the peer's Finished as well.
                    _handshakeMessages.Add(record.Fragment);
                    break;
                default:
                    // Unknown handshake types end the handshake with unexpected_message.
                    throw new TlsAlertException(TlsAlert.UnexpectedMessage);
            }
        }

        protected abstract Task ProcessCertificateAsyncCore([NotNull] TlsRecord record, [NotNull] TlsHandshake handshake, [NotNull] TlsCertificateChain certificateChain, AsyncOptions asyncOptions);

        protected abstract Task ProcessCertificateRequestAsyncCore([NotNull] TlsRecord record, [NotNull] TlsHandshake handshake, [NotNull] TlsCertificateRequest certificateRequest, AsyncOptions asyncOptions);

        protected abstract Task ProcessCertificateVerifyAsyncCore(TlsRecord record, TlsHandshake handshake, TlsCertificateVerify certificateVerify, AsyncOptions asyncOptions);

        /// <summary>
        /// From here on records from the peer are read with the negotiated cipher and compression.
        /// </summary>
        protected virtual Task ProcessChangeCipherSpecAsyncCore([NotNull] TlsRecord record, [NotNull] TlsChangeCipherSpec changeCipherSpec, AsyncOptions asyncOptions)
        {
            // Built from the current StreamState, so the suite, compression and client and server
            // keys must be set before the peer's ChangeCipherSpec arrives.
            _recordStream.Decryptor = StreamState.CipherSuite.Cipher.CreateDecryptor(CreateCipherParameters());
            _recordStream.Decompressor = StreamState.Compression.CreateDecompressor();

            return Task.CompletedTask;
        }

        protected abstract Task ProcessClientHelloAsyncCore(TlsRecord record, TlsHandshake handshake, TlsClientHello clientHello, AsyncOptions asyncOptions);

        protected abstract Task ProcessClientKeyExchangeAsyncCore(TlsRecord record, TlsHandshake handshake, TlsClientKeyExchange clientKeyExchange, AsyncOptions asyncOptions);

        /// <summary>
        /// The peer's verify data must match the one computed over the handshake so far.
        /// </summary>
        protected virtual Task ProcessFinishedAsyncCore([NotNull] TlsRecord record, [NotNull] TlsHandshake handshake, [NotNull] TlsFinished finished, AsyncOptions asyncOptions)
        {
            // The transcript here ends with the message before this Finished, because
            // ProcessHandshakeAsync stores the Finished only after this returns.
            var expected = CalculateRemoteVerifyData(StreamState.MasterSecret, Bytes.Concat(_handshakeMessages));
            if (finished.VerifyData != expected)
            {
                // A mismatch raises decrypt_error, which AuthenticateAsync sends back as a fatal
                // alert when this runs inside it.
                throw new TlsAlertException(TlsAlert.DecryptError);
            }

            return Task.CompletedTask;
        }

        protected abstract Task ProcessHelloRequestAsyncCore([NotNull] TlsRecord record, [NotNull] TlsHandshake handshake, AsyncOptions asyncOptions);

        protected abstract Task ProcessServerHelloAsyncCore([NotNull] TlsRecord record, [NotNull] TlsHandshake handshake, [NotNull] TlsServerHello serverHello, AsyncOptions asyncOptions);

        protected abstract Task ProcessServerHelloDoneAsyncCore([NotNull] TlsRecord record, [NotNull] TlsHandshake handshake, AsyncOptions asyncOptions);

        protected abstract Task ProcessServerKeyExchangeAsyncCore([NotNull] TlsRecord record, [NotNull] TlsHandshake handshake, [NotNull] TlsServerKeyExchange serverKeyExchange, AsyncOptions asyncOptions);

        /// <summary>
        /// Sends a single message and flushes, like the list form.
        /// </summary>
        protected Task SendAsync([NotNull] TlsHandshake handshake, AsyncOptions asyncOptions) => SendAsync(new[] { handshake }, asyncOptions);

        /// <summary>
        /// Each message goes out in its own record and joins the handshake transcript, except
        /// hello requests.
        /// </summary>
        protected async Task SendAsync([NotNull] IEnumerable<TlsHandshake> handshakes, AsyncOptions asyncOptions)
        {
            foreach (var handshake in handshakes)
            {
                // Each record takes the current protocol version.
                var record = handshake.ToRecord(StreamState.ProtocolVersion);
                // Hello requests stay out of the transcript, matching what ProcessHandshakeAsync
                // does with received ones.
                if (handshake.Type != TlsHandshakeType.HelloRequest)
                {
                    _handshakeMessages.Add(record.Fragment);
                }

                await SendAsync(record, asyncOptions);
            }

            // Flushed once after all messages, so several handshake messages can leave together.
            await _recordStream.FlushAsync(asyncOptions);
        }

        /// <summary>
        /// Does not flush; callers that need the record to leave at once flush themselves.
        /// </summary>
        protected Task SendAsync([NotNull] TlsRecord record, AsyncOptions asyncOptions) => _recordStream.SendAsync(record, asyncOptions);

        /// <summary>
        /// Records sent after this one use the negotiated cipher and compression.
        /// </summary>
        protected async Task SendChangeCipherSpecAsync(AsyncOptions asyncOptions)
        {
            // The ChangeCipherSpec record goes out under the old encryptor; only afterwards are
            // the new encryptor and compressor set. Swapping first would send this record under
            // the new keys.
            await SendAsync(new TlsChangeCipherSpec(TlsChangeCipherSpecType.ChangeCipherSpec).ToRecord(StreamState.ProtocolVersion), asyncOptions);

            _recordStream.Encryptor = StreamState.CipherSuite.Cipher.CreateEncryptor(CreateCipherParameters());
            _recordStream.Compressor = StreamState.Compression.CreateCompressor();
        }

        protected Task SendFinishedAsync(AsyncOptions asyncOptions)
        {
            // Computed over the transcript before this Finished; SendAsync then adds the Finished,
            // so a peer Finished received later is checked over it too.
            var verifyData = CalculateLocalVerifyData(StreamState.MasterSecret, Bytes.Concat(_handshakeMessages));
            return SendAsync(new TlsFinished(verifyData).ToHandshake(), asyncOptions);
        }

        protected void ThrowIfDisposed()
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }
        }

        /// <summary>
        /// Throws once the shared fault state has been set by this stream or by the record stream.
        /// </summary>
        protected void ThrowIfFaulted() => Faultable.ThrowIfFaulted(this);

        protected void ThrowIfNotAuthenticated()
        {
            if (!_isAuthenticated)
            {
                throw new InvalidOperationException("The stream has not been authenticated.");
            }
        }

        /// <summary>
        /// The same parameters serve both the encryptor and the decryptor. ClientServerKeys is set
        /// only by CalculateClientServerKeys.
        /// </summary>
        private TlsCipherParameters CreateCipherParameters()
        {
            var keys = StreamState.ClientServerKeys;
            return new TlsCipherParameters(StreamState.CipherSuite, GetLocalKeys(keys), GetRemoteKeys(keys));
        }

        /// <summary>
        /// What the handshake has settled so far. Before a suite is agreed, the null suite and the
        /// null compression apply.
        /// </summary>
        protected class TlsStreamState
        {
            /// <summary>
            /// The null suite and the null compression apply until the subclass sets the negotiated
            /// ones.
            /// </summary>
            public TlsCipherSuite CipherSuite { get; set; } = TlsCipherSuite.NullWithNullNull;

            public TlsClientServerKeys ClientServerKeys { get; private set; }

            public TlsProtocolVersion ClientHelloProtocolVersion { get; set; } = TlsProtocolVersion.Latest;

            public TlsRandom ClientRandom { get; set; }

            public ITlsCompression Compression { get; set; } = TlsCompression.Null;

            public Bytes MasterSecret { get; private set; }

            public TlsProtocolVersion ProtocolVersion { get; set; } = TlsProtocolVersion.Latest;

            public TlsRandom ServerRandom { get; set; }

            public TlsSessionId SessionId { get; set; }

            /// <summary>
            /// Uses MasterSecret, both randoms and CipherSuite, so it must follow
            /// CalculateMasterSecret and the setting of those values.
            /// </summary>
            public void CalculateClientServerKeys()
            {
                ClientServerKeys = CipherSuite.CalculateClientServerKeys(new TlsSecurityParameters(MasterSecret, ClientRandom, ServerRandom));
            }

            public void CalculateMasterSecret([NotNull] Bytes preMasterSecret)
            {
                // Needs CipherSuite, ClientRandom and ServerRandom to be set before it is called.
                MasterSecret = CipherSuite.CalculateMasterSecret(preMasterSecret, ClientRandom, ServerRandom);
            }
        }
    }
}
