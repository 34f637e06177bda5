/*
 * Initiator-side XMPP stream that runs over a WebSocket by forwarding every read, write, restart
 * and close hook of XInitiatorStream to one XWebSocketStream built in the constructor. The base
 * class drives the protocol, and each Core method passes its arguments on and returns the inner
 * task unchanged. The inner stream is tied into this stream's fault handling when it is built, and
 * it is disposed before base disposal runs.
 */
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Recording;

namespace SolteLio.Messaging.Streams.WebSockets
{
    public class XWebSocketInitiatorStream : XInitiatorStream
    {
        private readonly XWebSocketStream _webSocketStream;

        /// <summary>
        /// Passes ownsSocket as false, so the caller keeps the socket.
        /// </summary>
        public XWebSocketInitiatorStream(WebSocket socket, XInitiatorStreamSettings settings)
            : this(socket, false, settings)
        {
        }

        public XWebSocketInitiatorStream([NotNull] WebSocket socket, bool ownsSocket, XInitiatorStreamSettings settings)
            : base(settings)
        {
            _webSocketStream = new XWebSocketStream(socket, ownsSocket, settings);

            // Called in the constructor so the inner stream is joined to this stream's fault
            // handling before any Core method can use it.
            Faultable.TryFaultWith(_webSocketStream);
        }

        [Logged(Ignored = true)]
        protected override void OnDisposing()
        {
            // The empty using block disposes the inner stream at once, so it is released before
            // the base class runs its own disposal.
            using (_webSocketStream)
            {
            }

            base.OnDisposing();
        }

        protected override Task<IEnumerable<XElement>> ReadElementsAsyncCore(
            int count,
            AsyncOptions asyncOptions)
        {
            return _webSocketStream.ReadElementsAsync(count, asyncOptions);
        }

        protected override Task<XStreamHeader> ReadStreamOpenAsyncCore(AsyncOptions asyncOptions)
        {
            return _webSocketStream.ReadStreamOpenAsync(asyncOptions);
        }

        protected override Task RestartAsyncCore(AsyncOptions asyncOptions)
        {
            return _webSocketStream.RestartAsync(asyncOptions);
        }

        protected override Task WaitUntilRemoteClosedAsyncCore(AsyncOptions asyncOptions)
        {
            // The wait for the peer's close maps onto the inner stream's RemoteCloseAsync.
            return _webSocketStream.RemoteCloseAsync(asyncOptions);
        }

        protected override Task WriteElementsAsyncCore(
            IEnumerable<XElement> elements,
            AsyncOptions asyncOptions)
        {
            return _webSocketStream.WriteElementsAsync(elements, asyncOptions);
        }

        protected override Task WriteStreamCloseAsyncCore(AsyncOptions asyncOptions)
        {
            return _webSocketStream.WriteStreamCloseAsync(asyncOptions);
        }

        protected override Task WriteStreamOpenAsyncCore(
            XStreamHeader streamHeader,
            AsyncOptions asyncOptions)
        {
            return _webSocketStream.WriteStreamOpenAsync(streamHeader, asyncOptions);
        }
    }
}
