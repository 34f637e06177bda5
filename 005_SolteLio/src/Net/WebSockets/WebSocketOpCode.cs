/*
 * WebSocket frame opcodes. Values 0 to 2 are data frames and 8 to 10 are control frames.
 */
namespace SolteLio.Net.WebSockets
{
    public enum WebSocketOpCode
    {
        Continuation = 0,
        Text = 1,
        Binary = 2,
        Close = 8,
        Ping = 9,
        Pong = 10
    }
}
