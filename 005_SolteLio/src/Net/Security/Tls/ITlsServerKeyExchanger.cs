/*
 * Exposes the server's key exchange message and derives the pre-master secret from the client's
 * certificate and key exchange.
 */
using System.Security.Cryptography.X509Certificates;

namespace SolteLio.Net.Security.Tls;

public interface ITlsServerKeyExchanger
{
    TlsServerKeyExchange KeyExchange { get; }

    Bytes CalculatePreMasterSecret(X509Certificate2 clientCertificate, TlsClientKeyExchange clientKeyExchange);
}
