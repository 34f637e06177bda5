/*
 * Encrypts one compressed record using its sequence number; instances are disposable.
 */
namespace SolteLio.Net.Security.Tls;

public interface ITlsEncryptor : IDisposable
{
    TlsRecord Encrypt(Int64 sequenceNumber, TlsRecord compressed);
}
