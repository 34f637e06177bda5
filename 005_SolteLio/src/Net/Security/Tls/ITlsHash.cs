/*
 * Computes a digest of the input bytes with the named algorithm.
 */
namespace SolteLio.Net.Security.Tls;

public interface ITlsHash
{
    TlsHashAlgorithm Algorithm { get; }

    Bytes Calculate(Bytes input);
}
