/*
 * Implements a client WebSocket for the xmpp subprotocol over a raw socket. ConnectAsync resolves
 * the target or proxy address and tries each address in turn. On each attempt it layers optional
 * TLS and an HTTP CONNECT tunnel, runs the upgrade handshake, and only then publishes the stream
 * and sets the connected event. Senders never touch the stream: SendAsync and the control-frame
 * helpers enqueue packets, and a background writer started in the constructor writes them in order
 * and completes each caller's task. ReceiveAsync parses frames from a reassembly buffer, keeping
 * the current header and unread payload count in fields between calls. A keepalive loop pings when
 * nothing has been read for the configured interval, and _state decides which calls are allowed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using SolteLio.Annotations;
using SolteLio.Collections.Concurrent;
using SolteLio.Collections.Generic;
using SolteLio.Diagnostics;
using SolteLio.IO;
using SolteLio.Linq;
using SolteLio.Messaging.Streams.IO;
using SolteLio.Net;
using SolteLio.Net.Http;
using SolteLio.Net.Security.Tls;
using SolteLio.Net.Sockets;
using SolteLio.Net.WebSockets;
using SolteLio.Security.Cryptography;
using SolteLio.Threading;
using SolteLio.Threading.Tasks;
using TaskCompletionSource = SolteLio.Threading.Tasks.TaskCompletionSource;

namespace SolteLio.Messaging.Streams.WebSockets
{
    /// <summary>
    /// Only one receive may run at a time, guarded by _receiveFlag, while sends from any number of
    /// callers are serialized through _writeQueue. Receive failures are gathered in _faultable and
    /// surfaced through IsFaulted, OnFaulted and the ThrowIfFaulted checks.
    /// </summary>
    public sealed class XWebSocket : System.Net.WebSockets.WebSocket, IFaultable
    {
        /// <summary>
        /// Builds settings from the Uri alone; ConnectAsync maps a wss scheme to https and every
        /// other scheme to http before connecting.
        /// </summary>
        public XWebSocket(Uri uri)
            : this(new XWebSocketSettings(uri))
        { }

        /// <summary>
        /// Starts the background loops at once, before any connection exists; both first wait on
        /// _connectedEvent, so they do nothing until ConnectAsync succeeds.
        /// </summary>
        public XWebSocket([NotNull] XWebSocketSettings settings)
        {
            _settings = settings.AsSealed();

            _disposable.Add(BackgroundTask.StartNew(WriteContinuouslyAsync, _faultable));

            // With a zero or negative interval no keepalive task is started, and SendPingAsync is
            // never called; otherwise the task runs every KeepaliveDelay.
            if (settings.KeepAliveInterval > TimeSpan.Zero)
                _disposable.Add(RecurringTask.StartNew(KeepaliveAsync, KeepaliveDelay, _faultable));
        }

        /// <summary>
        /// Returns without disposing anything when Guard reports false. The nested using blocks
        /// dispose in reverse order: _stream first, then the queue, the event and the buffers, and
        /// _disposable last; a null _stream before connecting is skipped by using.
        /// </summary>
        public override void Dispose()
        {
            if (!_disposable.Guard()) return;

            using (_disposable)
            using (_receiveBufferStream)
            using (_sendBufferStream)
            using (_connectedEvent)
            using (_writeQueue)
            using (_stream)
            { }
        }

        public override WebSocketCloseStatus? CloseStatus => _closeStatus;
        public override string CloseStatusDescription => _closeDescription;
        public override WebSocketState State => _state;
        /// <summary>
        /// Always xmpp, the only subprotocol the handshake requests and accepts.
        /// </summary>
        public override string SubProtocol => "xmpp";

        /// <summary>
        /// Abort is the same as Dispose; no close frame is sent to the peer.
        /// </summary>
        public override void Abort()
        {
            Dispose();
        }

        /// <summary>
        /// Runs the full close exchange: sends a close frame, then, unless the peer's close had
        /// already arrived, reads and drops incoming messages until ReceiveAsync reports a close
        /// frame. That close moves the state from CloseSent to Closed. Data arriving meanwhile
        /// lands in a 4096-byte scratch buffer and is discarded.
        /// </summary>
        public override async Task CloseAsync(WebSocketCloseStatus closeStatus, string statusDescription, CancellationToken cancellationToken)
        {
            ThrowIfNotClosable();
            cancellationToken.ThrowIfCancellationRequested();

            await CloseOutputAsync(closeStatus, statusDescription, cancellationToken);

            // CloseOutputAsync already turned CloseReceived into Closed, so there is no reply left
            // to wait for.
            if (_state == WebSocketState.Closed)
                return;

            var buffer = new ArraySegment<byte>(new byte[4096]);

            // ReceiveAsync accepts CloseSent, so reading continues after our close went out; the
            // loop ends only on a close frame or an exception, including cancellation.
            while (true)
            {
                var result = await ReceiveAsync(buffer, cancellationToken);

                if (result.MessageType == WebSocketMessageType.Close)
                    break;
            }
        }

        /// <summary>
        /// Sends the close frame without waiting for the peer's reply. The state changes only after
        /// the queued send completes, because SendCloseAsync awaits the background writer.
        /// </summary>
        public override async Task CloseOutputAsync(WebSocketCloseStatus closeStatus, string statusDescription, CancellationToken cancellationToken)
        {
            ThrowIfNotClosable();
            cancellationToken.ThrowIfCancellationRequested();

            await SendCloseAsync(closeStatus, statusDescription, cancellationToken);

            // Example: if the peer closed first (CloseReceived), our answer ends the exchange as
            // Closed. From Open the socket moves to CloseSent, and ReceiveAsync completes the move
            // to Closed when the peer's close arrives.
            _state = _state == WebSocketState.CloseReceived ? WebSocketState.Closed : WebSocketState.CloseSent;
        }

        /// <summary>
        /// Wraps a plain token in AsyncOptions.
        /// </summary>
        [Trace]
        public Task ConnectAsync(CancellationToken cancellationToken)
        {
            return ConnectAsync(new AsyncOptions(cancellationToken));
        }

        /// <summary>
        /// Connecting is possible only from None. Every failure path puts the state back to None so
        /// ConnectAsync can be called again, but a successful connection stays until the socket is
        /// disposed.
        /// </summary>
        [Trace]
        public async Task ConnectAsync(AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();
            ThrowIfNotOpenable();

            // Set before the first await, so a later ConnectAsync fails ThrowIfNotOpenable while
            // this one is running.
            _state = WebSocketState.Connecting;

            try
            {
                Uri uri;
                string host;

                // Candidate addresses, tried in order until one completes the whole connect and
                // handshake.
                var addresses = new Queue<IPAddress>();

                // create a modified Uri because .NET WebSocket client implementation does not accept the X-Forward-For header
                uri = new UriBuilder(_settings.Uri) { Scheme = _settings.Uri.Scheme == "wss" ? "https" : "http" }.Uri;

                // if there is a proxy for the Uri assign it as a destination
                var destinationUri = _settings.Proxy.GetProxy(uri) ?? uri;

                // host names the first hop for TLS: the proxy's host when a proxy is used,
                // otherwise the target's.
                host = destinationUri.Host;

                // Literal addresses skip DNS; names are resolved with the IPv4 preference from the
                // settings.
                switch (destinationUri.HostNameType)
                {
                    case UriHostNameType.IPv4:
                        addresses.Enqueue(IPAddress.Parse(host));
                        break;
                    // Uri.Host keeps the brackets around an IPv6 literal, so they are stripped
                    // before parsing, e.g. "[::1]" becomes "::1".
                    case UriHostNameType.IPv6:
                        addresses.Enqueue(IPAddress.Parse(host.Substring(1, host.Length - 2)));
                        break;
                    case UriHostNameType.Basic:
                    case UriHostNameType.Dns:
                    case UriHostNameType.Unknown:
                        addresses.EnqueueRange(await DnsEx.GetHostAddressesAsync(host, _settings.PreferIPv4));

                        Tracer.For(this).Verbose($"Resolved {host} to addresses {string.Join(",", addresses)}.");
                        break;
                }

                // Each pass is one full attempt against one address; a failure with more addresses
                // left goes through the inner catch to the next address.
                while (addresses.IsEmpty() == false)
                {
                    var address = addresses.Dequeue();

                    var endPoint = new IPEndPoint(address, destinationUri.Port);

                    try
                    {
                        // Every socket and stream built during the attempt is added to
                        // disposeScope. The registrations below dispose that scope, and Complete
                        // is reached only after the handshake has succeeded.
                        using (var disposeScope = new DisposeScope())
                        {
                            Stream stream;

                            // Cancelling the caller's token or this socket's disposal token
                            // disposes the scope and tears down whatever a pending await is using.
                            // That is why the outer catch turns an ObjectDisposedException into
                            // cancellation unless this socket itself was disposed.
                            using (asyncOptions.CancellationToken.RegisterSafe(disposeScope.Dispose))
                            using (_disposable.CancellationToken.RegisterSafe(disposeScope.Dispose))
                            {
                                var socket = disposeScope.Add(() => new System.Net.Sockets.Socket(address.AddressFamily, SocketType.Stream, ProtocolType.Tcp));

                                // Socket options from the settings profile are applied before
                                // connecting.
                                _settings.SocketProfile.Apply(socket);

                                await socket.ConnectAsync(endPoint, asyncOptions);

                                // The raw stream comes from the settings factory and is wrapped in
                                // a performance-counter stream, and the result is registered with
                                // the scope.
                                stream = disposeScope.Add(() => Guard.New(() => _settings.StreamFactory(socket)).New(x => new XIOPerformanceCounterStream(x, _settings.PerformanceCounterProvider, false)).Get());

                                // TLS to the first hop: the proxy when one is used, otherwise the
                                // target. Revocation checking is off for this layer and for the
                                // tunnelled one below.
                                if (destinationUri.Scheme == "https")
                                {
                                    var tlsStreamSettings =
                                        new TlsClientStreamSettings(host, stream)
                                        {
                                            ClientCertificates = _settings.ClientCertificates,
                                            TrustedCertificates = _settings.TrustedCertificates,
                                            LocalCertificateSelectionCallback = _settings.LocalCertificateSelectionCallback,
                                            RemoteCertificateValidationCallback = _settings.RemoteCertificateValidationCallback,
                                            CheckCertRevocationStatus = false
                                        };

                                    var tlsStream = disposeScope.Add(() => new TlsClientStream(tlsStreamSettings));

                                    tlsStream.IgnoreFaulted();

                                    await tlsStream.AuthenticateAsync(asyncOptions);

                                    stream = tlsStream;
                                }

                                // A proxy was chosen, so a CONNECT tunnel is opened first. For an
                                // https target a second TLS session is then started inside the
                                // tunnel under the target host name, and the proxy only relays its
                                // encrypted bytes.
                                if (destinationUri != uri)
                                {
                                    await WriteConnectRequestAsync(stream, uri, asyncOptions.CancellationToken);
                                    await ReadConnectResponseAsync(stream);

                                    if (uri.Scheme == "https")
                                    {
                                        var tlsStreamSettings =
                                            new TlsClientStreamSettings(uri.Host, stream)
                                            {
                                                ClientCertificates = _settings.ClientCertificates,
                                                TrustedCertificates = _settings.TrustedCertificates,
                                                LocalCertificateSelectionCallback = _settings.LocalCertificateSelectionCallback,
                                                RemoteCertificateValidationCallback = _settings.RemoteCertificateValidationCallback,
                                                CheckCertRevocationStatus = false
                                            };

                                        var tlsStream = disposeScope.Add(() => new TlsClientStream(tlsStreamSettings));

                                        tlsStream.IgnoreFaulted();

                                        await tlsStream.AuthenticateAsync(asyncOptions);

                                        stream = tlsStream;
                                    }
                                }

                                // A fresh 16-byte random nonce, base64-encoded to 24 characters,
                                // is sent as Sec-WebSocket-Key and later checked against the
                                // server's Sec-WebSocket-Accept.
                                var key = Convert.ToBase64String(Rng.GetBytes(16));

                                // The handshake uses the rewritten http/https Uri, so the Host
                                // header and request path come from the target even when a proxy
                                // carries the traffic.
                                await WriteHandshakeRequestAsync(stream, uri, key, _settings.ForwardedFor, asyncOptions.CancellationToken);
                                await ReadHandshakeResponseAsync(stream, key);
                            }

                            // Order matters from here: _stream must be assigned before the state
                            // becomes Open and before the connected event releases the writer and
                            // keepalive loops that use it.
                            disposeScope.Complete();

                            _stream = stream;

                            _faultable.TryFaultWith(stream);

                            _state = WebSocketState.Open;

                            _connectedEvent.Set();
                        }

                        return;
                    }
                    catch (ObjectDisposedException)
                    {
                        // Disposal and cancellation abort the whole connect instead of moving on
                        // to the next address.
                        throw;
                    }
                    catch (OperationCanceledException)
                    {
                        throw;
                    }
                    catch
                    {
                        // Once cancellation has been requested, any other failure is reported as
                        // cancellation rather than as the error it caused.
                        if (asyncOptions.IsCancellationRequested)
                            throw new OperationCanceledException();

                        // The last address's error reaches the outer catch; a WebSocketException
                        // passes through unchanged, and any other exception is wrapped as Faulted.
                        if (addresses.IsEmpty())
                            throw;
                    }
                }

                // Reached only when the queue was empty from the start, such as when DNS returned
                // no addresses, because every attempt either returns or, on the last address,
                // rethrows.
                if (addresses.IsEmpty())
                    throw new WebSocketException(WebSocketError.Faulted, new SocketException((int)SocketError.NetworkUnreachable));
            }
            catch (ObjectDisposedException)
            {
                // If this socket was disposed, ThrowIfDisposed rethrows that. Otherwise the
                // exception came from the scope being disposed through the caller's token, so it
                // becomes an OperationCanceledException.
                _state = WebSocketState.None;

                ThrowIfDisposed();

                throw new OperationCanceledException();
            }
            catch (OperationCanceledException)
            {
                _state = WebSocketState.None;

                throw;
            }
            catch (WebSocketException)
            {
                _state = WebSocketState.None;

                throw;
            }
            catch (Exception ex)
            {
                // Remaining exceptions, such as socket or TLS errors, are wrapped as Faulted after
                // the state is reset.
                _state = WebSocketState.None;

                throw new WebSocketException(WebSocketError.Faulted, ex);
            }
        }

        /// <summary>
        /// Runs every KeepaliveDelay but first waits for the connection, then pings only when
        /// nothing has been read for at least KeepAliveInterval. Only reads refresh _lastActivity,
        /// so outgoing traffic does not postpone a ping. Example: with a 30-second interval and the
        /// last read 31 seconds ago, a ping is queued.
        /// </summary>
        [Trace]
        private async Task KeepaliveAsync(AsyncOptions asyncOptions)
        {
            await _connectedEvent;

            if (Time.UtcNow - _lastActivity >= _settings.KeepAliveInterval)
                await SendPingAsync(asyncOptions.CancellationToken);
        }

        /// <summary>
        /// Frame state (_header, _remaining, _continuationMessageType) and unread bytes in
        /// _receiveBufferStream persist between calls, so a frame larger than the caller's buffer
        /// arrives over several calls. Example: a final 10000-byte text frame read into a 4096-byte
        /// buffer gives results of at most 4096 bytes each, with EndOfMessage false until
        /// _remaining reaches 0. Ping and pong frames are consumed internally without returning.
        /// </summary>
        [Trace]
        public override async Task<WebSocketReceiveResult> ReceiveAsync(ArraySegment<byte> buffer, CancellationToken cancellationToken)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();
            ThrowIfNotReceivable();

            // A second concurrent caller is rejected rather than queued; the flag is cleared in
            // finally, whatever the outcome.
            if (!_receiveFlag.TrySet())
                throw new WebSocketException(WebSocketError.InvalidState, "Concurrent calls to ReceiveAsync are not supported");

            try
            {
                while (true)
                {
                    // Each outer pass handles one frame. A header is parsed only when _remaining
                    // is 0; otherwise an earlier call stopped inside a payload and the stored
                    // _header still applies.
                    cancellationToken.ThrowIfCancellationRequested();

                    // trim anything we have already read
                    _receiveBufferStream.MoveRemainingBuffer(0);

                    // no frame payload left to read
                    if (_remaining == 0)
                    {
                        // no frame header remaining to read
                        while (true)
                        {
                            cancellationToken.ThrowIfCancellationRequested();

                            // Bytes are appended to the reassembly buffer until CanRead reports
                            // that a complete header is buffered.
                            if (WebSocketHeader.CanRead(_receiveBufferStream))
                            {
                                // read header
                                _header = Binary.Read(WebSocketHeader.Read, _receiveBufferStream);

                                // From here _remaining counts this frame's payload bytes not yet
                                // consumed, falling to 0 as they are read.
                                _remaining = (int)_header.PayloadLength;

                                break;
                            }
                            // grab bytes to complete the frame header
                            else
                            {
                                // Reads up to 4100 bytes into the scratch buffer, then copies them
                                // into the reassembly stream, which may then also hold payload or
                                // later frames.
                                var length = await _stream.ReadAsync(_buffer, 0, _buffer.Length, cancellationToken);

                                _lastActivity.Exchange(Time.UtcNow);

                                // A zero-byte read means the peer ended the stream before a full
                                // header arrived.
                                if (length == 0)
                                    throw new WebSocketException(WebSocketError.ConnectionClosedPrematurely);

                                _receiveBufferStream.Append(_buffer, 0, length, true);
                            }
                        }
                    }

                    // A server must not mask its frames, so a masked frame gets a protocol-error
                    // close and the receive fails.
                    if (_header.MaskingKey != null)
                    {
                        await CloseOutputAsync(WebSocketCloseStatus.ProtocolError, "Client received a masked packet", cancellationToken);

                        throw new WebSocketException(WebSocketError.Faulted);
                    }

                    while (true)
                    {
                        cancellationToken.ThrowIfCancellationRequested();

                        // A branch that returns ends the call. A break falls to the code after the
                        // switch: that leaves for the outer loop when _remaining is 0, after a
                        // ping or pong was consumed. Otherwise it reads more bytes and dispatches
                        // the same frame again.
                        switch (_header.OpCode)
                        {
                            case WebSocketOpCode.Continuation:
                            case WebSocketOpCode.Text:
                            case WebSocketOpCode.Binary:
                            {
                                // Continuation frames carry no type of their own, so the type of
                                // the message's first frame is remembered. Example: a non-final
                                // Text frame followed by a final Continuation frame both report
                                // Text.
                                var messageType = _header.OpCode == WebSocketOpCode.Continuation ? _continuationMessageType : OpCodeToMessageType(_header.OpCode);

                                if (_header.OpCode != WebSocketOpCode.Continuation)
                                    _continuationMessageType = messageType;

                                // no frame payload exists
                                if (buffer.Count == 0)
                                {
                                    // An empty caller buffer yields a zero-byte result and
                                    // consumes nothing.
                                    return new WebSocketReceiveResult(0, messageType, _header.IsFinal && _remaining == 0);
                                }
                                // no frame payload remains
                                else if (_remaining == 0)
                                {
                                    // An empty frame, e.g. a final zero-length text frame, yields
                                    // zero bytes with EndOfMessage from the frame's final flag.
                                    return new WebSocketReceiveResult(0, messageType, _header.IsFinal);
                                }
                                // frame payload exists in buffer
                                else if (_receiveBufferStream.Remaining() > 0)
                                {
                                    // Reads no more than the caller's buffer, the frame's
                                    // remaining payload and what is buffered, so bytes of a
                                    // following frame are never returned as this frame's data.
                                    var length = _receiveBufferStream.Read(buffer.Array, buffer.Offset, Compare.Min(buffer.Count, _remaining));

                                    _remaining -= length;

                                    return new WebSocketReceiveResult(length, messageType, _header.IsFinal && _remaining == 0);
                                }
                                // No payload bytes are buffered yet; the code after the switch
                                // reads more.
                                break;
                            }
                            // A close frame is handled only once its whole payload is buffered;
                            // until then more bytes are read.
                            case WebSocketOpCode.Close:
                            {
                                // entire payload exists in buffer
                                if (_header.PayloadLength <= _receiveBufferStream.Remaining())
                                {
                                    // The payload length minus 2 is the description length,
                                    // because the first two payload bytes hold the status code. An
                                    // empty close payload gives the Empty status; a 1-byte payload
                                    // is not handled here.
                                    var close = _header.PayloadLength == 0
                                        ? new WebSocketClose(WebSocketCloseStatus.Empty, string.Empty)
                                        : Binary.Read(x => WebSocketClose.Read(x, (int)_header.PayloadLength - 2), _receiveBufferStream);

                                    if (_state == WebSocketState.CloseSent)
                                    {
                                        // if we are already closed then transition to a completed state
                                        _state = WebSocketState.Closed;
                                    }
                                    else
                                    {
                                        _state = WebSocketState.CloseReceived;
                                    }

                                    // Stored so CloseStatus and CloseStatusDescription report the
                                    // peer's close.
                                    _closeStatus = close.Status;
                                    _closeDescription = close.Description;

                                    // OpCodeToMessageType maps the Close opcode to the Close
                                    // message type through its default case.
                                    return new WebSocketReceiveResult(0, OpCodeToMessageType(_header.OpCode), true, close.Status, close.Description);
                                }
                                break;
                            }
                            case WebSocketOpCode.Ping:
                            {
                                // entire payload exists in buffer
                                if (_header.PayloadLength <= _receiveBufferStream.Remaining())
                                {
                                    // Like a close, a ping waits until its whole payload is
                                    // buffered. The pong echoes that payload through the normal
                                    // send queue, so it is ordered with other outgoing frames.
                                    var payload = Binary.Read(x => Bytes.Read(x, (int)_header.PayloadLength), _receiveBufferStream);

                                    _remaining = 0;

                                    // This awaits the queued write, so receiving pauses until the
                                    // pong has been written.
                                    await SendPongAsync(payload, cancellationToken);

                                    break;
                                }
                                break;
                            }
                            case WebSocketOpCode.Pong:
                            {
                                // Pong payloads are dropped as they arrive: the buffered bytes of
                                // this frame are skipped, and more are read until _remaining is 0.
                                var length = Compare.Min((int)_receiveBufferStream.Remaining(), _remaining);

                                _receiveBufferStream.Position += length;

                                _remaining -= length;

                                break;
                            }
                            default:
                            {
                                // Any other opcode sends an InvalidMessageType close straight
                                // through SendCloseAsync, leaving _state unchanged, then fails the
                                // receive.
                                await SendCloseAsync(WebSocketCloseStatus.InvalidMessageType, "Unsupported OpCode received", cancellationToken);

                                throw new WebSocketException(WebSocketError.InvalidMessageType);
                            }
                        }

                        // no frame payload left to read
                        if (_remaining == 0)
                            break;

                        // need more data to complete the frame payload
                        var count = await _stream.ReadAsync(_buffer, 0, _buffer.Length, cancellationToken);

                        // Every read refreshes the keepalive timestamp; a zero-byte read below
                        // means the peer ended the stream mid-frame.
                        _lastActivity.Exchange(Time.UtcNow);

                        if (count == 0)
                            throw new WebSocketException(WebSocketError.ConnectionClosedPrematurely);

                        _receiveBufferStream.Append(_buffer, 0, count, true);
                    }
                }
            }
            catch (WebSocketException ex)
            {
                // A receive failure faults the whole socket, so later calls throw from
                // ThrowIfFaulted. Exceptions other than WebSocketException, cancellation included,
                // are wrapped as Faulted.
                _faultable.TryFault(ex);

                throw;
            }
            catch (Exception ex)
            {
                _faultable.TryFault(ex);

                throw new WebSocketException(WebSocketError.Faulted, ex);
            }
            finally
            {
                _receiveFlag.Reset();
            }
        }

        public override Task SendAsync(ArraySegment<byte> buffer, WebSocketMessageType messageType, bool endOfMessage, CancellationToken cancellationToken)
        {
            // Client frames are always masked. A message type other than Text or Binary becomes
            // the Close opcode.
            var packet = new WebSocketPacket(MessageTypeToOpCode(messageType), isFinal: endOfMessage, maskPayload: true, payload: new Bytes(buffer));

            return SendAsync(packet, cancellationToken);
        }

        /// <summary>
        /// Queues the packet for the background writer and returns a task that the writer completes
        /// after writing it, or fails. The token is checked only before queuing, so a queued packet
        /// is still written if the token is cancelled later. The task is passed through both
        /// _disposable.WaitAsync and _faultable.WaitAsync before it is returned.
        /// </summary>
        [Trace]
        private Task SendAsync(WebSocketPacket packet, CancellationToken cancellationToken)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();
            ThrowIfNotSendable();

            cancellationToken.ThrowIfCancellationRequested();

            var taskCompletionSource = new TaskCompletionSource();

            _writeQueue.Enqueue(new WriteItem(packet, taskCompletionSource));

            return _faultable.WaitAsync(this, _disposable.WaitAsync(this, taskCompletionSource));
        }

        /// <summary>
        /// Close frames go through the same queue and ThrowIfNotSendable check as data, so they are
        /// only accepted while Open or CloseReceived.
        /// </summary>
        [Trace]
        private async Task SendCloseAsync(WebSocketCloseStatus status, string description, CancellationToken cancellationToken)
        {
            var close = new WebSocketClose(status, description);

            var packet = close.ToPacket(true);

            await SendAsync(packet, cancellationToken);
        }

        /// <summary>
        /// An empty ping; the peer's pong is discarded by ReceiveAsync, but reading it refreshes
        /// _lastActivity.
        /// </summary>
        [Trace]
        private async Task SendPingAsync(CancellationToken cancellationToken)
        {
            var packet = new WebSocketPacket(WebSocketOpCode.Ping, isFinal: true, maskPayload: true, payload: Bytes.Empty);

            await SendAsync(packet, cancellationToken);
        }

        [Trace]
        private async Task SendPongAsync(Bytes payload, CancellationToken cancellationToken)
        {
            var packet = new WebSocketPacket(WebSocketOpCode.Pong, isFinal: true, maskPayload: true, payload: payload);

            await SendAsync(packet, cancellationToken);
        }

        private void ThrowIfDisposed()
        {
            _disposable.ThrowIfDisposed(this);
        }

        private void ThrowIfFaulted()
        {
            _faultable.ThrowIfFaulted(this);
        }

        /// <summary>
        /// Closing is allowed while Open or after only the peer's close has arrived. Unlike the
        /// other checks, this throws a WebSocketException without an error code.
        /// </summary>
        private void ThrowIfNotClosable()
        {
            const string messagePrefix = "WebSocket is not in a state that supports closing";

            switch (_state)
            {
                case WebSocketState.Open:
                case WebSocketState.CloseReceived:
                    break;
                default:
                    throw new WebSocketException(messagePrefix);
            }
        }

        /// <summary>
        /// Connecting only from None, which is also the state every failed ConnectAsync restores.
        /// </summary>
        private void ThrowIfNotOpenable()
        {
            const WebSocketError error = WebSocketError.InvalidState;
            const string messagePrefix = "WebSocket is not in a state that supports connecting";

            switch (_state)
            {
                case WebSocketState.None:
                    break;
                default:
                    throw new WebSocketException(error, messagePrefix);
            }
        }

        /// <summary>
        /// Receiving is allowed while Open and after our own close was sent, so the peer's reply
        /// close can still be read.
        /// </summary>
        private void ThrowIfNotReceivable()
        {
            const WebSocketError error = WebSocketError.InvalidState;
            const string messagePrefix = "WebSocket is not in a state that supports receiving";

            switch (_state)
            {
                case WebSocketState.Open:
                case WebSocketState.CloseSent:
                    break;
                default:
                    throw new WebSocketException(error, messagePrefix);
            }
        }

        /// <summary>
        /// Sending is allowed while Open and after the peer's close, so a reply close can still go
        /// out.
        /// </summary>
        private void ThrowIfNotSendable()
        {
            const WebSocketError error = WebSocketError.InvalidState;
            const string messagePrefix = "WebSocket is not in a state that supports sending";

            switch (_state)
            {
                case WebSocketState.Open:
                case WebSocketState.CloseReceived:
                    break;
                default:
                    throw new WebSocketException(error, messagePrefix);
            }
        }

        /// <summary>
        /// The single writer for the stream. It waits for the connection, then drains the queue,
        /// writing each packet's bytes in order and completing its task. It flushes once per
        /// drained batch and awaits _writeQueue before the next pass.
        /// </summary>
        [Trace]
        private async Task WriteContinuouslyAsync(AsyncOptions asyncOptions)
        {
            await _connectedEvent;

            while (true)
            {
                // Cancellation, disposal or a fault end the loop by throwing.
                asyncOptions.ThrowIfCancellationRequested();

                _disposable.ThrowIfDisposed(this);

                _faultable.ThrowIfFaulted(this);

                while (_writeQueue.TryDequeue(out var packetToSend))
                {
                    asyncOptions.ThrowIfCancellationRequested();

                    try
                    {
                        await _stream.WriteAsync(packetToSend.Packet.ToArray(), asyncOptions.CancellationToken);

                        packetToSend.TaskCompletionSource.SetResult();
                    }
                    catch (Exception ex)
                    {
                        // On a write failure, the failing packet and every packet still queued get
                        // the same Faulted exception, so none of their senders is left waiting.
                        var webSocketException = new WebSocketException(WebSocketError.Faulted, ex);

                        packetToSend.TaskCompletionSource.SetException(webSocketException);

                        packetToSend.TaskCompletionSource.Task.IgnoreFaulted();

                        while (_writeQueue.TryDequeue(out packetToSend))
                        {
                            packetToSend.TaskCompletionSource.SetException(webSocketException);

                            packetToSend.TaskCompletionSource.Task.IgnoreFaulted();
                        }

                        // Disposal and cancellation propagate unchanged; other errors end the loop
                        // with the wrapped exception.
                        if (ex is ObjectDisposedException || ex is OperationCanceledException)
                            throw;

                        throw webSocketException;
                    }
                }

                // Flushing after a batch instead of per packet lets several queued frames go out
                // in one flush.
                await _stream.FlushAsync(asyncOptions.CancellationToken);

                await _writeQueue;
            }
        }

        /// <summary>
        /// Registers a callback with the same fault tracker that ReceiveAsync failures feed.
        /// </summary>
        public void OnFaulted([NotNull] Action<AggregateException> action)
        {
            _faultable.OnFaulted(action);
        }

        public bool IsFaulted => _faultable.IsFaulted;

        /// <summary>
        /// UTF-8 without a byte-order mark, so StreamWriter prepends no BOM bytes to the HTTP
        /// request lines.
        /// </summary>
        private static readonly Encoding Encoding = new UTF8Encoding(encoderShouldEmitUTF8Identifier: false);

        /// <summary>
        /// Pairs a queued packet with the completion source the writer completes, or fails, once
        /// the packet has been handled.
        /// </summary>
        private class WriteItem
        {
            public WriteItem(WebSocketPacket packet, TaskCompletionSource taskCompletionSource)
            {
                Packet = packet;
                TaskCompletionSource = taskCompletionSource;
            }

            public WebSocketPacket Packet { get; }

            public TaskCompletionSource TaskCompletionSource { get; }
        }

        private const string CrLf = "\r\n";
        private const string HttpVersion = "HTTP/1.1";
        /// <summary>
        /// Period of the keepalive task, so a ping can come up to about a second after
        /// KeepAliveInterval has passed.
        /// </summary>
        private static readonly TimeSpan KeepaliveDelay = TimeSpan.FromSeconds(1.0);
        private static readonly SecureRandomNumberGenerator Rng = new SecureRandomNumberGenerator();
        /// <summary>
        /// Scratch buffer for each stream read; its bytes are copied into _receiveBufferStream
        /// right away.
        /// </summary>
        private readonly byte[] _buffer = new byte[4100];
        /// <summary>
        /// Set once the handshake succeeds; the writer and keepalive loops wait on it.
        /// </summary>
        private readonly AsyncManualResetEvent _connectedEvent = new AsyncManualResetEvent();
        private readonly Disposable _disposable = new Disposable();
        private readonly Faultable _faultable = new Faultable();
        /// <summary>
        /// Time of the last stream read, written by ReceiveAsync and read by KeepaliveAsync from
        /// another task.
        /// </summary>
        private readonly InterlockedValue<DateTimeOffset> _lastActivity = new InterlockedValue<DateTimeOffset>(Time.UtcNow);
        /// <summary>
        /// Holds bytes read but not yet consumed, which may be a partial header, part of a payload,
        /// or the start of the next frame.
        /// </summary>
        private readonly BytesMemoryStream _receiveBufferStream = new BytesMemoryStream();
        private readonly InterlockedFlag _receiveFlag = new InterlockedFlag();
        private readonly BytesMemoryStream _sendBufferStream = new BytesMemoryStream();
        private readonly XWebSocketSettings _settings;
        private readonly AsyncConcurrentQueue<WriteItem> _writeQueue = new AsyncConcurrentQueue<WriteItem>();
        private string _closeDescription;
        private WebSocketCloseStatus? _closeStatus;
        private volatile WebSocketMessageType _continuationMessageType;
        private volatile WebSocketHeader _header;
        /// <summary>
        /// Payload bytes of the current frame not yet consumed; 0 means the next buffered bytes
        /// start a header.
        /// </summary>
        private volatile int _remaining;
        /// <summary>
        /// Starts at None, its default value; the ThrowIfNot checks define which calls each state
        /// allows.
        /// </summary>
        private volatile WebSocketState _state;
        private volatile Stream _stream;

        /// <summary>
        /// Accepts only a proxy status line of exactly HTTP/1.1 with code 200, then skips the
        /// headers up to the blank line. Example: "HTTP/1.1 200 Connection established" passes.
        /// "HTTP/1.1 407 Proxy Authentication Required" throws HeaderError carrying 407 and the
        /// reason's first word.
        /// </summary>
        private static async Task ReadConnectResponseAsync(Stream stream)
        {
            // leaveOpen keeps the tunnel stream usable after the reader is disposed.
            using (var streamReader = new StreamReader(stream, Encoding, false, 1024, leaveOpen: true))
            {
                var statusLine = await streamReader.ReadLineAsync();

                // check for no data
                if (statusLine == null)
                    throw new WebSocketException(WebSocketError.HeaderError);

                // check for not enough tokens
                var tokens = statusLine.Split(' ');
                if (tokens.Length < 3)
                    throw new WebSocketException(WebSocketError.HeaderError);

                // for the HTTP protocol
                if (!tokens[0].Equals(HttpVersion, StringComparison.Ordinal))
                    throw new WebSocketException(WebSocketError.HeaderError);

                // validate the result
                if (!int.TryParse(tokens[1], out var statusCode))
                    throw new WebSocketException(WebSocketError.HeaderError);

                // not OK
                if (statusCode != 200)
                    throw new WebSocketException(WebSocketError.HeaderError, new HttpException(WebExceptionStatus.ProtocolError, (HttpStatusCode)statusCode, tokens[2]));

                // read until there are no more headers
                while (true)
                {
                    var line = await streamReader.ReadLineAsync();

                    if (string.IsNullOrEmpty(line))
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the same status-line checks as the CONNECT response but requires 101. Header
        /// names are collected case-insensitively, with a later duplicate replacing an earlier one,
        /// and then validated against the key that was sent.
        /// </summary>
        private static async Task ReadHandshakeResponseAsync(Stream stream, string key)
        {
            using (var streamReader = new StreamReader(stream, Encoding, false, 1024, leaveOpen: true))
            {
                var statusLine = await streamReader.ReadLineAsync();

                // check for no data
                if (statusLine == null)
                    throw new WebSocketException(WebSocketError.HeaderError);

                // check for not enough tokens
                var tokens = statusLine.Split(' ');
                if (tokens.Length < 3)
                    throw new WebSocketException(WebSocketError.HeaderError);

                // for the HTTP protocol
                if (!tokens[0].Equals(HttpVersion, StringComparison.Ordinal))
                    throw new WebSocketException(WebSocketError.HeaderError);

                // validate the result
                if (!int.TryParse(tokens[1], out var statusCode))
                    throw new WebSocketException(WebSocketError.HeaderError);

                // not OK
                if (statusCode != 101)
                    throw new WebSocketException(WebSocketError.HeaderError, new HttpException(WebExceptionStatus.ProtocolError, (HttpStatusCode)statusCode, tokens[2]));

                // read the response headers
                var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

                while (true)
                {
                    var line = await streamReader.ReadLineAsync();

                    if (string.IsNullOrEmpty(line))
                        break;

                    // A line without a colon is malformed. Example: "Upgrade: websocket" gives
                    // name Upgrade and value websocket once spaces and tabs are trimmed.
                    var header = line.Split(":");

                    if (header.Length < 2)
                        throw new WebSocketException(WebSocketError.HeaderError);

                    headers[header[0]] = header[1].Trim('\x20', '\t');
                }

                ValidateResponseHeaders(headers, key);
            }
        }

        /// <summary>
        /// Fails with HeaderError when the header is missing or its value differs under the given
        /// comparison.
        /// </summary>
        [AssertionMethod]
        private static void ValidateResponseHeader(IReadOnlyDictionary<string, string> headers, string header, string value, StringComparison comparisonType)
        {
            if (headers.TryGetValue(header, out var headerValue) == false || string.Equals(headerValue, value, comparisonType) == false)
                throw new WebSocketException(WebSocketError.HeaderError);
        }

        /// <summary>
        /// Upgrade and Connection compare case-insensitively. The accept value must match the hash
        /// of the sent key exactly, and the server must confirm exactly xmpp, or
        /// UnsupportedProtocol is thrown.
        /// </summary>
        private static void ValidateResponseHeaders(IReadOnlyDictionary<string, string> headers, string key)
        {
            ValidateResponseHeader(headers, "Upgrade", "websocket", StringComparison.OrdinalIgnoreCase);
            ValidateResponseHeader(headers, "Connection", "Upgrade", StringComparison.OrdinalIgnoreCase);
            ValidateResponseHeader(headers, "Sec-WebSocket-Accept", Hash(key), StringComparison.Ordinal);

            if (headers.TryGetValue("Sec-WebSocket-Protocol", out var protocol) == false || protocol != "xmpp")
                throw new WebSocketException(WebSocketError.UnsupportedProtocol);
        }

        /// <summary>
        /// Builds the whole request in memory and sends it with one write and a flush. Example: an
        /// https target with host h and port 5281 yields "CONNECT h:5281 HTTP/1.1", then "Host:
        /// h:5281" and a blank line.
        /// </summary>
        private static async Task WriteConnectRequestAsync(Stream stream, Uri uri, CancellationToken cancellationToken)
        {
            using (var memoryStream = new MemoryStream())
            using (var streamWriter = new StreamWriter(memoryStream, Encoding))
            {
                var headers = CreateConnectRequestHeaders(uri);

                streamWriter.Write(string.Format("CONNECT {0}:{1} {2}{3}", uri.Host, uri.Port, HttpVersion, CrLf));

                headers.ForEach(x => streamWriter.Write(x.Key + ": " + x.Value + CrLf));

                streamWriter.Write(CrLf);

                streamWriter.Flush();

                await stream.WriteAsync(memoryStream.ToArray(), cancellationToken);
                await stream.FlushAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Builds the GET upgrade request for the target's path and query and sends it the same way
        /// as the CONNECT request.
        /// </summary>
        private static async Task WriteHandshakeRequestAsync(Stream stream, Uri uri, string key, string forwardedFor, CancellationToken cancellationToken)
        {
            using (var memoryStream = new MemoryStream())
            using (var streamWriter = new StreamWriter(memoryStream, Encoding))
            {
                var headers = CreateHandshakeRequestHeaders(uri, key, forwardedFor);

                streamWriter.Write("GET " + uri.PathAndQuery + " HTTP/1.1\r\n");

                headers.ForEach(x => streamWriter.Write(x.Key + ": " + x.Value + CrLf));

                streamWriter.Write(CrLf);

                streamWriter.Flush();

                await stream.WriteAsync(memoryStream.ToArray(), cancellationToken);
                await stream.FlushAsync(cancellationToken);
            }
        }

        /// <summary>
        /// The port goes into Host only when it differs from the scheme's default. Example: https
        /// on 443 gives "Host: h", and https on 8443 gives "Host: h:8443". Since ConnectAsync
        /// rewrote the scheme to http or https, this also covers ws and wss targets.
        /// </summary>
        private static Dictionary<string, string> CreateConnectRequestHeaders(Uri uri)
        {
            var portText = (uri.Scheme == "https" && uri.Port != 443) || (uri.Scheme == "http" && uri.Port != 80) ? ":" + uri.Port : string.Empty;

            return new Dictionary<string, string>
                   {
                       { "Host", uri.Host + portText }
                   };
        }

        private static Dictionary<string, string> CreateHandshakeRequestHeaders(Uri uri, string key, string forwardedFor)
        {
            var portText = (uri.Scheme == "https" && uri.Port != 443) || (uri.Scheme == "http" && uri.Port != 80) ? ":" + uri.Port : string.Empty;

            var result = new Dictionary<string, string>
                         {
                             { "Host", uri.Host + portText },
                             { "Connection", "Upgrade" },
                             { "Upgrade", "websocket" },
                             { "Sec-WebSocket-Key", key },
                             { "Sec-WebSocket-Version", "13" },
                             { "Sec-WebSocket-Protocol", "xmpp" }
                         };

            // X-Forwarded-For is added only when the settings supply a non-empty value.
            if (!String.IsNullOrEmpty(forwardedFor))
            {
                result["X-Forwarded-For"] = forwardedFor;
            }

            return result;
        }

        /// <summary>
        /// Computes the value a server must return in Sec-WebSocket-Accept: the key plus the fixed
        /// handshake suffix, hashed with SHA-1 to 20 bytes and base64-encoded to 28 characters.
        /// </summary>
        private static string Hash(string key)
        {
            using (var sha1 = SHA1.Create())
            {
                var hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11"));

                return Convert.ToBase64String(hash);
            }
        }

        /// <summary>
        /// Every message type other than Text and Binary becomes the Close opcode.
        /// </summary>
        private static WebSocketOpCode MessageTypeToOpCode(WebSocketMessageType value)
        {
            switch (value)
            {
                case WebSocketMessageType.Text:
                    return WebSocketOpCode.Text;

                case WebSocketMessageType.Binary:
                    return WebSocketOpCode.Binary;

                default:
                    return WebSocketOpCode.Close;
            }
        }

        /// <summary>
        /// Opcodes other than Text and Binary map to Close. ReceiveAsync calls this for close
        /// frames and for a message's first data frame, while Continuation frames use the
        /// remembered type instead.
        /// </summary>
        private static WebSocketMessageType OpCodeToMessageType(WebSocketOpCode value)
        {
            switch (value)
            {
                case WebSocketOpCode.Text:
                    return WebSocketMessageType.Text;

                case WebSocketOpCode.Binary:
                    return WebSocketMessageType.Binary;

                default:
                    return WebSocketMessageType.Close;
            }
        }
    }
}
