/*
 * Holds the stream property key under which both keepalive negotiators record a completed
 * negotiation.
 */
using SolteLio.Annotations;

namespace SolteLio.Messaging.Modules.WhitespaceKeepalives.Protocol
{
    [PublicAPI]
    public static class KeepaliveProperties
    {
        [NotNull]
        public static readonly XProperty<bool> IsNegotiated = new XProperty<bool>("XKeepalive.IsNegotiated");
    }
}
