/*
 * Signature algorithms numbered implicitly; Anonymous is 0 and is the default.
 */
namespace SolteLio.Net.Security.Tls;

public enum TlsSignatureAlgorithm
{
    Anonymous,
    Rsa,
    Dsa,
    Ecdsa
}
