/*
 * Decrypts one record using that record's sequence number; instances are disposable.
 */
namespace SolteLio.Net.Security.Tls;

public interface ITlsDecryptor : IDisposable
{
    TlsRecord Decrypt(Int64 sequenceNumber, TlsRecord ciphertext);
}
