/*
 * Bulk cipher algorithms numbered implicitly; Null is 0 and is the default.
 */
namespace SolteLio.Net.Security.Tls;

public enum TlsCipherAlgorithm
{
    Null,
    Rc4,
    TripleDes,
    Aes
}
