/*
 * MAC algorithms numbered implicitly; Null is 0 and is the default.
 */
namespace SolteLio.Net.Security.Tls;

public enum TlsMacAlgorithm
{
    Null,
    Md5,
    Sha1,
    Sha256,
    Sha384,
    Sha512
}
