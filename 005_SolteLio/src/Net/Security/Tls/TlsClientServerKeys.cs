/*
 * Pairs the client-side and server-side key sets of a connection; both are required and fixed once
 * constructed.
 */
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    // https://tools.ietf.org/html/rfc5246#section-6.3

    public class TlsClientServerKeys
    {
        public TlsClientServerKeys([NotNull] TlsKeys clientKeys, [NotNull] TlsKeys serverKeys)
        {
            ClientKeys = clientKeys;
            ServerKeys = serverKeys;
        }

        public TlsKeys ClientKeys { get; }

        public TlsKeys ServerKeys { get; }
    }
}
