/*
 * Sha256 is 0, so an unset PRF algorithm reads as Sha256.
 */
namespace SolteLio.Net.Security.Tls;

public enum TlsPrfAlgorithm
{
    Sha256,
    Sha384
}
