/*
 * Supplies the client's key exchange message along with the pre-master secret produced with it.
 */
namespace SolteLio.Net.Security.Tls;

public interface ITlsClientKeyExchanger
{
    TlsClientKeyExchange KeyExchange { get; }
    Bytes PreMasterSecret { get; }
}
