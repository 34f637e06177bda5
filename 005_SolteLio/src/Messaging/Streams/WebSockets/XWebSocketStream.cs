/*
 * Carries an XML element stream over a WebSocket, sending each element as a UTF-8 text message and
 * reassembling received fragments into elements. The caller must exchange open headers first:
 * WriteStreamOpenAsync enables writes, and ReadStreamOpenAsync enables reads and records whether
 * the peer accepts multi-element frames. Writes go through WriteElementsAsyncCore to
 * SendElementAsync. Reads go through ReadElementsAsyncCore, which serves elements left over from
 * earlier frames before calling ReceiveElementsAsync. A close, a stream error or a malformed
 * message received from the peer sets an event that RemoteCloseAsync waits on. Other exceptions
 * fault the object.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Diagnostics;
using SolteLio.IO;
using SolteLio.Linq;
using SolteLio.Messaging.Diagnostics;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Messaging.Streams.WebSockets
{
    /// <summary>
    /// Describes an asynchronous communications channel between two endpoints performing an exchange of messages.
    /// </summary>
    internal class XWebSocketStream
    :
        FaultableDisposableObject
    {
        public XWebSocketStream([NotNull] WebSocket socket, [NotNull] XInitiatorStreamSettings settings)
        :
            this(socket, false, settings)
        {
        }

        /// <summary>
        /// Chains to the shared constructor and then marks this side as initiator. Only an
        /// initiator acts on a See-Other URI in a received close element.
        /// </summary>
        public XWebSocketStream([NotNull] WebSocket socket, bool ownsSocket, [NotNull] XInitiatorStreamSettings settings)
        :
            this(socket, ownsSocket, (XProtocolStreamSettings)settings)
        {
            _isInitiator = true;
        }

        public XWebSocketStream(WebSocket socket, XReceiverStreamSettings settings)
        :
            this(socket, false, settings)
        {
        }

        public XWebSocketStream(WebSocket socket, bool ownsSocket, XReceiverStreamSettings settings)
        :
            this(socket, ownsSocket, (XProtocolStreamSettings)settings)
        {
            _isInitiator = false;
        }

        /// <summary>
        /// Shared setup for both roles. ownsSocket decides whether Dispose disposes the socket and
        /// whether WriteStreamCloseAsync closes its output.
        /// </summary>
        XWebSocketStream(WebSocket socket, bool ownsSocket, XProtocolStreamSettings settings)
        {
            _socket = socket;
            _ownsSocket = ownsSocket;
            // _debugStreams stays null when no provider is configured, which turns both debug
            // write helpers into no-ops.
            _debugStreams = settings.DebugStreamProvider?.CreateDebugStreams();
            _maxInputBufferSize = settings.MaxInputBufferSize;

            // The read and write byte counters are fetched once here and incremented per fragment
            // received and per message sent.
            _bytesReadCounter = settings.PerformanceCounterProvider.GetOrCreate("SolteLio Messaging Streams", @"# of Bytes Read");
            _bytesReadPerSecondCounter = settings.PerformanceCounterProvider.GetOrCreate("SolteLio Messaging Streams", @"# of Bytes Read / sec");
            _bytesWrittenCounter = settings.PerformanceCounterProvider.GetOrCreate("SolteLio Messaging Streams", @"# of Bytes Written");
            _bytesWrittenPerSecondCounter = settings.PerformanceCounterProvider.GetOrCreate("SolteLio Messaging Streams", @"# of Bytes Written / sec");

            // Only a socket that implements IFaultable is linked through TryFaultWith; a plain
            // WebSocket is not.
            var socketFaultable = socket as IFaultable;
            if(socketFaultable != null)
                Faultable.TryFaultWith(socketFaultable);
        }
    
        protected override void OnDisposing()
        {
            // A using on a null reference is skipped, so a missing debug stream needs no check.
            // The socket is disposed only when this object owns it.
            using(_debugStreams)
            using(_isRemoteStreamClosed)
            if(_ownsSocket)
            using(_socket)
            {}

            base.OnDisposing();
        }

        [AsyncTracePoint]
        public async Task<XStreamHeader> ReadStreamOpenAsync([NotNull] AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();
            ThrowIfRemoteStreamClosed();

            try
            {
                // The open header must arrive as a message holding exactly one element. A frame
                // carrying several elements, or any other element, is rejected as BadFormat.
                var elements = await ReceiveElementsAsync(asyncOptions);
                if(!elements.IsCountEqualTo(1))
                    throw new XStreamErrorException(XStreamErrors.BadFormat);

                var element = elements.First();
                if(element.Name != XWebSocketOpen.XName)
                    throw new XStreamErrorException(XStreamErrors.BadFormat);

                var message = (XWebSocketOpen)element;
                var streamHeader = new XStreamHeader
                {
                    From = message.From,
                    Id = message.Id,
                    Language = message.Language,
                    To = message.To,
                    Version = message.Version,
                };

                // Whether the peer accepts multi-element frames is taken from its open header,
                // with absent meaning no. This flag decides how WriteElementsAsyncCore batches
                // output.
                _isMultiFramingEnabled = message.IsMultiFramingEnabled ?? false;
                _isRemoteStreamOpen = true;
                return streamHeader;
            }
            catch(XStreamErrorException)
            {
                // A protocol error, including a close received from the peer, ends the inbound
                // side and wakes RemoteCloseAsync. The object is not faulted in this case.
                _isRemoteStreamClosed.Set();
                throw;    
            }
            catch(Exception e)
            {
                // Any other failure, such as a socket or XML parse error, faults the whole object,
                // so later calls throw from ThrowIfFaulted.
                Faultable.TryFault(e);
                throw;
            }
        }

        public Uri SeeOtherUri { get; set; }

        [AsyncTracePoint]
        public async Task WriteStreamOpenAsync([NotNull] XStreamHeader streamHeader, [NotNull] AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();

            try
            {
                var message = new XWebSocketOpen 
                {
                    From = streamHeader.From,
                    Id = streamHeader.Id,
                    Language = streamHeader.Language,
                    To = streamHeader.To,
                    Version = streamHeader.Version,
                    IsMultiFramingEnabled = true,
                };

                await SendElementAsync(message, asyncOptions);
                // The flag is set only after the send completes, so a failed send leaves writes
                // disabled and the object faulted.
                _isLocalStreamOpen = true;
            }
            catch(Exception e)
            {
                Faultable.TryFault(e);
                throw;
            }
        }

        [AsyncTracePoint]
        public async Task WriteStreamCloseAsync([NotNull] AsyncOptions asyncOptions)
        {
            ThrowIfDisposed();
            ThrowIfFaulted();
            ThrowIfLocalStreamNotOpen();
            ThrowIfLocalStreamClosed();

            try
            {
                // The close element carries SeeOtherUri when one was set, letting an initiating
                // peer be redirected.
                var message = new XWebSocketClose 
                {
                    SeeOtherUri = SeeOtherUri,
                };

                await SendElementAsync(message, asyncOptions);

                // A socket that is not owned keeps its output open, so its owner can go on using
                // it.
                if(_ownsSocket)
                    await _socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "XStream closed", asyncOptions.CancellationToken);

                _isLocalStreamClosed = true;
            }
            catch(Exception e)
            {
                Faultable.TryFault(e);
                throw;
            }
        }
    
        [AsyncTracePoint]
        public async Task WriteElementAsync(
            [NotNull] XElement element, 
            [NotNull] AsyncOptions asyncOptions)
        {
            await WriteElementsAsyncCore(new[] { element }, asyncOptions);
        }

        [AsyncTracePoint]
        public async Task WriteElementsAsync(
            [NotNull] IEnumerable<XElement> elements, 
            [NotNull] AsyncOptions asyncOptions)
        {
            await WriteElementsAsyncCore(elements, asyncOptions);
        }

        async Task WriteElementsAsyncCore(
            IEnumerable<XElement> elements, 
            AsyncOptions asyncOptions)
        {
            asyncOptions.ThrowIfCancellationRequested();

            ThrowIfDisposed();
            ThrowIfFaulted();
            ThrowIfLocalStreamNotOpen();
            ThrowIfLocalStreamClosed();

            try
            {
                // Without peer support, or for a single element, each element is its own message.
                // With three elements and multi-framing, one frame message is sent; without it,
                // three messages are sent. An empty sequence sends nothing without multi-framing,
                // but sends an empty frame with it.
                if(!_isMultiFramingEnabled || elements.IsCountEqualTo(1))
                    foreach(var element in elements)
                        await SendElementAsync(element, asyncOptions);
                else
                {
                    var webSocketFrame = new XWebSocketFrame
                    {
                        Elements = elements
                    };

                    await SendElementAsync(webSocketFrame, asyncOptions);
                }
            }
            catch(Exception e)
            {
                Faultable.TryFault(e);
                throw;
            }
        }

        [AsyncTracePoint]
        async Task SendElementAsync(
            XElement element, 
            AsyncOptions asyncOptions)
        {
            // SaveOptions.None serializes the element with indentation. The whole element goes out
            // as one text message with endOfMessage set.
            var bytes = Encoding.UTF8.GetBytes(element.ToString(SaveOptions.None));
            var buffer = new ArraySegment<byte>(bytes);
            // The debug copy is written before sending. The counters are updated only after
            // SendAsync completes.
            WriteOutputDebugStream(buffer);
            await _socket.SendAsync(buffer, WebSocketMessageType.Text, true, asyncOptions.CancellationToken);
            _bytesWrittenCounter.IncrementBy(buffer.Count);
            _bytesWrittenPerSecondCounter.IncrementBy(buffer.Count);
        }

        [AsyncTracePoint]
        public async Task<XElement> ReadElementAsync(AsyncOptions asyncOptions)
        {
            // Returns null when the received frame held no elements.
            return (await ReadElementsAsync(1, asyncOptions)).FirstOrDefault();
        }

        [AsyncTracePoint]
        public async Task<IEnumerable<XElement>> ReadElementsAsync(
            [GreaterThan(0)]int count, 
            AsyncOptions asyncOptions)
        {
            return await ReadElementsAsyncCore(count, asyncOptions);
        }

        async Task<IEnumerable<XElement>> ReadElementsAsyncCore(
            int count,
            AsyncOptions asyncOptions)
        {
            asyncOptions.ThrowIfCancellationRequested();

            ThrowIfDisposed();
            ThrowIfFaulted();
            ThrowIfRemoteStreamNotOpen();
            ThrowIfRemoteStreamClosed();

            try
            {
                var elements = new List<XElement>();
                XElement element;

                // Leftover elements are drained first, up to count.
                while(elements.Count < count)
                {
                    if(!_bufferedElements.TryDequeue(out element))
                        break;

                    elements.Add(element);
                }

                // If any leftovers were found, they are returned even if there are fewer than
                // count, without touching the socket. For example, with count 2 and a queue of 1,
                // one element is returned.
                if(!elements.IsEmpty())
                    return elements;

                // A single message is received. Elements beyond count are queued for later calls:
                // with count 2 and a frame of 5, two are returned and three are queued.
                foreach(var x in await ReceiveElementsAsync(asyncOptions))
                {
                    if(elements.Count < count)
                        elements.Add(x);
                    else
                        _bufferedElements.Enqueue(x);
                }

                return elements;
            }
            catch(XStreamErrorException)
            {
                _isRemoteStreamClosed.Set();

                throw;    
            }
            catch(Exception e)
            {
                Faultable.TryFault(e);

                throw;
            }
        }

        [AsyncTracePoint]
        async Task<IEnumerable<XElement>> ReceiveElementsAsync(AsyncOptions asyncOptions)
        {
            // Fragments of one WebSocket message are accumulated here until EndOfMessage. Each
            // call starts with an empty stream.
            var stream = new MemoryStream();

            while(true)
            {
                asyncOptions.ThrowIfCancellationRequested();

                // The same 4096-byte _buffer is reused for every fragment. Its bytes are copied
                // into the stream before the next ReceiveAsync overwrites them.
                var segment = new ArraySegment<byte>(_buffer);
                var result = await _socket.ReceiveAsync(segment, asyncOptions.CancellationToken);
                _bytesReadCounter.IncrementBy(result.Count);
                _bytesReadPerSecondCounter.IncrementBy(result.Count);

                // A WebSocket close frame ends the inbound stream. The peer's close description is
                // kept when it sent one.
                if(result.MessageType == WebSocketMessageType.Close)
                {
                    if(!string.IsNullOrEmpty(result.CloseStatusDescription))
                        throw new XStreamErrorException(XStreamErrors.Closed.WithDescription(result.CloseStatusDescription), true);

                    throw new XStreamErrorException(XStreamErrors.Closed, true);
                }

                // An empty fragment is skipped before the debug write and the type check, unless it
                // ends a message that already holds data.
                if(result.Count == 0 && (!result.EndOfMessage || stream.Length == 0))
                    continue;

                // A binary fragment is still logged, but it is then rejected, since only text
                // messages are accepted.
                WriteInputDebugStream(segment, result.Count);
                if(result.MessageType == WebSocketMessageType.Binary)
                    throw new XStreamErrorException(XStreamErrors.UnsupportedEncoding);

                stream.Append(_buffer, 0, result.Count, true);
                // The limit applies to the accumulated message, not to one fragment. With a limit
                // of 10000, a third 4096-byte fragment brings the total to 12288 and throws.
                if(stream.Length > _maxInputBufferSize)
                    throw new XStreamErrorException(XStreamErrors.PolicyViolation.WithDescription(Culture.Invariant($"A single request must not exceed {_maxInputBufferSize} bytes")));

                if(!result.EndOfMessage)
                    continue;

                // The message is parsed only when complete. Invalid XML throws an exception that
                // is not a stream error, which faults the object in the callers.
                var element = XElement.Load(stream);

                if(element.Name == XWebSocketClose.XName)
                {
                    var message = (XWebSocketClose)element;

                    // A receiver ignores any See-Other URI and treats the element as a plain
                    // close.
                    if(_isInitiator && message.SeeOtherUri != null)
                        throw new XStreamErrorException(XStreamErrors.GetSeeOtherUri(message.SeeOtherUri), true);

                    throw new XStreamErrorException(XStreamErrors.Closed, true);
                }

                if(element.Name == XStreamError.XName)
                {
                    var streamError = (XStreamError)element;
                    throw new XStreamErrorException(streamError, true);
                }

                // A frame yields all its elements. Any other element is returned alone, wrapped in
                // an array.
                if(element.Name == XWebSocketFrame.XName)
                    return ((XWebSocketFrame)element).Elements;

                return new[] { element };
            }
        }

        [AsyncTracePoint]
        public async Task RestartAsync(AsyncOptions asyncOptions)
        {
            // Only the open flags are cleared, so both open headers must be exchanged again before
            // reading or writing. Closed state, multi-framing and queued elements are kept.
            _isLocalStreamOpen = false;
            _isRemoteStreamOpen = false;

            await Task.CompletedTask;
        }

        [AsyncTracePoint]
        public async Task RemoteCloseAsync(AsyncOptions asyncOptions) 
        {
            ThrowIfDisposed();
            ThrowIfFaulted();

            // Completes once a read path has set the event after a stream error or close from the
            // peer. If that never happens, it completes only through cancellation.
            await _isRemoteStreamClosed.WaitAsync(asyncOptions.CancellationToken);
        }

        protected void ThrowIfLocalStreamClosed()
        {
            if(_isLocalStreamClosed)
                throw new InvalidOperationException("Outbound stream has been closed.");
        }

        protected void ThrowIfLocalStreamNotOpen()
        {
            if(!_isLocalStreamOpen)
                throw new InvalidOperationException("Outbound stream has been not been opened.");
        }

        protected void ThrowIfRemoteStreamClosed()
        {
            if(_isRemoteStreamClosed.IsSet)
                throw new InvalidOperationException("Inbound stream has been closed by the remote peer.");
        }
        protected void ThrowIfRemoteStreamNotOpen()
        {
            if(!_isRemoteStreamOpen)
                throw new InvalidOperationException("Inbound stream has been not been opened.");
        }

        void WriteInputDebugStream(ArraySegment<byte> buffer, int count)
        {
            if(_debugStreams != null)
            {
                // Only the count bytes actually received are logged. Each write is flushed, so the
                // log is current even if the process stops.
                _debugStreams.Input.Write(buffer.Array, buffer.Offset, count);
                _debugStreams.Input.Flush();
            }
        }

        void WriteOutputDebugStream(ArraySegment<byte> buffer)
        {
            if(_debugStreams != null)
            {
                _debugStreams.Output.Write(buffer.Array, buffer.Offset, buffer.Count);
                _debugStreams.Output.Flush();
            }
        }

        /// <summary>
        /// The size of each receive chunk. Larger messages arrive over several ReceiveAsync calls.
        /// </summary>
        const int BufferSize = 4096;

        readonly byte[] _buffer = new byte[BufferSize];
        /// <summary>
        /// A concurrent queue that holds elements received in a frame but not yet returned because
        /// they exceeded the requested count.
        /// </summary>
        readonly ConcurrentQueue<XElement> _bufferedElements = new ConcurrentQueue<XElement>();
        readonly IXPerformanceCounter _bytesReadCounter;
        readonly IXPerformanceCounter _bytesReadPerSecondCounter;
        readonly IXPerformanceCounter _bytesWrittenCounter;
        readonly IXPerformanceCounter _bytesWrittenPerSecondCounter;
        readonly DebugStreams _debugStreams;
        readonly bool _isInitiator;
        /// <summary>
        /// Set once the peer has closed or sent an error, and never reset. Both
        /// ThrowIfRemoteStreamClosed and RemoteCloseAsync depend on it.
        /// </summary>
        readonly AsyncManualResetEvent _isRemoteStreamClosed = new AsyncManualResetEvent();
        /// <summary>
        /// The upper bound in bytes for one reassembled inbound message.
        /// </summary>
        readonly int _maxInputBufferSize;
        readonly bool _ownsSocket;
        readonly WebSocket _socket;
        /// <summary>
        /// These flags are volatile because they are written by async continuations and read by
        /// later calls.
        /// </summary>
        volatile bool _isLocalStreamClosed;
        volatile bool _isLocalStreamOpen;
        volatile bool _isMultiFramingEnabled;
        volatile bool _isRemoteStreamOpen;
    }
}
