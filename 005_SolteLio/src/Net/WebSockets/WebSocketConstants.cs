/*
 * Fixed values of the WebSocket handshake: the GUID appended to the client key when computing the
 * accept header, and protocol version 13.
 */
namespace SolteLio.Net.WebSockets
{
    public static class WebSocketConstants
    {
        public const string KeySuffix = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
        public const string Version = "13";
    }
}
