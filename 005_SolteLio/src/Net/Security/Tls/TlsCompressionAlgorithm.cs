/*
 * Null is the only member, so it is also the default value.
 */
namespace SolteLio.Net.Security.Tls;

public enum TlsCompressionAlgorithm
{
    Null
}
