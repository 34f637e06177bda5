/*
 * Lowercase protocol name constants; matching with == is ordinal and case-sensitive, so "HTTP"
 * would not equal Http.
 */
namespace SolteLio.Messaging.Streams;

public static class XStreamProtocols
{
    public const string Http = "http";
    public const string Https = "https";
    public const string Tcp = "tcp";
    public const string Ws = "ws";
    public const string Wss = "wss";
}
