/*
 * Hash algorithms numbered implicitly from None at 0 to Sha512 at 6.
 */
namespace SolteLio.Net.Security.Tls;

public enum TlsHashAlgorithm
{
    None,
    Md5,
    Sha1,
    Sha224,
    Sha256,
    Sha384,
    Sha512
}
