/*
 * Defines the key exchange strategy used by a TLS cipher suite, with shared instances for the
 * null, ECDHE-RSA and RSA exchanges. Callers pass raw handshake values to the convenience
 * overloads. These bundle the values into parameter objects and hand them to the subclass
 * factories, which produce the client and server exchangers.
 */
using System.Security.Cryptography.X509Certificates;

namespace SolteLio.Net.Security.Tls
{
    public abstract class TlsKeyExchange
    {
        public static readonly TlsKeyExchange Null     = new NullKeyExchange();
        public static readonly TlsKeyExchange EcdheRsa = new TlsEcdheRsaKeyExchange();
        public static readonly TlsKeyExchange Rsa      = new TlsRsaKeyExchange();

        public abstract TlsKeyExchangeAlgorithm Algorithm { get; }

        public abstract bool IsAuthenticated { get; }

        public abstract ITlsClientKeyExchanger CreateClientKeyExchanger(TlsClientKeyExchangerParameters parameters);

        public abstract ITlsServerKeyExchanger CreateServerKeyExchanger(TlsServerKeyExchangerParameters parameters);

        public abstract bool IsServerCertificateCompatible(X509Certificate2 certificate);

        /// <summary>
        /// Derived by probing with null: an exchange that accepts no certificate does not require
        /// one. So NullKeyExchange yields false, and TlsEcdheRsaKeyExchange, which rejects null,
        /// yields true.
        /// </summary>
        public bool IsServerCertificateRequired => !IsServerCertificateCompatible(null);

        /// <summary>
        /// The arguments are carried over unchanged into TlsClientKeyExchangerParameters. The
        /// subclass override decides which values it needs and validates them.
        /// </summary>
        public ITlsClientKeyExchanger CreateClientKeyExchanger(X509Certificate2 clientCertificate, X509Certificate2 serverCertificate,
                   TlsServerKeyExchange serverKeyExchange, TlsRandom clientRandom, TlsRandom serverRandom, TlsCipherSuite suite,
                   TlsProtocolVersion protocolVersion)
        {
            var keyExchangerParameters = new TlsClientKeyExchangerParameters(clientCertificate, serverCertificate, serverKeyExchange,
                                                                             clientRandom, serverRandom, suite, protocolVersion);
            return CreateClientKeyExchanger(keyExchangerParameters);
        }

        /// <summary>
        /// Same bundling for the server side; no client certificate or server key exchange is
        /// involved here.
        /// </summary>
        public ITlsServerKeyExchanger CreateServerKeyExchanger(X509Certificate2 serverCertificate, TlsRandom clientRandom, TlsRandom serverRandom,
                   TlsCipherSuite suite, TlsProtocolVersion protocolVersion)
        {
            var keyExchangerParameters = new TlsServerKeyExchangerParameters(serverCertificate, clientRandom, serverRandom, suite, protocolVersion);
            return CreateServerKeyExchanger(keyExchangerParameters);
        }

        /// <summary>
        /// Exchange with no key material. It accepts any certificate, including none, and hands out
        /// the shared Null exchangers instead of computing secrets.
        /// </summary>
        private class NullKeyExchange : TlsKeyExchange
        {
            public override TlsKeyExchangeAlgorithm      Algorithm  => TlsKeyExchangeAlgorithm.Null;
            public override bool IsAuthenticated => false;

            public override ITlsClientKeyExchanger CreateClientKeyExchanger(TlsClientKeyExchangerParameters parameters)
            {
                return TlsClientKeyExchanger.Null;
            }

            public override ITlsServerKeyExchanger CreateServerKeyExchanger(TlsServerKeyExchangerParameters parameters)
            {
                return TlsServerKeyExchanger.Null;
            }

            public override bool IsServerCertificateCompatible(X509Certificate2 certificate)
            {
                return true;
            }
        }
    }
}
