namespace SolteLio.Messaging
{
  /// <summary>
  /// Ports and route values shared by hosts and clients; changing them breaks peers that expect the
  /// same values.
  /// </summary>
  public static class XConstants
  {
    /// <summary>
    /// Defines HTTP client connections exclusively. This is deprecated since ejabberd can determine this from within a stream. 
    /// </summary>
    public const int HttpClientPort = 5080;

    /// <summary>
    /// Defines HTTPS client connections exclusively. This is deprecated since ejabberd can determine this from within a stream. 
    /// </summary>
    public const int HttpsClientPort = 5443;

    /// <summary>
    /// Defines TCP client connections exclusively. This is deprecated since ejabberd can determine this from within a stream. 
    /// </summary>
    public const int TcpClientPort = 5222;

    /// <summary>
    /// Defines a default route for hosting WebSockets.
    /// </summary>
    public const string WebSocketDefaultRoute = "/api/ws";

    /// <summary>
    /// Defines a WebSocket sub-protocol as specified by XEP-0206: XMPP Over WebSocket.
    /// </summary>
    public const string WebSocketSubProtocol = "xmpp";
  }
}
