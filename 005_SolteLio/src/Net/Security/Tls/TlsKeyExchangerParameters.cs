/*
 * Bundles the client random, server random, cipher suite and protocol version that key exchangers
 * share; all four are required and fixed at construction, and TlsClientKeyExchangerParameters
 * extends this class.
 */
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsKeyExchangerParameters
    {
        public TlsKeyExchangerParameters([NotNull] TlsRandom clientRandom, [NotNull] TlsRandom serverRandom, [NotNull] TlsCipherSuite suite, [NotNull] TlsProtocolVersion protocolVersion)
        {
            ClientRandom = clientRandom;
            ServerRandom = serverRandom;
            Suite = suite;
            ProtocolVersion = protocolVersion;
        }

        public TlsRandom ClientRandom { get; }

        public TlsProtocolVersion ProtocolVersion { get; }

        public TlsRandom ServerRandom { get; }

        public TlsCipherSuite Suite { get; }
    }
}
