/*
 * Computes a record MAC from a key, a sequence number and the compressed record.
 */
namespace SolteLio.Net.Security.Tls;

public interface ITlsMac
{
    TlsMacAlgorithm Algorithm { get; }
    Int32 KeyLength { get; }
    Int32 Length { get; }

    Bytes Calculate(Bytes key, Int64 sequenceNumber, TlsRecord compressed);
}
