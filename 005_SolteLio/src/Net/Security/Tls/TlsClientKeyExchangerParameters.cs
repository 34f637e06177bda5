/*
 * Adds the client and server certificates and the server's key exchange message to the shared
 * randoms, suite and version that a client-side key exchanger works from. All values are fixed at
 * construction; unlike the base arguments, the three added ones carry no NotNull contract.
 */
using System.Security.Cryptography.X509Certificates;
using PostSharp.Patterns.Contracts;

namespace SolteLio.Net.Security.Tls
{
    public class TlsClientKeyExchangerParameters : TlsKeyExchangerParameters
    {
        public TlsClientKeyExchangerParameters(X509Certificate2 clientCertificate, X509Certificate2 serverCertificate, TlsServerKeyExchange serverKeyExchange, TlsRandom clientRandom, TlsRandom serverRandom, TlsCipherSuite suite, TlsProtocolVersion protocolVersion)
            : base(clientRandom, serverRandom, suite, protocolVersion)
        {
            ClientCertificate = clientCertificate;
            ServerCertificate = serverCertificate;
            ServerKeyExchange = serverKeyExchange;
        }

        public X509Certificate2 ClientCertificate { get; }

        public X509Certificate2 ServerCertificate { get; }

        public TlsServerKeyExchange ServerKeyExchange { get; }
    }
}
