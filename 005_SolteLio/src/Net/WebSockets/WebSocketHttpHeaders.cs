/*
 * Header names and their required values for the WebSocket opening handshake over HTTP.
 */
namespace SolteLio.Net.WebSockets
{
    public static class WebSocketHttpHeaders
    {
        public const string Accept = "Sec-WebSocket-Accept";
        public const string Connection = "Connection";
        /// <summary>
        /// Upgrade and ConnectionValue hold the same text, "Upgrade", but one is a header name and
        /// the other is the value the Connection header must carry.
        /// </summary>
        public const string ConnectionValue = "Upgrade";
        public const string Host = "Host";
        public const string Key = "Sec-WebSocket-Key";
        public const string Origin = "Origin";
        public const string Protocol = "Sec-WebSocket-Protocol";
        public const string Upgrade = "Upgrade";
        /// <summary>
        /// Value the Upgrade header must carry for the protocol switch.
        /// </summary>
        public const string UpgradeValue = "websocket";
        public const string Version = "Sec-WebSocket-Version";
    }
}
