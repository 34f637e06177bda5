/*
 * Shared string constants naming an id, an IP address and the stream namespace.
 */
namespace SolteLio.Messaging.Streams;

public static class XStreamTags
{
    public const string IdName = "id";
    public const string IPAddressName = "ip";
    public const string Namespace = "stream";
}
