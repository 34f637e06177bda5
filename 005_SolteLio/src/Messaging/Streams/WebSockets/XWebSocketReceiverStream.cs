/*
 * Receiver-side WebSocket stream that forwards every read, write, restart and remote-close hook of
 * XReceiverStream to one XWebSocketStream. The constructor creates that inner stream and joins it
 * to this stream's fault handling. The only added logic is in CloseAsyncCore. There, a
 * see-other-uri stream error becomes a target URI held by the inner stream instead of an error
 * passed to the base close. Disposal releases the inner stream before the base class.
 */
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Threading.Tasks;
using System.Xml.Linq;
using SolteLio.Messaging.Streams.Errors;
using SolteLio.Threading.Tasks;
using PostSharp.Patterns.Contracts;
using PostSharp.Patterns.Recording;

namespace SolteLio.Messaging.Streams.WebSockets
{
    public class XWebSocketReceiverStream : XReceiverStream
    {
        private readonly XWebSocketStream _webSocketStream;

        /// <summary>
        /// Sets ownsSocket to false, so the caller remains responsible for the socket.
        /// </summary>
        public XWebSocketReceiverStream(WebSocket socket, XReceiverStreamSettings settings)
            : this(socket, false, settings)
        {
        }

        public XWebSocketReceiverStream([NotNull] WebSocket socket, bool ownsSocket, XReceiverStreamSettings settings)
            : base(settings)
        {
            _webSocketStream = new XWebSocketStream(socket, ownsSocket, settings);

            Faultable.TryFaultWith(_webSocketStream);
        }

        [Logged(Ignored = true)]
        protected override void OnDisposing()
        {
            // The empty using block disposes the inner stream immediately, before base.OnDisposing
            // runs.
            using (_webSocketStream)
            {
            }

            base.OnDisposing();
        }

        protected override Task CloseAsyncCore(
            XStreamError streamError,
            AsyncOptions asyncOptions)
        {
            // A null error or any other condition takes the else branch unchanged. For example, a
            // see-other-uri error sets SeeOtherUri on the inner stream, and the base close then
            // receives null, so no stream error is passed on.
            if (streamError != null && streamError.ConditionEquals(XStreamErrors.SeeOtherUri))
            {
                // The cast assumes a matching condition is always an XStreamSeeOtherUri; any other
                // type here would throw InvalidCastException.
                var seeOtherUri = (XStreamSeeOtherUri) streamError.DefinedCondition;

                _webSocketStream.SeeOtherUri = seeOtherUri.Uri;

                return base.CloseAsyncCore(null, asyncOptions);
            }
            else
            {
                return base.CloseAsyncCore(streamError, asyncOptions);
            }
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
            // Waiting for the peer's close maps onto the inner stream's RemoteCloseAsync.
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
