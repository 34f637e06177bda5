/*
 * Key exchange algorithms numbered implicitly; Null is 0 and is the default.
 */
namespace SolteLio.Net.Security.Tls;

public enum TlsKeyExchangeAlgorithm
{
    Null,
    DheDss,
    DheRsa,
    DhAnon,
    Rsa,
    DhDss,
    DhRsa,
    EcdhEcdsa,
    EcdheEcdsa,
    EcdhRsa,
    EcdheRsa,
    EcdhAnon
}
