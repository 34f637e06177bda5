/*
 * Expands a secret, a label and a seed into output of the requested length.
 */
namespace SolteLio.Net.Security.Tls;

public interface ITlsPrf
{
    TlsPrfAlgorithm Algorithm { get; }

    Bytes Calculate(Bytes secret, String label, Bytes seed, Int32 length);
}
